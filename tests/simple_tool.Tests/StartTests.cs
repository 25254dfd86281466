/*
 * Checks start-up twice. First the real program runs under mono and must stay running while
 * printing only its ini loading line; then a form is built after simple_tool.ini has been deleted.
 */
using System.Diagnostics;
using System.IO;
using Xunit;
using Tool = simple_tool.simple_tool;

namespace simple_tool.Tests
{
    public class StartTests
    {
        [Fact]
        public void The_window_opens_and_stays_up()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "simple_tool.exe");
            info.WorkingDirectory = Ui.StartupPath;
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // If the process is still running after five seconds, the window has stayed up; it
                // is then killed so that its output can be read to the end.
                Assert.False(process.WaitForExit(5000));
                process.Kill();
                process.WaitForExit();
                Assert.Equal("Load settings from [simple_tool.ini]", process.StandardOutput.ReadToEnd().Trim());
                Assert.DoesNotContain("Exception", process.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void A_missing_ini_only_gives_error_lines()
        {
            string ini = Path.Combine(Ui.StartupPath, "simple_tool.ini");
            Ui.KeepIni(() =>
            {
                File.Delete(ini);
                using (var form = new Tool())
                {
                    Assert.Contains("Error: The ini file does not exist.", Ui.Output(form));
                    // Without the ini the form still opens, logs the error and leaves this box
                    // empty; KeepIni puts the file back afterwards.
                    Assert.Equal("", Ui.Find<System.Windows.Forms.TextBox>(form, "textBox_genshading_ls_ctl").Text);
                }
            });
        }
    }
}
