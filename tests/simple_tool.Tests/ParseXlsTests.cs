/*
 * Tests parsing of the settings workbook. ParseXlsAndGenerateIni is called directly on the form;
 * it fills the data grid, then writes the .ini by module, a .vbat of sregb register writes and the
 * LS and CS shading scripts. Further tests cover mask mode with the capture command, a workbook
 * whose module sheets hold one cell each, and a missing workbook.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace simple_tool.Tests
{
    public class ParseXlsTests
    {
        [Fact]
        public void Parse_writes_grid_ini_vbat_and_shading_tables()
        {
            string xls = Sheets.Settings(Ui.NewFolder());
            using (var form = Ui.Open("tabPage_parsexls"))
            {
                form.ParseXlsAndGenerateIni(xls);

                // The grid is bound to a DataTable, and the settings workbook yields 17 rows in
                // it.
                var grid = (DataTable)Ui.Find<DataGridView>(form, "dataGridView_parsexls_data").DataSource;
                Assert.Equal(17, grid.Rows.Count);

                string ini = File.ReadAllText(xls + ".ini");
                Assert.Contains("[Sensor]", ini);
                Assert.Contains("[Apical]", ini);
                Assert.Contains("gain                 = 53", ini);
                // Multi-value rows are joined with commas and no spaces in the .ini, unlike the
                // "1, 2, " form that ConvertOpr writes back to the sheet.
                Assert.Contains("lut                  = 1,2", ini);

                string[] vbat = File.ReadAllLines(xls + ".vbat");
                // gain 53 is written as 0x35 at 0x1000.
                Assert.Contains("sregb  0x1000  0x35", vbat);
                // Two groups: the rightmost takes the low byte.
                Assert.Contains("sregb  0x1002  0x34", vbat);
                Assert.Contains("sregb  0x1001  0x12", vbat);
                // S7 -3: the magnitude with the sign in bit 7.
                Assert.Contains("sregb  0x1003  0x83", vbat);
                // Two fields of one byte are OR-ed.
                Assert.Contains("sregb  0x1004  0x01", vbat);
                Assert.Contains("sregb  0x1004  0x05", vbat);
                // The A row's values go to the addresses of reg\lut.txt.
                Assert.Contains("sregb  0x1005  0x01", vbat);
                Assert.Contains("sregb  0x1006  0x02", vbat);
                Assert.Contains("sregb  0x2000  0x07", vbat);
                Assert.Contains("sregb  0x3000  0x09", vbat);

                Assert.Contains("sregb  0x5000  0x23", File.ReadAllLines(xls + ".ls.vbat"));
                Assert.Contains("sregb  0x5403  0x23", File.ReadAllLines(xls + ".cs.vbat"));
            }
        }

        [Fact]
        public void Mask_mode_and_capture_command()
        {
            string xls = Sheets.Settings(Ui.NewFolder());
            using (var form = Ui.Open("tabPage_parsexls"))
            {
                Ui.Check(form, "checkBox_parsexls_savemask", true);
                Ui.Check(form, "checkBox_parsexls_savevbat_w_capcmd", true);
                form.ParseXlsAndGenerateIni(xls);

                string[] vbat = File.ReadAllLines(xls + ".vbat");
                // In mask mode a line carries the field's bit mask instead of its value: 0xFF for
                // gain's bits 7:0, and 0x07 at 0x1004.
                Assert.Contains("sregb  0x1000  0xFF", vbat);
                Assert.Contains("sregb  0x1004  0x07", vbat);
                // The capture line names the .vbat file plus .jpg, without its folder.
                Assert.Contains("capjpeg  NULL  settings.xls.vbat.jpg", vbat);
            }
        }

        [Fact]
        public void A_sheet_of_one_cell_adds_no_rows()
        {
            object[] header = Sheets.Row("Name", null, "Value", "Type", "Address");
            // The ALC and Apical sheets hold only their name cell, and the Register sheet has one
            // row.
            string xls = Sheets.Write(Path.Combine(Ui.NewFolder(), "one_cell.xls"),
                ("Register", new[] { header, Sheets.Row(), Sheets.Row("gain", null, 53, "U8", "1000:7:0") }),
                ("ALC", new[] { Sheets.Row("ALC") }),
                ("Apical", new[] { Sheets.Row("Apical") }));
            using (var form = Ui.Open("tabPage_parsexls"))
            {
                // No shading rows, so no shading tables.
                Ui.Check(form, "checkBox_parsexls_savelscsvbat", false);
                form.ParseXlsAndGenerateIni(xls);
                // The output must contain no error line at all, even though the module sheets are
                // empty.
                Assert.DoesNotContain("Error", Ui.Output(form));
                Assert.Contains("sregb  0x1000  0x35", File.ReadAllLines(xls + ".vbat"));
            }
        }

        [Fact]
        public void Missing_workbook_gives_the_error_line()
        {
            using (var form = Ui.Open("tabPage_parsexls"))
            {
                form.ParseXlsAndGenerateIni("/nonexistent/a.xls");
                // The path is echoed in the error exactly as it was given.
                Assert.EndsWith("Error: The xls file [/nonexistent/a.xls] does not exist.", Ui.Output(form));
            }
        }
    }
}
