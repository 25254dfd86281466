using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Tool = simple_tool.simple_tool;

namespace simple_tool.Tests
{
    /// <summary>
    /// Drives the form as a user would: the tab chosen, text boxes set, buttons clicked, the
    /// output box read. File dialogs can't be driven, so the boxes they fill are set directly.
    /// </summary>
    static class Ui
    {
        public static string StartupPath
        {
            get { return Application.StartupPath; }
        }

        public static Tool Open(string tab_page)
        {
            // The program is started from its own folder.
            Directory.SetCurrentDirectory(StartupPath);
            Tool form = new Tool();
            form.Show();
            Find<TabControl>(form, "tabControl_simpletool_funcs").SelectedTab = Find<TabPage>(form, tab_page);
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Set(Control form, string name, string text)
        {
            Find<Control>(form, name).Text = text;
        }

        public static void Check(Control form, string name, bool value)
        {
            Find<CheckBox>(form, name).Checked = value;
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Raises a control's event as the window system would, through its On... method.</summary>
        public static void Raise(Control control, string on_method, EventArgs e)
        {
            typeof(Control).GetMethod(on_method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static string Output(Control form)
        {
            return Find<RichTextBox>(form, "richTextBox_output").Text;
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "simple_tool_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Runs simple_tool.exe from its folder as a user would, and returns its output.</summary>
        public static string RunTool(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "simple_tool.exe " + arguments);
            info.WorkingDirectory = StartupPath;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>Keeps simple_tool.ini as it was, whatever the test does to it.</summary>
        public static void KeepIni(Action action)
        {
            string ini = Path.Combine(StartupPath, "simple_tool.ini");
            string saved = File.ReadAllText(ini);
            try
            {
                action();
            }
            finally
            {
                File.WriteAllText(ini, saved);
            }
        }
    }
}
