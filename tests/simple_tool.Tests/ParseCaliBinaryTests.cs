/*
 * Tests the calibration binary page. A QuickLZ-compressed file is decompressed to .parse.bin and
 * also written as text. With alignment on, the text shows named tables of 16-bit words in rows;
 * with it off, a flat hex byte list. The second test also covers a truncated compressed file and a
 * missing file.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace simple_tool.Tests
{
    public class ParseCaliBinaryTests
    {
        [Fact]
        public void Parse_decompresses_and_writes_aligned_text()
        {
            // Bytes are nonzero only where i is a multiple of 7, and the cast wraps values above
            // 255, so the few nonzero words locate each table's data.
            byte[] original = Enumerable.Range(0, 0x4C74).Select(i => (byte)(i % 7 == 0 ? i : 0)).ToArray();
            string bin = Path.Combine(Ui.NewFolder(), "cali.bin");
            // Compression uses QuickLZ level 3.
            File.WriteAllBytes(bin, QuickLZSharp.QuickLZ.compress(original, 3));
            using (var form = Ui.Open("tabPage_parsecalibin"))
            {
                Ui.Set(form, "textBox_parsecalibin_filename", bin);
                Ui.Click(form, "button_parsecalibin_parse");

                // The decompressed bytes are written unchanged to .parse.bin.
                Assert.Equal(original, File.ReadAllBytes(bin + ".parse.bin"));
                string[] text = File.ReadAllLines(bin + ".parse.bin.txt");
                // Each table under its name, its words (high byte first) in rows of its width.
                Assert.Equal(new[] { "", "", "awb", "0x0000 0x0000 0x0000 0x0700 ", "", "ls_para" }, text.Take(6));
                Assert.Equal("0x0000 0x0000 0x0000 0x000E 0x0000 0x0000 0x1500 0x0000 ", text[6]);
                // The last table in the text is named dummy, one line before the end.
                Assert.Equal("dummy", text[text.Length - 2]);
            }
        }

        [Fact]
        public void Plain_text_and_missing_file()
        {
            byte[] original = { 1, 2, 3, 4 };
            string bin = Path.Combine(Ui.NewFolder(), "cali.bin");
            File.WriteAllBytes(bin, QuickLZSharp.QuickLZ.compress(original, 3));
            using (var form = Ui.Open("tabPage_parsecalibin"))
            {
                Ui.Check(form, "checkBox_parsecalibin_genaligntxt", false);
                Ui.Set(form, "textBox_parsecalibin_filename", bin);
                Ui.Click(form, "button_parsecalibin_parse");
                // Without alignment each byte is written as 0x.. followed by ", ", all on one
                // line.
                Assert.Equal("0x01, 0x02, 0x03, 0x04, ", File.ReadAllText(bin + ".parse.bin.txt"));

                // A binary cut short can't be decompressed.
                byte[] compressed = QuickLZSharp.QuickLZ.compress(new byte[] { 1, 2, 3, 4, 5, 6 }, 3);
                // Dropping the last compressed byte makes decompression fail, so the error line is
                // reported.
                File.WriteAllBytes(bin, compressed.Take(compressed.Length - 1).ToArray());
                Ui.Click(form, "button_parsecalibin_parse");
                Assert.Contains("Error: Decompress calibration binary fail.", Ui.Output(form));

                Ui.Set(form, "textBox_parsecalibin_filename", bin + ".none");
                Ui.Click(form, "button_parsecalibin_parse");
                Assert.Contains("Error: The calibration binary [" + bin + ".none] does not exist.", Ui.Output(form));
            }
        }
    }
}
