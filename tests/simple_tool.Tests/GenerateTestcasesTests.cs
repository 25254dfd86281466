/*
 * Tests test case generation. A SimSetting sheet names the cases along its first row from column B
 * and lists per-module values below. Each case becomes a copy of the base settings workbook with
 * those values applied to the Register sheet, plus its .ini and .vbat. Further tests run the cases
 * in batch and move the run output into a time-stamped folder, drive the same generation from the
 * console, and check the errors for empty paths.
 */
using System.IO;
using System.Linq;
using Xunit;
using static simple_tool.Tests.Sheets;

namespace simple_tool.Tests
{
    public class GenerateTestcasesTests
    {
        // Case columns from B: case1 overrides gain and target, case2 only offset.
        static string Cases(string folder)
        {
            // A blank cell leaves the base value, so case2 keeps gain and case1 keeps offset.
            return Write(Path.Combine(folder, "cases.xls"),
                ("SimSetting", new[] {
                    Row(null, "case1", "case2"), Row(),
                    Row("Module:Sensor"), Row("gain", 99), Row("offset", null, -5),
                    Row("Module:ALC"), Row("target", 3),
                }));
        }

        [Fact]
        public void Generate_writes_a_workbook_ini_and_vbat_per_case()
        {
            string folder = Ui.NewFolder();
            string base_xls = Sheets.Settings(Ui.NewFolder());
            string cases = Cases(folder);
            using (var form = Ui.Open("tabPage_gencases"))
            {
                Ui.Set(form, "textBox_gencases_casespath", cases);
                Ui.Set(form, "textBox_gencases_basepath", base_xls);
                Ui.Click(form, "button_gencases_generate");

                string case1 = Path.Combine(folder, "case1.xls");
                // case1's gain 99 replaces the base 53, while 4660 and -3 come from the base
                // unchanged.
                Assert.Equal(new[] { "99", "4660", "-3" }, ColumnC(case1, "Register").Skip(3).Take(3));
                // Only the Register sheet is merged.
                Assert.Equal("7", ColumnC(case1, "ALC")[3]);
                // The .ini uses the padded "name = value" form, and the .vbat writes 99 as 0x63 at
                // gain's address 0x1000.
                Assert.Contains("gain                 = 99", File.ReadAllText(case1 + ".ini"));
                Assert.Contains("sregb  0x1000  0x63", File.ReadAllLines(case1 + ".vbat"));

                // case2 keeps gain 53 and takes only offset -5.
                Assert.Equal(new[] { "53", "4660", "-5" }, ColumnC(Path.Combine(folder, "case2.xls"), "Register").Skip(3).Take(3));
            }
        }

        [Fact]
        public void Batch_run_and_move_data()
        {
            string folder = Ui.NewFolder();
            string base_xls = Sheets.Settings(Ui.NewFolder());
            string cases = Write(Path.Combine(folder, "cases.xls"),
                ("SimSetting", new[] { Row(null, "case1"), Row(), Row("Module:Sensor"), Row("gain", 99) }));
            using (var form = Ui.Open("tabPage_gencases"))
            {
                Ui.Set(form, "textBox_parsexls_simpath", Path.Combine(Ui.StartupPath, "sim", "work"));
                Ui.Set(form, "textBox_gencases_casespath", cases);
                Ui.Set(form, "textBox_gencases_basepath", base_xls);
                Ui.Check(form, "checkBox_gencases_batchrun", true);
                Ui.Check(form, "checkBox_gencases_moverundata", true);
                Ui.Click(form, "button_gencases_generate");

                // Exactly one moved folder must exist, named by a 4-4-6 digit stamp followed by
                // _case1.
                string moved = Directory.GetDirectories(folder, "*_case1").Single();
                Assert.Matches(@"\d{4}-\d{4}-\d{6}_case1$", moved);
                foreach (string name in new[] { "CYBEVO.log", "case1.xls", "case1.xls.ini", "case1.xls.vbat", "case1.xls.ls.vbat", "case1.xls.cs.vbat" })
                    Assert.True(File.Exists(Path.Combine(moved, name)), name);
                // The case's .ini is also placed as Config/isp.ini inside the moved folder, so
                // both must read the same.
                Assert.Equal(File.ReadAllText(Path.Combine(moved, "case1.xls.ini")), File.ReadAllText(Path.Combine(moved, "Config", "isp.ini")));
                // Moving takes the case workbook out of the cases folder.
                Assert.False(File.Exists(Path.Combine(folder, "case1.xls")));
            }
        }

        [Fact]
        public void Console_gentest_writes_the_case_workbooks()
        {
            string folder = Ui.NewFolder();
            string base_xls = Sheets.Settings(Ui.NewFolder());
            // The cases workbook comes first, then the base workbook.
            Ui.RunTool("-quietcmd -gentest " + Cases(folder) + " " + base_xls);
            Assert.Equal("99", ColumnC(Path.Combine(folder, "case1.xls"), "Register")[3]);
            // In Register's column C, index 3 is gain and index 5 is offset.
            Assert.Equal("-5", ColumnC(Path.Combine(folder, "case2.xls"), "Register")[5]);
        }

        [Fact]
        public void Empty_paths_give_the_error_line()
        {
            using (var form = Ui.Open("tabPage_gencases"))
            {
                // With both paths empty the cases path is reported; only once it is set does the
                // base path error appear.
                Ui.Click(form, "button_gencases_generate");
                Assert.EndsWith("Error: The test cases file has not been selected yet.", Ui.Output(form));
                Ui.Set(form, "textBox_gencases_casespath", "cases.xls");
                Ui.Click(form, "button_gencases_generate");
                Assert.EndsWith("Error: The ISP base setting file has not been selected yet.", Ui.Output(form));
            }
        }
    }
}
