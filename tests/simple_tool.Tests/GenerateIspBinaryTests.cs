/*
 * Tests ISP binary generation from an IQ workbook of tables and index rows. IqWorkbook builds two
 * pages whose expected bytes are spelled out in Page1 and Page2. The main test checks the combined
 * .iq.bin (page offsets, the pages, then a version trailer), its hex text copy, the tag list, the
 * QuickLZ copy and the page-size grid. Other tests cover a three-byte value width, the -geniq
 * console run giving the same leading bytes, and the errors for a missing workbook and descriptor.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static simple_tool.Tests.Sheets;

namespace simple_tool.Tests
{
    public class GenerateIspBinaryTests
    {
        // Page1 and Page2 are the pages of the shipped simple_tool_genbin.xml.
        static string IqWorkbook(string folder)
        {
            // Page2 puts Index TB before Table TB and Index TA after Table TA, so an index may
            // point forward or back within its page. The resulting offsets are 26 and 0.
            return Write(Path.Combine(folder, "iq.xls"),
                ("Page1", new[] {
                    Row("Index T1"),
                    Row("Index T3"),
                    Row("Table T1", 3, 1, 1, null, "N"), Row(null, 1, 2, "0x10"),
                    Row("Table T2", 2, 2, 2, null, "S"), Row(null, 300), Row(null, 7),
                    Row(null, 1000, 2000), Row("// a comment row is skipped"), Row(null, "0x0102"), Row(null, 5),
                    Row("Table T3", 2, 1, 1, null, "M"), Row(null, 10, 20), Row(null, 3, 4), Row(null, 7, 8),
                }),
                ("Page2", new[] {
                    Row("Table TA", 3, 1, 2, null, "A"), Row(null, 100, 200), Row("Index TB", 1, 2, 3),
                    Row("Table TB", 1, 1, 1, null, "B"), Row("Index TA", 9), Row(null, 10), Row(null, 11),
                    Row("Table TV", 9, 1, 1, null, "N"), Row(null, 95, 76, 73, 66, 86, 69, 82, 1, 2),
                }));
        }

        /// <summary>
        /// Page1 is 56 bytes and Page2 64, the sizes the grid reports, and an index entry holds the
        /// byte offset of its table within the page. For example, Index T3 = 8 + 9 + 19 = 36, past
        /// the index block, T1 and the padded T2.
        /// </summary>
        static readonly byte[] Page1 = {
            0x08, 0, 0, 0, 0x24, 0, 0, 0,                                       // Index T1 -> 8, Index T3 -> 36
            3, 0, 1, 0, 1, (byte)'N', 1, 2, 0x10,                               // T1
            0, 2, 0, 2, 0, 2, (byte)'S', 0x2C, 0x01, 7, 0, 0xE8, 0x03, 0xD0, 0x07, 0x02, 0x01, 5, 0, // T2, aligned
            2, 0, 1, 0, 1, (byte)'M', 10, 0, 20, 0, 3, 4, 7, 8,                 // T3
            0, 0, 0x78, 0x56, 0x34, 0x12 };
        static readonly byte[] Page2 = {
            3, 0, 1, 0, 2, (byte)'A', 0, 0, 100, 0, 0, 0, 200, 0, 0, 0,         // TA
            0x1A, 0, 0, 0, 1, 0, 2, 0, 3, 0,                                    // Index TB -> 26
            1, 0, 1, 0, 1, (byte)'B', 0, 0, 0, 0, 9, 0, 10, 0, 11, 0,           // TB, Index TA -> 0
            9, 0, 1, 0, 1, (byte)'N', 0x5F, 0x4C, 0x49, 0x42, 0x56, 0x45, 0x52, 1, 2, // TV: "_LIBVER" 1 2
            0, 0, 0, 0x78, 0x56, 0x34, 0x12 };

        [Fact]
        public void Generate_writes_binary_text_tags_and_compressed_copy()
        {
            string xls = IqWorkbook(Ui.NewFolder());
            using (var form = Ui.Open("tabPage_genbin"))
            {
                Ui.Set(form, "textBox_genbin_iqxls", xls);
                Ui.Check(form, "checkBox_genbin_gentag", true);
                Ui.Check(form, "checkBox_genbin_geneach", true);
                Ui.Click(form, "button_genbin_gen");

                // The .iq.bin header holds each page's start. Page1 begins at 8, right after the
                // 8-byte header, and Page2 at 8 + 56 = 64.
                byte[] data = new byte[] { 8, 0, 0, 0, 8 + 56, 0, 0, 0 }.Concat(Page1).Concat(Page2).ToArray();
                // The version trailer: from "_LIBVER" to the end of the data, at most 42 bytes.
                byte[] trailer = data.Skip(8 + 56 + 48).ToArray();
                byte[] iq = File.ReadAllBytes(xls + ".iq.bin");
                Assert.Equal(data.Concat(trailer).ToArray(), iq);
                Assert.Contains("Get and append version string: [_LIBVER, 1, 2].", Ui.Output(form));
                Assert.Equal(Page1, File.ReadAllBytes(xls + ".Page1.bin"));

                // The text copy lists the same bytes in hex, separated by commas, spaces and
                // newlines; parsed back, they must equal .iq.bin, trailer included.
                byte[] text = File.ReadAllText(xls + ".iq.txt").Split(new[] { ',', ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(b => Convert.ToByte(b, 16)).ToArray();
                Assert.Equal(iq, text);

                // Each page is named in brackets, followed by its index and table rows in sheet
                // order. Tables carry the numbers and letter from their row, and the comment row
                // is absent.
                Assert.Equal(new[] { "[Page1]", "Index T1", "Index T3", "Table T1, 3, 1, 1, N", "Table T2, 2, 2, 2, S", "Table T3, 2, 1, 1, M",
                    "[Page2]", "Table TA, 3, 1, 2, A", "Index TB", "Table TB, 1, 1, 1, B", "Index TA", "Table TV, 9, 1, 1, N" },
                    File.ReadAllLines(xls + ".tag.txt"));

                byte[] ciq = File.ReadAllBytes(xls + ".ciq.bin");
                // The compressed copy decompresses to the data without the trailer, and the same
                // trailer is appended uncompressed at its end.
                Assert.Equal(data, QuickLZSharp.QuickLZ.decompress(ciq));
                Assert.Equal(trailer, ciq.Skip(ciq.Length - trailer.Length).ToArray());
                Assert.Contains("The data and decompressed data are the same.", Ui.Output(form));

                // The grid that the user reads, one row a page.
                var grid = Ui.Find<DataGridView>(form, "dataGridView_genbin");
                // Skips the grid's new-row placeholder; the page sizes read back as strings.
                Assert.Equal(new object[] { "56", "64" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells["PageSize"].Value).ToArray());
            }
        }

        [Fact]
        public void A_table_of_width_3_writes_three_bytes_a_value()
        {
            // The value 0x030201 at width 3 is written low byte first as 1, 2, 3, and 5 fills the
            // next three bytes as 5, 0, 0.
            string xls = Write(Path.Combine(Ui.NewFolder(), "iq3.xls"),
                ("Page1", new[] { Row("Table T1", 2, 1, 3, null, "N"), Row(null, 0x030201, 5) }));
            using (var form = Ui.Open("tabPage_genbin"))
            {
                Ui.Set(form, "textBox_genbin_iqxls", xls);
                Ui.Check(form, "checkBox_genbin_geneach", true);
                Ui.Click(form, "button_genbin_gen");
                Assert.Equal(new byte[] { 2, 0, 1, 0, 3, (byte)'N', 1, 2, 3, 5, 0, 0, 0x78, 0x56, 0x34, 0x12 }, File.ReadAllBytes(xls + ".Page1.bin"));
            }
        }

        [Fact]
        public void Console_geniq_writes_the_same_binary()
        {
            string xls = IqWorkbook(Ui.NewFolder());
            string output = Ui.RunTool("-quietcmd -geniq " + xls);
            Assert.Contains("IQ sheet name: " + xls, output);
            byte[] iq = File.ReadAllBytes(xls + ".iq.bin");
            // Only the first 128 bytes are compared, the header plus both pages (8 + 56 + 64); the
            // console run's trailer is left unchecked.
            Assert.Equal(new byte[] { 8, 0, 0, 0, 8 + 56, 0, 0, 0 }.Concat(Page1).Concat(Page2), iq.Take(128));
        }

        [Fact]
        public void Missing_workbook_and_missing_descriptor()
        {
            string xls = IqWorkbook(Ui.NewFolder());
            using (var form = Ui.Open("tabPage_genbin"))
            {
                Ui.Set(form, "textBox_genbin_iqxls", xls + ".none");
                Ui.Click(form, "button_genbin_gen");
                Assert.EndsWith("Error: The file [" + xls + ".none] used for generating ISP binary does not exist.", Ui.Output(form));

                Ui.Set(form, "textBox_genbin_iqxls", xls);
                Ui.Set(form, "textBox_genbin_descriptor", xls + ".xml");
                Ui.Click(form, "button_genbin_gen");
                // A missing descriptor gives an error naming simple_tool_genbin.xml rather than
                // the path given, and no .iq.bin is written.
                Assert.EndsWith("Error: The descriptor file [simple_tool_genbin.xml] used for generating ISP binary does not exist.", Ui.Output(form));
                Assert.False(File.Exists(xls + ".iq.bin"));
            }
        }
    }
}
