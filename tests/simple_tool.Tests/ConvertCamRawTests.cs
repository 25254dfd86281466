/*
 * Tests the camera raw conversion page by writing a minimal uncompressed DNG in which every sample
 * value is known, converting it and reading the .raw file written next to it. Sample gives the
 * value of sample i, so each check compares chosen output words against that formula. The tests
 * cover plain output with its reported maximum, the 12-bit option, a smaller image whose text
 * header is shorter, and a missing input file.
 */
using System.IO;
using Xunit;

namespace simple_tool.Tests
{
    public class ConvertCamRawTests
    {
        /// <summary>
        /// Width and height of the default image: 1000 x 1000 samples, so 2,000,000 output bytes.
        /// </summary>
        const int Size = 1000;

        /// <summary>
        /// Keeps every sample in 0..4095 through the modulus. Since 7 and 4096 share no factor, any
        /// 4096 consecutive indexes hit every value, so 4095 occurs in both the 1000 and the 100
        /// sized image. Example: Sample(123456) = 864192 mod 4096 = 4032.
        /// </summary>
        static ushort Sample(int i)
        {
            return (ushort)((i * 7) % 4096);
        }

        // An uncompressed DNG: one strip of 16-bit CFA samples, little-endian TIFF.
        static string Dng(string folder, uint size = Size)
        {
            string path = Path.Combine(folder, "cam.dng");
            // Each row is a tag number and its TIFF field type, and values and counts supply the
            // rest of each 12-byte directory entry. All three arrays must keep the same order and
            // length (14 entries).
            ushort[,] tags = { { 254, 4 }, { 256, 4 }, { 257, 4 }, { 258, 3 }, { 259, 3 }, { 262, 3 }, { 273, 4 }, { 277, 3 },
                { 278, 4 }, { 279, 4 }, { 284, 3 }, { 33421, 3 }, { 33422, 1 }, { 50706, 1 } };
            // Pixel data starts right after the 8-byte header, the 2-byte entry count, 14 entries
            // of 12 bytes and the 4-byte next-directory offset: 8 + 2 + 168 + 4 = 182.
            uint data_offset = (uint)(8 + 2 + tags.GetLength(0) * 12 + 4);
            // data_offset and size * size * 2 point the single strip at the samples written below
            // and give its length, so both follow the size argument.
            uint[] values = { 0, size, size, 16, 1, 32803, data_offset, 1, size, size * size * 2, 1, 0x00020002, 0x02010100, 0x00000401 };
            uint[] counts = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 4, 4 };
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // Little-endian TIFF header: "II" and the number 42, then the offset 8 of the
                // first directory, which is written straight after it.
                w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                w.Write(8u);
                w.Write((ushort)tags.GetLength(0));
                for (int t = 0; t < tags.GetLength(0); t++)
                {
                    w.Write(tags[t, 0]);
                    w.Write(tags[t, 1]);
                    w.Write(counts[t]);
                    w.Write(values[t]);
                }
                // A zero next-directory offset ends the only directory, so the samples begin
                // exactly at data_offset.
                w.Write(0u);
                // BinaryWriter writes each ushort low byte first, row after row.
                for (int i = 0; i < size * size; i++)
                    w.Write(Sample(i));
            }
            return path;
        }

        [Fact]
        public void Convert_runs_dcraw_and_writes_little_endian_raw()
        {
            string dng = Dng(Ui.NewFolder());
            string raw = Path.ChangeExtension(dng, ".raw");
            using (var form = Ui.Open("tabPage_dcraw"))
            {
                Ui.Set(form, "textBox_dcraw_filename", dng);
                Ui.Click(form, "button_dcraw_convert");

                // The .raw keeps the DNG's name and folder and has no header. It holds exactly two
                // bytes per sample, each stored low byte first.
                byte[] bytes = File.ReadAllBytes(raw);
                Assert.Equal(Size * Size * 2, bytes.Length);
                // Spot checks at the first and second samples, two middle ones and the last one;
                // index 123456 must read back 4032.
                foreach (int i in new[] { 0, 1, 4095, 123456, Size * Size - 1 })
                    Assert.Equal(Sample(i), bytes[i * 2] | (bytes[i * 2 + 1] << 8));
                Assert.Contains("The max value of raw file is 4095.", Ui.Find<System.Windows.Forms.RichTextBox>(form, "richTextBox_dcraw_output").Text);

                // Deleting the first output makes sure the next read sees the second conversion
                // rather than the old file.
                File.Delete(raw);
                // With the 12-bit option the same sample comes out divided by 4: 4032 / 4 = 1008.
                Ui.Find<System.Windows.Forms.RadioButton>(form, "radioButton_dcraw_bw12").Checked = true;
                Ui.Click(form, "button_dcraw_convert");
                bytes = File.ReadAllBytes(raw);
                Assert.Equal(Sample(123456) / 4, bytes[123456 * 2] | (bytes[123456 * 2 + 1] << 8));
            }
        }

        [Fact]
        public void The_pgm_header_length_follows_the_image_size()
        {
            // dcraw's header "P5\n100 100\n65535\n" is two bytes shorter than for 1000 x 1000.
            string dng = Dng(Ui.NewFolder(), 100);
            using (var form = Ui.Open("tabPage_dcraw"))
            {
                Ui.Set(form, "textBox_dcraw_filename", dng);
                Ui.Click(form, "button_dcraw_convert");

                byte[] bytes = File.ReadAllBytes(Path.ChangeExtension(dng, ".raw"));
                Assert.Equal(100 * 100 * 2, bytes.Length);
                // Sample(1) = 7 must sit at byte offset 2. If the header were cut at the 1000 x
                // 1000 length, every word would shift.
                Assert.Equal(Sample(1), bytes[2] | (bytes[3] << 8));
            }
        }

        [Fact]
        public void Missing_raw_gives_the_error_line()
        {
            using (var form = Ui.Open("tabPage_dcraw"))
            {
                Ui.Set(form, "textBox_dcraw_filename", "/nonexistent/cam.dng");
                Ui.Click(form, "button_dcraw_convert");
                // The path is echoed in the error exactly as it was given.
                Assert.Contains("Error: The raw file [/nonexistent/cam.dng] does not exist.", Ui.Output(form));
            }
        }
    }
}
