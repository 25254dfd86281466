/*
 * Writes and reads the .xls workbooks that the parsing and simulator tests use, through NPOI's
 * HSSF classes. Write builds sheets from nested object arrays, and Row and Values keep those
 * arrays short to spell. Settings combines them into a full settings workbook and also writes the
 * lookup table file that one of its rows names. ColumnC reads one column back for assertions.
 */
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace simple_tool.Tests
{
    /// <summary>Workbooks in the layout that the jobs read, written with NPOI.</summary>
    static class Sheets
    {
        /// <summary>rows[r][c] is cell (r + 1, c + 1): null empty, a number numeric, else text.</summary>
        public static string Write(string path, params (string name, object[][] rows)[] sheets)
        {
            IWorkbook book = new HSSFWorkbook();
            foreach (var sheet in sheets)
            {
                // Sheets are created in the order given. Each rows[r] becomes row r and each cell
                // keeps its index, so a null entry leaves a gap instead of shifting later cells
                // left.
                ISheet s = book.CreateSheet(sheet.name);
                for (int r = 0; r < sheet.rows.Length; r++)
                {
                    IRow row = s.CreateRow(r);
                    for (int c = 0; c < sheet.rows[r].Length; c++)
                    {
                        object v = sheet.rows[r][c];
                        // Ints and doubles become numeric cells, so 53 and -3 are stored as
                        // numbers while "0x123,..." and "&1,2" stay text; a null creates no cell
                        // at all.
                        if (v is int || v is double)
                            row.CreateCell(c).SetCellValue(System.Convert.ToDouble(v));
                        else if (v != null)
                            row.CreateCell(c).SetCellValue(v.ToString());
                    }
                }
            }
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
            // Returning the path lets Settings hand the workbook's path straight back to its
            // caller.
            return path;
        }

        public static object[] Row(params object[] cells)
        {
            return cells;
        }

        /// <summary>The text of column C of the sheet's rows.</summary>
        public static string[] ColumnC(string path, string sheet_name)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet(sheet_name);
                // Rows run from 0 through LastRowNum inclusive. A missing row or cell yields null
                // in its place, so the array index always equals the row index.
                return Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Select(r => sheet.GetRow(r)?.GetCell(2)?.ToString()).ToArray();
            }
        }

        public static string Values(int count, int first)
        {
            // For example, Values(3, 5) gives "5,6,7".
            return string.Join(",", Enumerable.Range(first, count));
        }

        /// <summary>
        /// An ISP settings workbook (sheets Register, ALC, Apical) whose register rows are encoded
        /// as the .vbat lines in ParseXlsTests say, then more_registers; the lut row names reg\LUT.TXT beside the exe (the code upper-cases the name).
        /// </summary>
        public static string Settings(string folder, params object[][] more_registers)
        {
            // The lut row names LUT.TXT, so that file is written under reg beside the exe before
            // the workbook, with two U8 register lines.
            Directory.CreateDirectory(Path.Combine(Ui.StartupPath, "reg"));
            File.WriteAllText(Path.Combine(Ui.StartupPath, "reg", "LUT.TXT"), "U8 1005:7:0\nU8 1006:7:0\n");
            // Each sheet starts with this header and an empty row, then a Module: row, then
            // registers with the name in A, value in C, type in D and address in E.
            object[] header = Row("Name", null, "Value", "Type", "Address");
            // ls_r, ls_g and ls_b list 256 values each ("0x123," plus Values(255, 1) is 1 + 255),
            // and the cs rows list 1386 each; more_registers follow cs_b on the Register sheet.
            return Write(Path.Combine(folder, "settings.xls"),
                ("Register", new[] {
                    header, Row(),
                    Row("Module:Sensor"),
                    Row("gain", null, 53, "U8", "1000:7:0"),
                    Row("exposure", null, 4660, "U16", "1001:7:0/1002:7:0"),
                    Row("offset", null, -3, "S7", "1003:7:0"),
                    Row("en_a", null, 1, "U1", "1004:0:0"),
                    Row("mode_b", null, 2, "U2", "1004:2:1"),
                    Row("lut", null, "&1,2", "A", "LUT.TXT"),
                    Row("ls_r", null, "0x123," + Values(255, 1), "C", "LS_R"),
                    Row("ls_g", null, Values(256, 0), "C", "LS_G"),
                    Row("ls_b", null, Values(256, 0), "C", "LS_B"),
                    Row("cs_r", null, "2000," + Values(1385, 1), "C", "CS_R"),
                    Row("cs_g", null, Values(1386, 0), "C", "CS_G"),
                    Row("cs_b", null, "512," + Values(1385, 1), "C", "CS_B"),
                }.Concat(more_registers).ToArray()),
                ("ALC", new[] { header, Row(), Row("Module:ALC"), Row("target", null, 7, "U4", "2000:3:0") }),
                ("Apical", new[] { header, Row(), Row("Module:Apical"), Row("strength", null, 9, "U8", "3000:7:0") }));
        }
    }
}
