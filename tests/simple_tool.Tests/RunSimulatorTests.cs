/*
 * Drives the run-simulator tab through Ui against the simulator folder that the build lays out.
 * The tests check what lands in Config\isp.ini, the two output boxes, the progress bar, the run
 * button and the working folder. The last test instead runs the tool as its own process with
 * -quietcmd -runsim, so the simulator path comes from simple_tool.ini rather than from the form.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace simple_tool.Tests
{
    public class RunSimulatorTests
    {
        // The simulator stand-in as the build lays it out: sim\Release\CYBEVO.exe, and sim\work the
        // simulator folder.
        static readonly string SimPath = Path.Combine(Ui.StartupPath, "sim", "work");

        [Fact]
        public void Run_with_an_ini_setting()
        {
            // A fresh temporary folder holds the chosen ini; it has two Sensor keys and one ALC
            // key, which the output check below counts.
            string ini = Path.Combine(Ui.NewFolder(), "case.ini");
            File.WriteAllText(ini, "[Sensor]\ngain = 1\nexposure = 2\n[ALC]\ntarget = 3\n");
            using (var form = Ui.Open("tabPage_runsim"))
            {
                Ui.Set(form, "textBox_parsexls_simpath", SimPath);
                Ui.Set(form, "textBox_runsim_setting_path", ini);
                Ui.Click(form, "button_runsim_run");

                // The chosen ini reaches Config\isp.ini in the simulator folder unchanged, so both
                // texts must match.
                Assert.Equal(File.ReadAllText(ini), File.ReadAllText(Path.Combine(SimPath, "Config", "isp.ini")));
                string sim_output = Ui.Find<RichTextBox>(form, "richTextBox_runsim_output").Text;
                Assert.Contains("[Sensor] 2 settings\n[ALC] 1 settings", sim_output);
                Assert.DoesNotContain("process", sim_output);
                Assert.Equal(100, Ui.Find<ProgressBar>(form, "progressBar_runsim_progress").Value);
                // Open set the working folder to StartupPath, so this checks that the run leaves
                // it there.
                Assert.Equal(Ui.StartupPath, Directory.GetCurrentDirectory());
                Assert.EndsWith("Run simulator ... done!", Ui.Output(form));
            }
        }

        [Fact]
        public void Run_with_an_xls_setting_parses_it_first()
        {
            // Settings writes settings.xls, whose Register sheet holds twelve register rows under
            // Module:Sensor; that matches the 12 settings counted below.
            string xls = Sheets.Settings(Ui.NewFolder());
            using (var form = Ui.Open("tabPage_runsim"))
            {
                Ui.Set(form, "textBox_parsexls_simpath", SimPath);
                Ui.Set(form, "textBox_runsim_setting_path", xls);
                Ui.Click(form, "button_runsim_run");

                // The xls is first parsed into a file named by appending .ini to its path, and
                // that file is what is copied to Config\isp.ini.
                Assert.Equal(File.ReadAllText(xls + ".ini"), File.ReadAllText(Path.Combine(SimPath, "Config", "isp.ini")));
                Assert.Contains("[Sensor] 12 settings", Ui.Find<RichTextBox>(form, "richTextBox_runsim_output").Text);
            }
        }

        [Fact]
        public void Run_with_the_specific_exe()
        {
            string exe = Path.Combine(Ui.NewFolder(), "other_sim.exe");
            File.Copy(Path.Combine(Ui.StartupPath, "sim", "Release", "CYBEVO.exe"), exe);
            // The log is removed first, so its presence afterwards shows that the copied exe ran;
            // File.Delete does not fail when the file is absent.
            File.Delete(Path.Combine(SimPath, "CYBEVO.log"));
            using (var form = Ui.Open("tabPage_runsim"))
            {
                Ui.Set(form, "textBox_parsexls_simpath", SimPath);
                Ui.Check(form, "checkBox_runsim_usespecificexe", true);
                Ui.Set(form, "textBox_runsim_specificexepath", exe);
                Ui.Click(form, "button_runsim_run");

                // The general output box names the exe that was started, here the copy and not the
                // built one.
                Assert.Contains("Run external process : " + exe, Ui.Output(form));
                Assert.True(File.Exists(Path.Combine(SimPath, "CYBEVO.log")));
            }
        }

        [Fact]
        public void Missing_simulator_path_gives_the_error_line()
        {
            using (var form = Ui.Open("tabPage_runsim"))
            {
                Ui.Set(form, "textBox_parsexls_simpath", "/nonexistent");
                Ui.Click(form, "button_runsim_run");
                Assert.EndsWith("Error: Simulator path [/nonexistent] does not exist.", Ui.Output(form));
            }
        }

        [Fact]
        public void A_failed_copy_of_the_setting_reenables_run()
        {
            // A simulator folder without Config\: the copy of the chosen ini fails before the start.
            string ini = Path.Combine(Ui.NewFolder(), "case.ini");
            File.WriteAllText(ini, "[Sensor]\ngain = 1\n");
            using (var form = Ui.Open("tabPage_runsim"))
            {
                // A new empty folder passes the existence check but has no Config subfolder, so
                // copying the setting there fails.
                Ui.Set(form, "textBox_parsexls_simpath", Ui.NewFolder());
                Ui.Check(form, "checkBox_runsim_usespecificexe", true);
                Ui.Set(form, "textBox_runsim_specificexepath", Path.Combine(Ui.StartupPath, "sim", "Release", "CYBEVO.exe"));
                Ui.Set(form, "textBox_runsim_setting_path", ini);
                Ui.Click(form, "button_runsim_run");

                // Even after the failure, the run logs the error and then the closing done line,
                // leaves the run button enabled and keeps the working folder as Open set it.
                Assert.Contains("Error: Run simulator fail.", Ui.Output(form));
                Assert.EndsWith("Run simulator ... done!", Ui.Output(form));
                Assert.True(Ui.Find<Button>(form, "button_runsim_run").Enabled);
                Assert.Equal(Ui.StartupPath, Directory.GetCurrentDirectory());
            }
        }

        [Fact]
        public void Console_runsim_uses_the_paths_in_the_ini()
        {
            Ui.KeepIni(() =>
            {
                // KeepIni restores simple_tool.ini afterwards, so this simulator path under
                // PARSE_XLS lasts only for this test.
                new Ini.IniFile(Path.Combine(Ui.StartupPath, "simple_tool.ini")).IniWriteValue("PARSE_XLS", "simulator_path", SimPath);
                File.Delete(Path.Combine(SimPath, "CYBEVO.log"));
                // The tool starts from StartupPath and reads the ini written just above; only its
                // standard output is returned and checked.
                string output = Ui.RunTool("-quietcmd -runsim");
                Assert.Contains("Run simulator ... done!", output);
                Assert.True(File.Exists(Path.Combine(SimPath, "CYBEVO.log")));
            });
        }
    }
}
