/*
 * Tests the shading page. Six comma lists of register values, three LS channels of 256 entries and
 * three CS channels of 1386, are turned into two sregb scripts. A second test checks that an
 * offset box edited and confirmed with Enter keeps its new value in a freshly built form. Zeros
 * pads each list with zeros to the entry count its channel needs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Tool = simple_tool.simple_tool;

namespace simple_tool.Tests
{
    public class GenerateShadingTests
    {
        static string Zeros(string first, int count)
        {
            // Appends ",0" until the list has count items: Zeros("0x123,1", 256) keeps two values
            // and adds 254 zeros. count must not be below the list's own item count, or
            // Enumerable.Repeat throws.
            return first + string.Concat(Enumerable.Repeat(",0", count - first.Split(',').Length));
        }

        [Fact]
        public void Generate_writes_ls_and_cs_tables()
        {
            string folder = Ui.NewFolder();
            using (var form = Ui.Open("tabPage_genshading"))
            {
                // Hex and decimal values are mixed in one list; only the first two R entries are
                // nonzero.
                Ui.Set(form, "textBox_genshading_selLSR", Zeros("0x123,1", 256));
                Ui.Set(form, "textBox_genshading_selLSG", Zeros("0", 256));
                Ui.Set(form, "textBox_genshading_selLSB", Zeros("0", 256));
                Ui.Set(form, "textBox_genshading_selCSR", Zeros("2000", 1386));
                Ui.Set(form, "textBox_genshading_selCSG", Zeros("0", 1386));
                Ui.Set(form, "textBox_genshading_selCSB", Zeros("512", 1386));
                Ui.Set(form, "textBox_parsexls_lsvbatfile", Path.Combine(folder, "t.ls.vbat"));
                Ui.Set(form, "textBox_parsexls_csvbatfile", Path.Combine(folder, "t.cs.vbat"));
                Ui.Click(form, "button_genshading_gen");

                string[] ls = File.ReadAllLines(Path.Combine(folder, "t.ls.vbat"));
                // 0x123 is written low byte first, to 0x5000 (0x23) and 0x5001 (0x01).
                Assert.Equal(new[] { "sregb  0x7085  0x00", "sregb  0x5000  0x23", "sregb  0x5001  0x01" }, ls.Take(3));
                // Second bank: entry 1 takes R.
                Assert.Equal(new[] { "sregb  0x7085  0x10", "sregb  0x5000  0x00", "sregb  0x5001  0x00", "sregb  0x5004  0x01" }, ls.Skip(1 + 256 * 2).Take(4));
                // There is one 0x7085 line per channel, each followed by two bytes for each of 256
                // entries: 3 + 3 * 256 * 2 = 1539 lines.
                Assert.Equal(3 + 3 * 256 * 2, ls.Length);

                string[] cs = File.ReadAllLines(Path.Combine(folder, "t.cs.vbat"));
                // R 2000 is clamped to 1023; the fourth byte packs bits 8-9 of R, G (0) and B (512).
                Assert.Equal(new[] { "sregb  0x7200  0x00", "sregb  0x5400  0xFF", "sregb  0x5401  0x00", "sregb  0x5402  0x00", "sregb  0x5403  0x23" }, cs.Take(5));
                // After 256 entries the upper half of the window.
                Assert.Equal("sregb  0x7200  0x10", cs[1 + 256 * 4]);
                // 1386 CS entries need more windows than the two at 256 entries each, so further
                // 0x7200 values appear.
                Assert.Contains("sregb  0x7200  0x60", cs);
            }
        }

        [Fact]
        public void Enter_in_an_opr_box_is_kept_in_the_ini()
        {
            Ui.KeepIni(() =>
            {
                using (var form = Ui.Open("tabPage_genshading"))
                {
                    var box = Ui.Find<TextBox>(form, "textBox_genshading_cs_ofst");
                    Assert.Equal("0x5400", box.Text);
                    box.Text = "0x6600";
                    // Enter arrives as a '\r' key press. The next form must read back 0x6600,
                    // while the LS offset box keeps 0x5000.
                    Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
                }
                using (var form = new Tool())
                {
                    Assert.Equal("0x6600", Ui.Find<TextBox>(form, "textBox_genshading_cs_ofst").Text);
                    Assert.Equal("0x5000", Ui.Find<TextBox>(form, "textBox_genshading_ls_ofst").Text);
                }
            });
        }
    }
}
