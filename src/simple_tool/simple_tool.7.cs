/*
 * Loads an image chosen in a dialog, dropped on the path box or typed there, turns it into a
 * Bitmap, and shows it in a scrolling panel with zoom steps, a centred mode, a fit-to-panel mode
 * and a pixel readout under the pointer. Ordinary image files are loaded through GDI+ and copied.
 * Raw files are decoded by decode_raw_image with the width, height, bitwidth and type from the raw
 * panel, and can be saved beside the raw file as .bmp. The decoded image is kept in
 * pictureBox_showimg_img_orig_bmp, and each successful load disposes the one before it. show_image
 * builds the scaled copy that is displayed whenever the image, zoom rate or mode changes, and the
 * mouse handler maps pointer positions back to the original.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace simple_tool
{
    public partial class simple_tool : Form
    {
        #region Show Images
        private void button_showimg_selimg_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select an Image";
            // img_bmp_ext and img_raw_ext go into the filter as they stand, so they must be
            // semicolon-separated patterns of the form *.ext, the same form that is_raw_image_file
            // splits.
            fileDialog.Filter = "Image Files (" + img_bmp_ext + ")|" + img_bmp_ext + "|Raw Files (" + img_raw_ext + ")|" + img_raw_ext + "|All Files (*.*)|*.*";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                select_showimg_file(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Only records the path and shows or hides the raw panel; nothing is read until
        /// button_showimg_show_Click runs.
        /// </summary>
        private void select_showimg_file(string filename)
        {
            Set_Text_output("--------------------");
            Set_Text_output("Select an image [" + filename + "]");
            textBox_showimg_imgfile.Text = filename;
            // Width, height, bitwidth and raw type only apply to raw files.
            panel_showimg_raw.Visible = is_raw_image_file(filename);
        }

        private bool is_raw_image_file(string filename)
        {
            // Matches by extension alone, lower-cased: for a.RAW it looks for "*.raw" among the
            // parts of img_raw_ext, so those parts must be lower case to match.
            return img_raw_ext.Split(';').Contains("*" + Path.GetExtension(filename).ToLower());
        }

        private void textBox_showimg_imgfile_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; for any other data the effect is None and no drop
            // follows.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void textBox_showimg_imgfile_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is used. Unlike the dialog, a drop shows the file at
            // once, with the raw panel's current values if the file is raw.
            if (files != null && files.Length > 0)
            {
                select_showimg_file(files[0]);
                button_showimg_show_Click(sender, e);
            }
        }

        /// <summary>
        /// The path is read from the text box, so a path typed by hand is shown as well.
        /// </summary>
        private void button_showimg_show_Click(object sender, EventArgs e)
        {
            string filename = textBox_showimg_imgfile.Text;
            // An empty path and a missing file each write one error line and leave the shown image
            // unchanged.
            if (filename == "")
            {
                Set_Text_output("Error: The image file has not been selected yet.");
                return;
            }
            if (File.Exists(filename) == false)
            {
                Set_Text_output("Error: The image file [" + filename + "] does not exist.");
                return;
            }

            // Decoding, saving and display share one try, so any failure, such as an unreadable
            // file, a zero raw size or a zoom rate that int.Parse rejects in show_image, is logged
            // with its stack trace instead of ending the program.
            try
            {
                Bitmap bmp;
                if (is_raw_image_file(filename))
                {
                    bmp = decode_raw_image(filename);
                    // On null, decode_raw_image has already written the reason, so nothing more is
                    // logged and the previous image stays.
                    if (bmp == null)
                    {
                        return;
                    }
                    if (checkBox_showimg_save.Checked)
                    {
                        // The .bmp is named after the whole raw file name, so a.raw gives
                        // a.raw.bmp in the same folder.
                        bmp.Save(filename + ".bmp", ImageFormat.Bmp);
                        Set_Text_output("Save the decoded image to [" + filename + ".bmp]");
                    }
                }
                else
                {
                    // A copy is kept, so the file is not locked while it is shown.
                    using (Bitmap file_bmp = new Bitmap(filename))
                    {
                        bmp = new Bitmap(file_bmp);
                    }
                }

                // The old original is disposed only after the new one exists, so a failure while
                // loading keeps the old image on screen.
                if (pictureBox_showimg_img_orig_bmp != null)
                {
                    pictureBox_showimg_img_orig_bmp.Dispose();
                }
                pictureBox_showimg_img_orig_bmp = bmp;
                Set_Text_output("Show the image [" + filename + "] (" + bmp.Width + " x " + bmp.Height + ")");
                show_image();
            }
            catch (Exception ex)
            {
                Set_Text_output("Error: Show the image [" + filename + "] fail.");
                Set_Text_output(ex.ToString());
            }
        }

        /// <summary>
        /// Decodes a raw file with the width, height, bitwidth and raw type of the raw panel.
        /// Every channel ends as 8 bits. Returns null, after an error line, when the type is
        /// unknown or the file is too short.
        /// </summary>
        private Bitmap decode_raw_image(string filename)
        {
            int width = Get_Value_From_String(textBox_showimg_raw_width.Text);
            int height = Get_Value_From_String(textBox_showimg_raw_height.Text);
            int bitwidth = Get_Value_From_String(textBox_showimg_raw_bitwidth.Text);
            string raw_type = comboBox_showimg_raw_type.Text;
            int pixels = width * height;
            // YUV420 chroma planes hold one sample per 2x2 block, rounded up: a 5 x 3 image has
            // chroma_width (5 + 1) / 2 = 3 and chroma_size 3 * ((3 + 1) / 2) = 6.
            int chroma_width = (width + 1) / 2;
            int chroma_size = chroma_width * ((height + 1) / 2);

            int needed;
            // needed is the least file size the type needs; extra bytes are ignored. For 4 x 2
            // pixels: YUV444 24, YUYV 4 * 4 = 16, YUV420 8 + 2 * 2 = 12, RGB565 16, BAYER at 10
            // bits 16, AITBAYER (8 + 3) / 4 * 5 = 10.
            switch (raw_type)
            {
                case "YUV444":
                case "RGB888_RGB":
                case "RGB888_BGR":
                    needed = pixels * 3;
                    break;
                case "YUV422_YUYV":
                case "YUV422_UYVY":
                    needed = (pixels + 1) / 2 * 4;
                    break;
                case "YUV420":
                    needed = pixels + chroma_size * 2;
                    break;
                case "RGB565_RGB_HL":
                case "RGB565_RGB_LH":
                case "RGB555":
                case "RGB444":
                    needed = pixels * 2;
                    break;
                case "BAYER_RGGB":
                case "BAYER_GRBG":
                case "BAYER_GBRG":
                case "BAYER_BGGR":
                    needed = pixels * ((bitwidth > 8) ? 2 : 1);
                    break;
                case "AITBAYER_RGGB":
                case "AITBAYER_GRBG":
                case "AITBAYER_GBRG":
                case "AITBAYER_BGGR":
                    needed = (pixels + 3) / 4 * 5;
                    break;
                // The type is the combo box text, so a typed name that matches no case, or an
                // empty one, stops here before the file is read.
                default:
                    Set_Text_output("Error: Unknown raw type [" + raw_type + "]. Select one.");
                    return null;
            }

            byte[] raw = File.ReadAllBytes(filename);
            if (raw.Length < needed)
            {
                Set_Text_output("Error: The raw file [" + filename + "] is too short for " + raw_type + " " + width + " x " + height + ". (" + raw.Length + " < " + needed + " bytes)");
                return null;
            }
            Set_Text_output("Decode the raw file as " + raw_type + " " + width + " x " + height + " (" + bitwidth + " bits)");

            // The four letters of a bayer pattern are the colours of a 2x2 cell: top-left,
            // top-right, bottom-left, bottom-right.
            string pattern = raw_type.Substring(raw_type.IndexOf('_') + 1);
            // Pixels are built as ARGB ints in row order, index y * width + x, then copied into
            // the bitmap one row at a time.
            int[] argb = new int[pixels];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = y * width + x;
                    Color c;
                    switch (raw_type)
                    {
                        case "YUV444":
                            c = yuv2rgb(raw[i * 3], raw[i * 3 + 1], raw[i * 3 + 2]);
                            break;
                        case "YUV422_YUYV":
                            // YUYV packs 2 pixels into 4 bytes Y0 U Y1 V that share U and V: pixel
                            // 5 is in group 2 (bytes 8 to 11) and takes Y from 8 + 1 * 2 = 10, U
                            // from 9 and V from 11.
                            c = yuv2rgb(raw[i / 2 * 4 + (i % 2) * 2], raw[i / 2 * 4 + 1], raw[i / 2 * 4 + 3]);
                            break;
                        case "YUV422_UYVY":
                            // UYVY orders each group U Y0 V Y1, so Y sits at offsets 1 and 3, U at
                            // 0 and V at 2.
                            c = yuv2rgb(raw[i / 2 * 4 + (i % 2) * 2 + 1], raw[i / 2 * 4], raw[i / 2 * 4 + 2]);
                            break;
                        case "YUV420":
                            // YUV420 is planar: all Y first, then the U plane, then the V plane.
                            // Pixel (3, 1) of a 5-wide image uses chroma index 0 * 3 + 1 = 1 in
                            // both chroma planes.
                            int chroma = (y / 2) * chroma_width + x / 2;
                            c = yuv2rgb(raw[i], raw[pixels + chroma], raw[pixels + chroma_size + chroma]);
                            break;
                        case "RGB888_RGB":
                            // RGB888_RGB stores red first and RGB888_BGR stores blue first; both
                            // use 3 bytes per pixel.
                            c = Color.FromArgb(raw[i * 3], raw[i * 3 + 1], raw[i * 3 + 2]);
                            break;
                        case "RGB888_BGR":
                            c = Color.FromArgb(raw[i * 3 + 2], raw[i * 3 + 1], raw[i * 3]);
                            break;
                        case "RGB565_RGB_HL":
                        case "RGB565_RGB_LH":
                            // HL reads the first byte as the high byte, LH as the low byte. The
                            // fields are 5-6-5 bits red, green, blue from the top, shifted left to
                            // 8 bits: 0xF800 gives red 31 << 3 = 248, green 0, blue 0, so full
                            // scale is 248, not 255.
                            int v565 = (raw_type == "RGB565_RGB_HL") ? ((raw[i * 2] << 8) | raw[i * 2 + 1]) : (raw[i * 2] | (raw[i * 2 + 1] << 8));
                            c = Color.FromArgb(((v565 >> 11) & 0x1F) << 3, ((v565 >> 5) & 0x3F) << 2, (v565 & 0x1F) << 3);
                            break;
                        case "RGB555":
                            // Little-endian, red in bits 14 to 10; the top bit is not read.
                            int v555 = raw[i * 2] | (raw[i * 2 + 1] << 8);
                            c = Color.FromArgb(((v555 >> 10) & 0x1F) << 3, ((v555 >> 5) & 0x1F) << 3, (v555 & 0x1F) << 3);
                            break;
                        case "RGB444":
                            // Little-endian, red in bits 11 to 8; the top 4 bits are not read, and
                            // each field times 16 reaches at most 240.
                            int v444 = raw[i * 2] | (raw[i * 2 + 1] << 8);
                            c = Color.FromArgb(((v444 >> 8) & 0xF) << 4, ((v444 >> 4) & 0xF) << 4, (v444 & 0xF) << 4);
                            break;
                        default:
                            // Every pixel of a cell gets the cell's R, the mean of its two G, and
                            // its B. A cell cut by an odd width or height repeats its last row or
                            // column.
                            int[] cell = new int[4];
                            // k walks the cell 0 top-left, 1 top-right, 2 bottom-left, 3
                            // bottom-right, matching the pattern letters; x & ~1 rounds down to
                            // the cell's even column. For the last column of a 5-wide image, x = 4
                            // gives sx = 4 for k = 0 and min(5, 4) = 4 for k = 1.
                            for (int k = 0; k < 4; k++)
                            {
                                int sx = Math.Min((x & ~1) + (k & 1), width - 1);
                                int sy = Math.Min((y & ~1) + (k >> 1), height - 1);
                                cell[k] = bayer_sample(raw, sy * width + sx, raw_type.StartsWith("AIT"), bitwidth);
                            }
                            // In BGGR the R is letter 3 and the Gs are letters 1 and 2, so red
                            // comes from cell[3] and green is the mean of cell[1] and cell[2].
                            c = Color.FromArgb(cell[pattern.IndexOf('R')], (cell[pattern.IndexOf('G')] + cell[pattern.LastIndexOf('G')]) / 2, cell[pattern.IndexOf('B')]);
                            break;
                    }
                    argb[i] = c.ToArgb();
                }
            }

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData bmp_data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            // Each row goes to Scan0 plus its own Stride offset, because the bitmap lays out its
            // rows by Stride, not by width.
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(argb, y * width, bmp_data.Scan0 + y * bmp_data.Stride, width);
            }
            bmp.UnlockBits(bmp_data);
            return bmp;
        }

        /// <summary>
        /// One bayer sample as 8 bits. BAYER: 1 byte when the bitwidth is 8 or less, else 2 bytes
        /// little-endian shifted right by (bitwidth - 8). AITBAYER: packed 10 bits, every 4 pixels
        /// in 5 bytes, the first four bytes holding the high 8 bits of pixels 0 to 3 and the fifth
        /// their low 2 bits; the high 8 bits are the 8-bit sample.
        /// </summary>
        private int bayer_sample(byte[] raw, int i, bool packed, int bitwidth)
        {
            if (packed)
            {
                // Pixel i's high byte is byte i % 4 of group i / 4: pixel 6 reads byte 1 * 5 + 2 =
                // 7. The fifth byte of each group is never read.
                return raw[i / 4 * 5 + i % 4];
            }
            if (bitwidth <= 8)
            {
                // A sample of 8 bits or fewer is used as it is, so a 6-bit sample stays in 0 to 63
                // and is not scaled up.
                return raw[i];
            }
            // At 10 bits, 0x03FF >> 2 = 255. Values above the bitwidth's range are capped: 0x0400
            // >> 2 = 256 gives 255.
            return Math.Min(255, (raw[i * 2] | (raw[i * 2 + 1] << 8)) >> (bitwidth - 8));
        }

        private int get_showimg_zoomrate()
        {
            // A rate text such as "150%" gives 150. Text that is not a whole number makes
            // int.Parse throw.
            return int.Parse(comboBox_showimg_zoomrate.Text.TrimEnd('%'));
        }

        /// <summary>
        /// Shows the original image in the panel: scaled by the zoom rate at the top-left
        /// (Normal) or centred where it is smaller than the panel (Center), or scaled to fit the
        /// panel with its aspect kept (Fit Window). Scaling is nearest-neighbour, so pixels stay
        /// sharp.
        /// </summary>
        private void show_image()
        {
            Bitmap orig = pictureBox_showimg_img_orig_bmp;
            if (orig == null)
            {
                return;
            }

            // The zoom text is parsed even in Fit Window mode, where the parsed rate is then
            // replaced.
            double rate = get_showimg_zoomrate() / 100.0;
            if (radioButton_showimg_mode_zoom.Checked)
            {
                // Takes the smaller of the two panel-to-image ratios so that the whole image fits:
                // 800 x 600 in a 400 x 400 panel gives min(0.5, 0.667) = 0.5, shown as 400 x 300.
                rate = Math.Min((double)panel_showimg_img.ClientSize.Width / orig.Width, (double)panel_showimg_img.ClientSize.Height / orig.Height);
            }
            // The size is truncated and kept at 1 or more, because a Bitmap needs a positive size.
            int width = Math.Max(1, (int)(orig.Width * rate));
            int height = Math.Max(1, (int)(orig.Height * rate));

            Bitmap shown = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(shown))
            {
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                // A half-pixel offset aligns nearest-neighbour sampling to pixel centres, so
                // enlarged blocks are not shifted by half a pixel.
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(orig, 0, 0, width, height);
            }

            // The old shown image is disposed only after the box holds the new one, so the box is
            // never left with a disposed image. The scroll position is reset first, so the new
            // image starts at the top-left.
            Image old = pictureBox_showimg_img.Image;
            panel_showimg_img.AutoScrollPosition = new Point(0, 0);
            pictureBox_showimg_img.Image = shown;
            if (old != null)
            {
                old.Dispose();
            }

            Point location = new Point(0, 0);
            if (radioButton_showimg_mode_center.Checked)
            {
                // In Center mode an image larger than the panel is placed at 0, not at a negative
                // offset, so it can still be scrolled from its top-left edge. Normal and Fit
                // Window always place it at the top-left.
                location.X = Math.Max(0, (panel_showimg_img.ClientSize.Width - width) / 2);
                location.Y = Math.Max(0, (panel_showimg_img.ClientSize.Height - height) / 2);
            }
            pictureBox_showimg_img.Location = location;
        }

        /// <summary>
        /// CheckedChanged fires both for the radio button that clears and for the one that is set,
        /// so one mode change calls show_image twice.
        /// </summary>
        private void radioButton_showimg_mode_normal_CheckedChanged(object sender, EventArgs e)
        {
            show_image();
        }

        private void radioButton_showimg_mode_center_CheckedChanged(object sender, EventArgs e)
        {
            show_image();
        }

        private void radioButton_showimg_mode_zoom_CheckedChanged(object sender, EventArgs e)
        {
            show_image();
        }

        /// <summary>
        /// The zoom buttons and the mouse wheel only change the selected index, and the redraw
        /// happens here.
        /// </summary>
        private void comboBox_showimg_zoomrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            show_image();
        }

        private void button_showimg_zoomin_Click(object sender, EventArgs e)
        {
            // Zooming in moves to the next item and stops at the last one. It enlarges the image
            // only if the items are ordered by rising rate.
            if (comboBox_showimg_zoomrate.SelectedIndex < comboBox_showimg_zoomrate.Items.Count - 1)
            {
                comboBox_showimg_zoomrate.SelectedIndex++;
            }
        }

        private void button_showimg_zoomout_Click(object sender, EventArgs e)
        {
            if (comboBox_showimg_zoomrate.SelectedIndex > 0)
            {
                comboBox_showimg_zoomrate.SelectedIndex--;
            }
        }

        private void pictureBox_showimg_img_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves one step whatever the size of its delta, and a delta of 0
            // does nothing.
            if (e.Delta > 0)
            {
                button_showimg_zoomin_Click(sender, e);
            }
            else if (e.Delta < 0)
            {
                button_showimg_zoomout_Click(sender, e);
            }
        }

        /// <summary>
        /// Names the original image's pixel under the pointer and its colour; the shown image is
        /// the original scaled, so the position is scaled back.
        /// </summary>
        private void pictureBox_showimg_img_MouseMove(object sender, MouseEventArgs e)
        {
            Bitmap orig = pictureBox_showimg_img_orig_bmp;
            Image shown = pictureBox_showimg_img.Image;
            if (orig == null || shown == null)
            {
                return;
            }
            // The pointer is scaled back by original size over shown size and clamped into the
            // image: with a 100-wide original shown 250 wide, e.X = 125 gives 125 * 100 / 250 =
            // 50.
            int x = Math.Min(orig.Width - 1, Math.Max(0, e.X * orig.Width / shown.Width));
            int y = Math.Min(orig.Height - 1, Math.Max(0, e.Y * orig.Height / shown.Height));
            // The colour is read from the original, so it is the decoded value, not a scaled one.
            Color c = orig.GetPixel(x, y);
            richTextBox_showimg_info.Text = String.Format("Size  : {0} x {1}\nPixel : ({2}, {3})\nR: {4}  G: {5}  B: {6}", orig.Width, orig.Height, x, y, c.R, c.G, c.B);
        }

        private void pictureBox_showimg_img_MouseLeave(object sender, EventArgs e)
        {
            richTextBox_showimg_info.Text = "";
        }

        /// <summary>
        /// Moving over the panel's empty area around the picture clears the readout, as leaving the
        /// picture does.
        /// </summary>
        private void panel_showimg_img_MouseMove(object sender, MouseEventArgs e)
        {
            richTextBox_showimg_info.Text = "";
        }
        #endregion
    }
}
