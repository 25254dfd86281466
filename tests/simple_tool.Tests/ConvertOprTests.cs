/*
 * Tests turning a register dump back into a settings workbook. Registers builds the bytes that
 * parsing the settings workbook writes, and each conversion must decode them into the Register
 * sheet's column C. One test feeds those bytes first as a plain .bin dump and then inside a JPEG
 * after a tag string. The other test covers the error lines for a dump lacking the tag, an empty
 * tag and an empty dump path.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace simple_tool.Tests
{
    public class ConvertOprTests
    {
        // The register bytes that Parse XLS writes for the settings workbook (see ParseXlsTests).
        static byte[] Registers()
        {
            // The buffer is 0x8000 bytes, so index 0x8000 (32768) is one past its end.
            byte[] opr = new byte[0x8000];
            // From 0x1000: 0x35 is 53. 0x12 and 0x34 form 0x1234 = 4660 across two groups. 0x83 is
            // -3 as a magnitude with the sign in bit 7. 0x05 carries two fields that decode to 1
            // and 2, and 0x01, 0x02 are the lut pair.
            opr[0x1000] = 0x35;
            opr[0x1001] = 0x12;
            opr[0x1002] = 0x34;
            opr[0x1003] = 0x83;
            opr[0x1004] = 0x05;
            opr[0x1005] = 0x01;
            opr[0x1006] = 0x02;
            return opr;
        }

        static void AssertDecoded(string xls)
        {
            string[] c = Sheets.ColumnC(xls, "Register");
            // Column C entries 3 to 8 must hold the six registers in sheet order; the lut row
            // lists its two bytes as "1, 2, ".
            Assert.Equal(new[] { "53", "4660", "-3", "1", "2", "1, 2, " }, c.Skip(3).Take(6));
        }

        [Fact]
        public void Convert_a_bin_dump_and_an_image_with_the_tag()
        {
            string folder = Ui.NewFolder();
            // The extra row's address 8000:7:0 lands one past the dump's end and must only raise
            // the out-of-range warning with its index.
            string base_xls = Sheets.Settings(folder, Sheets.Row("past_end", null, 0, "U8", "8000:7:0"));
            string bin = Path.Combine(folder, "dump.bin");
            File.WriteAllBytes(bin, Registers());
            string jpg = Path.Combine(folder, "shot.jpg");
            // Four bytes precede the tag, so the tag starts at offset 4 as the output line
            // asserts, and the register bytes follow it directly.
            File.WriteAllBytes(jpg, new byte[] { 0xFF, 0xD8, 0x56, 0x45 }.Concat(Encoding.ASCII.GetBytes("VENUSREG")).Concat(Registers()).ToArray());

            using (var form = Ui.Open("tabPag_convertopr"))
            {
                Ui.Set(form, "textBox_convertopr_base_filename", base_xls);
                // With the image option off, the plain dump decodes without any tag. The second
                // test shows the same dump failing the tag search otherwise.
                Ui.Check(form, "checkBox_convertopr_fromimg", false);
                Ui.Set(form, "textBox_convertopr_dump_filename", bin);
                Ui.Click(form, "button_convertopr_convert");
                // The output workbook is named after the base workbook plus the dump's file name
                // and .xls.
                AssertDecoded(base_xls + ".dump.bin.xls");
                Assert.Contains("Warning: The index of opr [past_end] is out of range. (32768)", Ui.Find<RichTextBox>(form, "richTextBox_convertopr_out").Text);

                Ui.Check(form, "checkBox_convertopr_fromimg", true);
                Ui.Set(form, "textBox_convertopr_dump_filename", jpg);
                Ui.Click(form, "button_convertopr_convert");
                Assert.Contains("Match tag string at the position [4]", Ui.Output(form));
                AssertDecoded(base_xls + ".shot.jpg.xls");
            }
        }

        [Fact]
        public void Dump_without_the_tag_and_empty_paths()
        {
            string folder = Ui.NewFolder();
            string base_xls = Sheets.Settings(folder);
            string bin = Path.Combine(folder, "dump.bin");
            File.WriteAllBytes(bin, Registers());
            using (var form = Ui.Open("tabPag_convertopr"))
            {
                Ui.Set(form, "textBox_convertopr_base_filename", base_xls);
                Ui.Set(form, "textBox_convertopr_dump_filename", bin);
                Ui.Click(form, "button_convertopr_convert");
                Assert.EndsWith("Error: The tag string cannot be found. Check again.", Ui.Output(form));
                // A dump without the tag produces no workbook at all.
                Assert.False(File.Exists(base_xls + ".dump.bin.xls"));

                Ui.Set(form, "textBox_convertopr_fromimg_tag", "");
                Ui.Click(form, "button_convertopr_convert");
                Assert.EndsWith("Error: The tag string has not been given yet.", Ui.Output(form));

                // The tag is still empty here, yet the dump path error is the one reported, so the
                // dump path is checked before the tag.
                Ui.Set(form, "textBox_convertopr_dump_filename", "");
                Ui.Click(form, "button_convertopr_convert");
                Assert.EndsWith("Error: The dump source file file [] has not been selected yet.", Ui.Output(form));
            }
        }
    }
}
