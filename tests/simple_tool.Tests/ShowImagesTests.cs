/*
 * Checks the image viewer tab: PNG files are shown as they are, raw files are decoded by the
 * chosen type and size, bad input gives error lines, and zoom, display modes and the pixel readout
 * behave as expected. The images are small generated files whose pixel colors are known, so single
 * pixels or whole images can be compared exactly. Events the window system would raise, such as
 * drops, wheel turns and mouse moves, are sent through Ui.Raise.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace simple_tool.Tests
{
    public class ShowImagesTests
    {
        static string Png(int width, int height)
        {
            string path = Path.Combine(Ui.NewFolder(), "img.png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                // Pixel (x, y) gets red x * 10, green y * 10 and blue 99, so (3, 2) is (30, 20,
                // 99). Color.FromArgb throws past 255, which limits width and height to 26.
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        bmp.SetPixel(x, y, Color.FromArgb(x * 10, y * 10, 99));
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        static PictureBox Picture(Form form)
        {
            return Ui.Find<PictureBox>(form, "pictureBox_showimg_img");
        }

        [Fact]
        public void Dropping_a_png_shows_its_pixels()
        {
            string png = Png(4, 3);
            using (var form = Ui.Open("tabPage_showimg"))
            {
                // Dropping a file that carries the PNG path fills the file box and shows the image
                // at once, with the raw settings panel hidden.
                Ui.Raise(Ui.Find<Panel>(form, "panel_showimg_img"), "OnDragDrop",
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { png }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                Assert.Equal(png, Ui.Find<TextBox>(form, "textBox_showimg_imgfile").Text);
                Assert.False(Ui.Find<Panel>(form, "panel_showimg_raw").Visible);
                var shown = (Bitmap)Picture(form).Image;
                Assert.Equal(new Size(4, 3), shown.Size);
                // The bottom-right pixel of the 4 x 3 image keeps its color (30, 20, 99) when
                // shown.
                Assert.Equal(Color.FromArgb(30, 20, 99).ToArgb(), shown.GetPixel(3, 2).ToArgb());
            }
        }

        /// <summary>
        /// Each case gives a raw type, size, bit width, file bytes and every pixel's expected
        /// 0xRRGGBB in row-major order. YUV422 shares one U, V pair between two Y samples, and
        /// YUV420 shares one pair among all four pixels, so its rows differ only by Y.
        /// RGB565_RGB_HL reads 0xAD4A high byte first as 21, 42 and 10, shifted up to 0xA8, 0xA8
        /// and 0x50. In the 10-bit Bayer case each sample is two bytes, low byte first: 0x0320 is
        /// 800, and shifted down two bits it gives 200. The greens, 100 and 50, average to 0x4B.
        /// </summary>
        [Theory]
        [InlineData("YUV444", 2, 1, 8, new byte[] { 100, 128, 128, 128, 128, 200 }, new[] { 0x646464, 0xE44D80 })]
        [InlineData("YUV422_YUYV", 2, 1, 8, new byte[] { 100, 128, 128, 200 }, new[] { 0xC83164, 0xE44D80 })]
        [InlineData("YUV422_UYVY", 2, 1, 8, new byte[] { 128, 100, 200, 128 }, new[] { 0xC83164, 0xE44D80 })]
        [InlineData("YUV420", 2, 2, 8, new byte[] { 100, 100, 128, 128, 128, 200 }, new[] { 0xC83164, 0xC83164, 0xE44D80, 0xE44D80 })]
        [InlineData("RGB888_RGB", 1, 1, 8, new byte[] { 10, 20, 30 }, new[] { 0x0A141E })]
        [InlineData("RGB888_BGR", 1, 1, 8, new byte[] { 10, 20, 30 }, new[] { 0x1E140A })]
        [InlineData("RGB565_RGB_HL", 1, 1, 8, new byte[] { 0xAD, 0x4A }, new[] { 0xA8A850 })]
        [InlineData("RGB565_RGB_LH", 1, 1, 8, new byte[] { 0x4A, 0xAD }, new[] { 0xA8A850 })]
        [InlineData("RGB555", 1, 1, 8, new byte[] { 0x45, 0x55 }, new[] { 0xA85028 })]
        [InlineData("RGB444", 1, 1, 8, new byte[] { 0x53, 0x0A }, new[] { 0xA05030 })]
        [InlineData("BAYER_RGGB", 2, 2, 8, new byte[] { 200, 100, 50, 10 }, new[] { 0xC84B0A, 0xC84B0A, 0xC84B0A, 0xC84B0A })]
        [InlineData("BAYER_GRBG", 2, 2, 10, new byte[] { 0x90, 0x01, 0x20, 0x03, 0x28, 0x00, 0xC8, 0x00 }, new[] { 0xC84B0A, 0xC84B0A, 0xC84B0A, 0xC84B0A })]
        [InlineData("AITBAYER_BGGR", 2, 2, 8, new byte[] { 10, 100, 50, 200, 0xFF }, new[] { 0xC84B0A, 0xC84B0A, 0xC84B0A, 0xC84B0A })]
        public void Raw_types_decode_and_save_as_bmp(string type, int width, int height, int bitwidth, byte[] data, int[] rgb)
        {
            // The raw file holds just the case's bytes, with no header; the AIT case has one byte
            // more than its four samples.
            string raw = Path.Combine(Ui.NewFolder(), "img.raw");
            File.WriteAllBytes(raw, data);
            using (var form = Ui.Open("tabPage_showimg"))
            {
                Ui.Set(form, "textBox_showimg_imgfile", raw);
                // The raw type is chosen by setting the combo box text to the same name the case
                // uses.
                Ui.Set(form, "comboBox_showimg_raw_type", type);
                Ui.Set(form, "textBox_showimg_raw_width", width.ToString());
                Ui.Set(form, "textBox_showimg_raw_height", height.ToString());
                Ui.Set(form, "textBox_showimg_raw_bitwidth", bitwidth.ToString());
                // With save checked, the decoded image is also written as a .bmp named after the
                // raw file, and it is read back below.
                Ui.Check(form, "checkBox_showimg_save", true);
                Ui.Click(form, "button_showimg_show");

                using (Bitmap saved = new Bitmap(raw + ".bmp"))
                {
                    for (int i = 0; i < rgb.Length; i++)
                        Assert.Equal(rgb[i], saved.GetPixel(i % width, i / width).ToArgb() & 0xFFFFFF);
                }
                Assert.Equal(new Size(width, height), Picture(form).Image.Size);
            }
        }

        [Fact]
        public void Show_errors_leave_nothing_shown()
        {
            string raw = Path.Combine(Ui.NewFolder(), "img.raw");
            // Five bytes is one short of the six that RGB888_RGB needs for 2 x 1 pixels at three
            // bytes each.
            File.WriteAllBytes(raw, new byte[5]);
            using (var form = Ui.Open("tabPage_showimg"))
            {
                // With no file chosen, the click only logs an error. Next, with a file set but the
                // combo box still on its prompt text, the raw type is refused.
                Ui.Click(form, "button_showimg_show");
                Assert.EndsWith("Error: The image file has not been selected yet.", Ui.Output(form));

                Ui.Set(form, "textBox_showimg_imgfile", raw);
                Ui.Click(form, "button_showimg_show");
                Assert.EndsWith("Error: Unknown raw type [Select Raw Type...]. Select one.", Ui.Output(form));

                Ui.Set(form, "comboBox_showimg_raw_type", "RGB888_RGB");
                Ui.Set(form, "textBox_showimg_raw_width", "2");
                Ui.Set(form, "textBox_showimg_raw_height", "1");
                Ui.Click(form, "button_showimg_show");
                Assert.EndsWith("is too short for RGB888_RGB 2 x 1. (5 < 6 bytes)", Ui.Output(form));
                // None of the three refusals leaves an image in the picture box.
                Assert.Null(Picture(form).Image);
            }
        }

        [Fact]
        public void Zoom_fit_and_pixel_info()
        {
            string png = Png(4, 3);
            using (var form = Ui.Open("tabPage_showimg"))
            {
                Ui.Set(form, "textBox_showimg_imgfile", png);
                Ui.Click(form, "button_showimg_show");
                var rate = Ui.Find<ComboBox>(form, "comboBox_showimg_zoomrate");

                // One zoom-in step goes from 100% to 125%, and the 4 x 3 image becomes 5 x 3
                // because 3 x 1.25 = 3.75 drops to 3.
                Ui.Click(form, "button_showimg_zoomin");
                Assert.Equal("125%", rate.Text);
                Assert.Equal(new Size(5, 3), Picture(form).Image.Size);

                // A wheel delta of 120, one notch, moves one step further to 150%.
                Ui.Raise(Picture(form), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal("150%", rate.Text);
                // From the last entry, 1000%, another zoom-in stays at 1000%.
                rate.SelectedIndex = rate.Items.Count - 1;
                Ui.Click(form, "button_showimg_zoomin");
                Assert.Equal("1000%", rate.Text);

                Ui.Find<RadioButton>(form, "radioButton_showimg_mode_center").Checked = true;
                Size panel = Ui.Find<Panel>(form, "panel_showimg_img").ClientSize;
                // At 1000% the image is 40 x 30, and center mode places it in the middle of the
                // panel's client area.
                Assert.Equal(new Point((panel.Width - 40) / 2, (panel.Height - 30) / 2), Picture(form).Location);

                Ui.Find<RadioButton>(form, "radioButton_showimg_mode_zoom").Checked = true;
                Size fit = Picture(form).Image.Size;
                // Zoom mode scales the image to fit inside the panel, with one side touching the
                // panel edge.
                Assert.True(fit.Width <= panel.Width && fit.Height <= panel.Height);
                Assert.True(fit.Width == panel.Width || fit.Height == panel.Height);

                Ui.Find<RadioButton>(form, "radioButton_showimg_mode_normal").Checked = true;
                rate.SelectedIndex = rate.FindStringExact("200%");
                Assert.Equal(new Size(8, 6), Picture(form).Image.Size);
                // At 200% the image is 8 x 6, so the mouse at (7, 5) halves to image pixel (3, 2),
                // whose color the info box reports.
                Ui.Raise(Picture(form), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 7, 5, 0));
                string info = Ui.Find<RichTextBox>(form, "richTextBox_showimg_info").Text;
                Assert.Contains("(3, 2)", info);
                Assert.Contains("R: 30  G: 20  B: 99", info);

                Ui.Raise(Picture(form), "OnMouseLeave", System.EventArgs.Empty);
                // Moving the mouse off the picture clears the readout.
                Assert.Equal("", Ui.Find<RichTextBox>(form, "richTextBox_showimg_info").Text);
            }
        }
    }
}
