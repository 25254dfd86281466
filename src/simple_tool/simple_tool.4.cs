/*
 * Turns spreadsheet tables, raw camera files and compressed calibration binaries into binary and
 * text files, and assembles values out of register dumps, all as handlers and helpers of the main
 * form. GenerateISPBinaryPerSheet walks the rows of one named sheet, appends each table's header
 * and values to a shared byte list, and patches 4-byte index placeholders with table offsets once
 * the whole sheet is read. run_dcraw runs dcraw on the selected raw file and rewrites the
 * resulting PGM as little-endian 16-bit samples scaled to a chosen bit width. run_parse_calibin
 * decompresses a QuickLZ file and can dump it as hex text, optionally split by a fixed offset
 * table. The file-selection handlers fill the text boxes that the run_ methods read later, and
 * check boxes and radio buttons are read while an operation runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;

using QuickLZSharp;
using MSExcelOperation;

namespace simple_tool
{
    public partial class simple_tool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when it finishes, including when no sheet has the given name, and 1 when any
        /// exception is thrown. Every byte goes onto the caller's bin list, so offsets recorded
        /// here count from the start of that list, not from the start of this sheet; tag receives
        /// readable lines describing each index and table.
        /// </summary>
        private int GenerateISPBinaryPerSheet(MSExcel msexcel, string sheetname, List<string> tag, List<byte> bin, string filename)
        {
            int value;
            int retval = 0;

            // Holds the row being parsed, so an error message can name the row where parsing
            // stopped.
            int line_count = 0;

            try
            {
                // Sheets are numbered from 1; only the first sheet whose name matches is
                // processed, because of the break at the end of the matching branch.
                for (int sheet_count = 1; sheet_count <= msexcel.Sheets_GetSheetCount(); sheet_count++)
                {
                    string sheet_name2nd = msexcel.Sheets_GetSheetName(sheet_count);

                    if (sheet_name2nd == sheetname)
                    {
                        Set_Text_output("Generate ISP settings from the sheet - [" + sheetname + "]");
                        Set_Text_genbin_info("-------------------------------------------------------");
                        Set_Text_genbin_info("Parsing ISP settings from the sheet [" + sheetname + "]");

                        // Rows and columns of this array are walked from 1 up to their upper
                        // bounds, as the loops below show.
                        object[,] sheet_value = msexcel.Sheets_GetSheetValues(sheet_count);
                        int sheet_value_line_count = sheet_value.GetUpperBound(0);
                        int sheet_value_column_count = sheet_value.GetUpperBound(1);

                        Set_Text_genbin_info("Value array size: (" + sheet_value_line_count + ", " + sheet_value_column_count + ")");

                        // Maps the position of each 4-byte index placeholder in bin to the table
                        // name it must point at; the placeholders are filled only after the whole
                        // sheet is read, so an index may name a table that appears further down.
                        Dictionary<int, string> BinByteDataAssembles = new Dictionary<int, string>();
                        // Maps each table name to the bin position where its header starts; a name
                        // that repeats keeps the later position.
                        Dictionary<string, int> TableNamesWiseOffsets = new Dictionary<string, int>();

                        for (int i = 1; i <= sheet_value_line_count; i++)
                        {
                            // Example: row 25 of 200 sets the bar to 12; the integer division
                            // keeps the value within 0 to 100.
                            progressBar_genbin_progress.Value = i * 100 / sheet_value_line_count;

                            line_count = i;

                            // The first column decides what a row is; an empty cell reads as "",
                            // which matches neither keyword and is skipped.
                            String data = (sheet_value[i, 1] != null) ? sheet_value[i, 1].ToString().Trim() : "";

                            if (data.StartsWith("Index"))
                            {
                                tag.Add(data);

                                // set to zero
                                // this index should be reset later
                                AppendValueToBin(bin, 0x00, 4);

                                // Skips the five letters of "Index" and one more character, so
                                // "Index gamma" records "gamma"; text shorter than six characters
                                // throws and ends the sheet through the catch below.
                                BinByteDataAssembles[bin.Count - 4] = data.Substring(6).Trim();

                                Set_Text_genbin_info("Index[" + data.Substring(6) + "]");
                            }
                            else if (data.StartsWith("Table"))
                            {
                                // Same slicing as for Index: "Table gamma" gives "gamma".
                                String tablename = data.Substring(6).Trim();
                                // The offset is taken before the header is appended, so an index
                                // patched with it points at the table's first header byte.
                                TableNamesWiseOffsets[tablename] = (int)bin.Count;

                                // Columns 2, 3, 4 and 6 hold column count, row count, width and
                                // type; an empty cell gives 0 or "", and text that is not an
                                // integer makes int.Parse throw.
                                int column = (sheet_value[i, 2] != null) ? int.Parse(sheet_value[i, 2].ToString().Trim()) : 0;
                                int row = (sheet_value[i, 3] != null) ? int.Parse(sheet_value[i, 3].ToString().Trim()) : 0;
                                int width = (sheet_value[i, 4] != null) ? int.Parse(sheet_value[i, 4].ToString().Trim()) : 0;
                                String type = (sheet_value[i, 6] != null) ? sheet_value[i, 6].ToString().Trim() : "";

                                Set_Text_genbin_info("Table[" + tablename + ", " + type + "] : (" + column + ", " + row + ", " + width + ")");
                                tag.Add(data + ", " + column + ", " + row + ", " + width + ", " + type);

                                // Only the first character of the type chooses the layout; an
                                // empty type gives '\0' and falls to the default warning, which
                                // writes no header and no values.
                                switch (type.FirstOrDefault())
                                {
                                    // Each known type starts with the same 6-byte header: column
                                    // (2 bytes), row (2 bytes), width (1 byte) and the type letter
                                    // as one byte.
                                    case 'A':
                                        AppendValueToBin(bin, column, 2);
                                        AppendValueToBin(bin, row, 2);
                                        AppendValueToBin(bin, width, 1);
                                        AppendValueToBin(bin, Convert.ToByte(type[0]), 1);

                                        // Type A reads a first line of column - 1 values as 4-byte
                                        // items, starting at sheet column 2; with column 4 the
                                        // loop runs j = 2, 3, 4 and writes three values.
                                        i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                        for (int j = 2; j < (column + 2 - 1); j++)
                                        {
                                            // A null cell makes ToString throw here, which ends
                                            // this sheet through the catch.
                                            value = Get_Value_From_String(sheet_value[i, j].ToString());
                                            AppendValueToBin(bin, value, 4);
                                        }

                                        // Each of the row lines then gives a placeholder for the
                                        // index in its first cell, followed by column values of 2
                                        // bytes each taken from sheet columns 2 to column + 1.
                                        for (int j = 0; j < row; j++)
                                        {
                                            i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                            String index_str = (sheet_value[i, 1] != null) ? sheet_value[i, 1].ToString().Trim() : "";

                                            AppendValueToBin(bin, 0x00, 4);
                                            // The index text on a data line is sliced like an
                                            // "Index" row, so it must start with six characters
                                            // before the name.
                                            BinByteDataAssembles[bin.Count - 4] = index_str.Substring(6).Trim();

                                            tag.Add(index_str);

                                            for (int k = 2; k < column + 2; k++)
                                            {
                                                value = Get_Value_From_String(sheet_value[i, k].ToString());
                                                AppendValueToBin(bin, value, 2);
                                            }
                                        }

                                        break;
                                    // Type B uses column + 2 lines per row; only the first line of
                                    // each group adds an index placeholder and a tag, and every
                                    // line adds column 2-byte values.
                                    case 'B':
                                        AppendValueToBin(bin, column, 2);
                                        AppendValueToBin(bin, row, 2);
                                        AppendValueToBin(bin, width, 1);
                                        AppendValueToBin(bin, Convert.ToByte(type[0]), 1);

                                        for (int j = 0; j < row; j++)
                                        {
                                            for (int k = 0; k < column + 2; k++)
                                            {
                                                i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                                if (k == 0)
                                                {
                                                    String index_str = (sheet_value[i, 1] != null) ? sheet_value[i, 1].ToString().Trim() : "";

                                                    AppendValueToBin(bin, 0x00, 4);
                                                    BinByteDataAssembles[bin.Count - 4] = index_str.Substring(6).Trim();

                                                    tag.Add(index_str);
                                                }

                                                for (int l = 2; l < column + 2; l++)
                                                {
                                                    value = Get_Value_From_String(sheet_value[i, l].ToString());
                                                    AppendValueToBin(bin, value, 2);
                                                }
                                            }
                                        }

                                        break;
                                    // Type M writes one line of column 2-byte values, one line of
                                    // column 1-byte values, then row lines of column values of
                                    // width bytes each.
                                    case 'M':
                                        AppendValueToBin(bin, column, 2);
                                        AppendValueToBin(bin, row, 2);
                                        AppendValueToBin(bin, width, 1);
                                        AppendValueToBin(bin, Convert.ToByte(type[0]), 1);

                                        i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                        for (int j = 2; j < column + 2; j++)
                                        {
                                            value = Get_Value_From_String(sheet_value[i, j].ToString());
                                            AppendValueToBin(bin, value, 2);
                                        }

                                        i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                        for (int j = 2; j < column + 2; j++)
                                        {
                                            value = Get_Value_From_String(sheet_value[i, j].ToString());
                                            AppendValueToBin(bin, value, 1);
                                        }

                                        for (int j = 0; j < row; j++)
                                        {
                                            i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                            for (int k = 2; k < column + 2; k++)
                                            {
                                                value = Get_Value_From_String(sheet_value[i, k].ToString());
                                                AppendValueToBin(bin, value, width);
                                            }
                                        }

                                        break;
                                    // Type S writes a single 2-byte value and a single 1-byte
                                    // value, each from sheet column 2 of its own line, before the
                                    // row groups.
                                    case 'S':
                                        AppendValueToBin(bin, column, 2);
                                        AppendValueToBin(bin, row, 2);
                                        AppendValueToBin(bin, width, 1);
                                        AppendValueToBin(bin, Convert.ToByte(type[0]), 1);

                                        i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                        value = Get_Value_From_String(sheet_value[i, 2].ToString());
                                        AppendValueToBin(bin, value, 2);

                                        i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                        value = Get_Value_From_String(sheet_value[i, 2].ToString());
                                        AppendValueToBin(bin, value, 1);

                                        for (int j = 0; j < row; j++)
                                        {
                                            i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);

                                            // Each group takes exactly column values; when the
                                            // line runs out of columns or reaches an empty cell,
                                            // reading moves to the next line at column 2. Example:
                                            // column 5 with three filled cells on one line and two
                                            // on the next writes 3 then 2 values.
                                            int remain = column;
                                            int l = 2;
                                            while (remain > 0)
                                            {
                                                if (l > sheet_value_column_count || sheet_value[i, l] == null)
                                                {
                                                    i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                                    l = 2;
                                                    continue;
                                                }

                                                value = Get_Value_From_String(sheet_value[i, l].ToString());
                                                AppendValueToBin(bin, value, width);
                                                remain--;
                                                l++;
                                            }
                                        }

                                        break;
                                    // Type N is the row-group part of type S without the two
                                    // leading values.
                                    case 'N':
                                        AppendValueToBin(bin, column, 2);
                                        AppendValueToBin(bin, row, 2);
                                        AppendValueToBin(bin, width, 1);
                                        AppendValueToBin(bin, Convert.ToByte(type[0]), 1);

                                        for (int j = 0; j < row; j++)
                                        {
                                            i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);

                                            int remain = column;
                                            int l = 2;
                                            while (remain > 0)
                                            {
                                                if (l > sheet_value_column_count || sheet_value[i, l] == null)
                                                {
                                                    i = GetNextNormalLine(i, sheet_value_line_count, sheet_value);
                                                    l = 2;
                                                    continue;
                                                }

                                                value = Get_Value_From_String(sheet_value[i, l].ToString());
                                                AppendValueToBin(bin, value, width);
                                                remain--;
                                                l++;
                                            }
                                        }

                                        break;
                                    default:
                                        Set_Text_genbin_info("Warning: Unknown table type.");
                                        break;
                                }
                            }
                        }

                        // Patches each placeholder with its table's offset, least significant byte
                        // first; offset 0x1234 becomes 0x34, 0x12, 0x00, 0x00. A name with no
                        // table keeps its four zero bytes and logs a warning.
                        foreach (var item in BinByteDataAssembles)
                        {
                            int offset = item.Key;

                            if (TableNamesWiseOffsets.ContainsKey(item.Value))
                            {
                                int op = TableNamesWiseOffsets[item.Value];

                                // re-assemble bytes
                                bin[offset] = (byte)(op & 0xFF);
                                op >>= 8;

                                bin[offset + 1] = (byte)(op & 0xFF);
                                op >>= 8;

                                bin[offset + 2] = (byte)(op & 0xFF);
                                op >>= 8;

                                bin[offset + 3] = (byte)(op & 0xFF);
                            }
                            else
                            {
                                Set_Text_genbin_info("Warning: There is no table named [" + item.Value + "].");
                            }
                        }

                        // Closes this sheet's data with a fixed 4-byte marker value.
                        AppendValueToBin(bin, 0x12345678, 4);

                        if (checkBox_genbin_geneach.Checked)
                        {
                            // With filename "out" and sheet "ISP" the file is "out.ISP.bin"; it
                            // holds the whole bin list so far, including bytes added before this
                            // call.
                            string binfile = string.Format("{0}.{1}.bin", filename, sheetname);
                            using (BinaryWriter writer = new BinaryWriter(File.Open(binfile, FileMode.Create)))
                            {
                                for (int j = 0; j < bin.Count; j++)
                                {
                                    writer.Write(bin[j]);
                                }

                                Set_Text_output("Save ISP settings from the sheet [" + sheetname + "] to [" + binfile + "] (" + bin.Count + " bytes)");
                            }
                        }

                        if (checkBox_genbin_gentagdata.Checked)
                        {
                            // Adds an end entry at the current length so the last real table also
                            // gets an end offset in the pairwise loop below; the loop stops one
                            // short of the count so this entry is only ever used as an end.
                            TableNamesWiseOffsets["###$$$end$$$###"] = bin.Count;

                            for (int j = 0; j < TableNamesWiseOffsets.Count - 1; j++)
                            {
                                string str = string.Empty;

                                // Rounds an offset up to an even number: 7 gives 8 and 8 stays 8.
                                int start = (TableNamesWiseOffsets.ElementAt(j).Value + 1) / 2 * 2;

                                int end = (TableNamesWiseOffsets.ElementAt(j + 1).Value + 1) / 2 * 2;

                                // Reads back the 6-byte header in the same least-significant-first
                                // order it was written.
                                int col = bin[start] + bin[start + 1] * 0x100;
                                int row = bin[start + 2] + bin[start + 3] * 0x100;
                                int w = bin[start + 4];
                                char op_type = Convert.ToChar(bin[start + 5]);

                                // Writes a summary line holding the table name, its offset and
                                // "[type:col:row:w]".
                                tag.Add("$$$" + TableNamesWiseOffsets.ElementAt(j).Key + "$$$" + TableNamesWiseOffsets.ElementAt(j).Value + "$$$ " + "[" + op_type + ":" + col + ":" + row + ":" + w + "] ");

                                // start is passed by reference, so each call continues where the
                                // previous one stopped; the first call covers the 6 header bytes
                                // one at a time.
                                GetValuesFromBinToString(bin, ref start, end, 1, 6, ref str);

                                if(op_type == 'A')
                                {
                                    // The size and count given in each of these calls follow the
                                    // layout the writer used for this table type.
                                    GetValuesFromBinToString(bin, ref start, end, 4, col - 1, ref str);

                                    // Type A rows are written as 2-byte values whatever the width.
                                    for (int k = 0; k < row; k++)
                                    {
                                        GetValuesFromBinToString(bin, ref start, end, 4, 1, ref str);
                                        GetValuesFromBinToString(bin, ref start, end, 2, col, ref str);
                                    }
                                }
                                else if (op_type == 'B')
                                {
                                    for (int k = 0; k < row; k++)
                                    {
                                        GetValuesFromBinToString(bin, ref start, end, 4, 1, ref str);
                                        GetValuesFromBinToString(bin, ref start, end, 2, col, ref str);
                                        GetValuesFromBinToString(bin, ref start, end, 2, col, ref str);

                                        for (int k2 = 0; k2 < col; k2++)
                                        {
                                            GetValuesFromBinToString(bin, ref start, end, w, col, ref str);
                                        }
                                    }
                                }
                                else if (op_type == 'S')
                                {
                                    GetValuesFromBinToString(bin, ref start, end, 2, 1, ref str);
                                    GetValuesFromBinToString(bin, ref start, end, 1, 1, ref str);

                                    for (int k = 0; k < row; k++)
                                    {
                                        GetValuesFromBinToString(bin, ref start, end, w, col, ref str);
                                    }
                                }
                                else if (op_type == 'M')
                                {
                                    GetValuesFromBinToString(bin, ref start, end, 2, col, ref str);
                                    GetValuesFromBinToString(bin, ref start, end, 1, col, ref str);

                                    for (int k = 0; k < row; k++)
                                    {
                                        GetValuesFromBinToString(bin, ref start, end, w, col, ref str);
                                    }
                                }
                                else if (op_type == 'N')
                                {
                                    for (int k = 0; k < row; k++)
                                    {
                                        GetValuesFromBinToString(bin, ref start, end, w, col, ref str);
                                    }
                                }

                                // The formatted values of one table go out as a single tag line.
                                tag.Add(str.Trim());
                            }
                        }

                        progressBar_genbin_progress.Value = 100;
                        Set_Text_output("Generate ISP settings from the sheet ... done!");
                        break;
                    }
                }

                retval = 0;
            }
            catch (Exception ex)
            {
                // line_count names the sheet row reached when the exception was thrown.
                Set_Text_output("Error: Generate ISP settings from the sheet [" + sheetname + "] fail. (" + line_count + ")");
                Set_Text_output(ex.ToString());
                retval = 1;
            }

            return retval;
        }

        /// <summary>
        /// Only stores the chosen path in the text box; run_dcraw reads it from there.
        /// </summary>
        private void button_dcraw_select_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Select a raw file";

            openFileDialog1.Filter = "Raw Files (*.*)|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select a raw file [" + openFileDialog1.FileName + "]");
                textBox_dcraw_filename.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Runs on the calling thread and reports everything through Set_Text_output and
        /// Set_Text_dcraw_output; failures are logged, not thrown.
        /// </summary>
        public void run_dcraw()
        {
            Set_Text_output("--------------------");
            Set_Text_output("Run dcraw ...");

            Process process = new Process();
            FileStream fsr = null;
            FileStream fsw = null;

            try
            {
                // A relative name resolves against the current working directory, both for
                // File.Exists and for starting the process.
                string dcraw_file = "dcraw.exe"; // relative path
                string raw_file = textBox_dcraw_filename.Text; // absolute path

                // absolute path
                string pgm_file = Path.ChangeExtension(textBox_dcraw_filename.Text, ".pgm");

                // absolute path
                string daltatro_bayer_raw_file = Path.ChangeExtension(textBox_dcraw_filename.Text, ".raw");

                if (File.Exists(dcraw_file) &&
                    File.Exists(raw_file))
                {
                    progressBar_dcraw_progress.Value = 0;

                    Set_Text_output("Run external process : " + dcraw_file);
                    Set_Text_dcraw_output("-[^]------------------------------------------------------");

                    // Redirecting standard output requires UseShellExecute to be false.
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.CreateNoWindow = true;

                    process.StartInfo.FileName = dcraw_file;
                    // dcraw's -v prints progress, -D writes the sensor data unscaled and -4 writes
                    // linear 16-bit output; the path is quoted so spaces survive.
                    process.StartInfo.Arguments = " -v -D -4 \"" + raw_file + "\"";

                    process.EnableRaisingEvents = true;

                    Set_Text_dcraw_output(process.StartInfo.FileName + process.StartInfo.Arguments);

                    process.Start();
                    // ReadToEnd blocks until dcraw closes its output, so the form does not respond
                    // while dcraw runs.
                    Set_Text_dcraw_output(process.StandardOutput.ReadToEnd());

                    Set_Text_dcraw_output("-[:]------------------------------------------------------");
                    Set_Text_output("Run external process ... done!");

                    progressBar_dcraw_progress.Value = 50;

                    // A missing .pgm, for example when dcraw cannot read the file, is reported and
                    // nothing is converted.
                    if (File.Exists(pgm_file))
                    {
                        Set_Text_output("Convert to standard DALTATRO bayer image ...");

                        fsr = File.Open(pgm_file, FileMode.Open, FileAccess.Read);
                        BinaryReader br = new BinaryReader(fsr);

                        fsw = File.Open(daltatro_bayer_raw_file, FileMode.Create, FileAccess.Write);
                        BinaryWriter bw = new BinaryWriter(fsw);

                        int org_size = Convert.ToInt32(fsr.Length);
                        int remain_size = org_size;

                        int buffer_size = 512; // must be multiple of 256.
                        // dcraw's header "P5\n<width> <height>\n<max>\n" ends at its third line feed,
                        // so its length follows the number of digits. Without three line feeds it
                        // comes out longer than the file.
                        int header_length = 0;
                        for (int line_feeds = 0; line_feeds < 3 && header_length <= org_size; header_length++)
                        {
                            if (fsr.ReadByte() == '\n')
                            {
                                line_feeds++;
                            }
                        }
                        fsr.Position = 0;

                        if (remain_size < header_length)
                        {
                            Set_Text_output("Error: The pgm file [" + pgm_file + "] is invalid or corrupted.");
                        }
                        else
                        {
                            ushort max = 0;

                            // Skips the header bytes counted above so only sample data is
                            // converted.
                            br.ReadBytes(header_length);
                            remain_size -= header_length;

                            // Works in 512-byte blocks, 256 samples each; what is left over is
                            // handled after the loop.
                            while (remain_size >= buffer_size)
                            {
                                byte[] buffer = br.ReadBytes(buffer_size);

                                for (int i = 0; i < buffer_size / 2; i++)
                                {
                                    // PGM samples above 8 bits are stored most significant byte
                                    // first; the bytes 0x0F, 0xFF give 4095.
                                    ushort data = Convert.ToUInt16(buffer[i * 2 + 1] + buffer[i * 2 + 0] * 0x100);

                                    // convert to 8, 10, 12 bits
                                    if (!radioButton_dcraw_bw10.Checked)
                                    {
                                        if (radioButton_dcraw_bw12.Checked)
                                        {
                                            data /= 4;
                                        }
                                        else if (radioButton_dcraw_bw8.Checked)
                                        {
                                            data *= 4;
                                        }
                                    }

                                    if (data > max)
                                    {
                                        max = data;
                                    }

                                    // BinaryWriter writes the ushort least significant byte first,
                                    // so 4095 goes out as 0xFF, 0x0F and each sample's byte order
                                    // is swapped.
                                    bw.Write(data);
                                }

                                remain_size -= buffer_size;

                                // The second half of the bar follows bytes consumed, header
                                // included, against the whole file size.
                                progressBar_dcraw_progress.Value = 50 + 50 * (org_size - remain_size) / org_size;
                            }

                            if (remain_size != 0)
                            {
                                // read remain data
                                byte[] buffer = br.ReadBytes(remain_size);
                                // Halving the remainder drops an odd last byte: it is read but
                                // never written.
                                for (int i = 0; i < remain_size / 2; i++)
                                {
                                    ushort data = Convert.ToUInt16(buffer[i * 2 + 1] + buffer[i * 2 + 0] * 0x100);

                                    // convert to 8, 10, 12 bits
                                    if (!radioButton_dcraw_bw10.Checked)
                                    {
                                        if (radioButton_dcraw_bw12.Checked)
                                        {
                                            data /= 4;
                                        }
                                        else if (radioButton_dcraw_bw8.Checked)
                                        {
                                            data *= 4;
                                        }
                                    }

                                    if (data > max)
                                    {
                                        max = data;
                                    }

                                    bw.Write(data);
                                }

                                remain_size = 0;

                                progressBar_dcraw_progress.Value = 100;
                            }

                            // The reported maximum is taken after scaling.
                            Set_Text_dcraw_output("The max value of raw file is " + max + ".");
                        }

                        // Closing here ends the file handles before the done message; the finally
                        // block closes the streams again in case an exception skipped these lines.
                        br.Close();
                        fsr.Close();

                        bw.Close();
                        fsw.Close();

                        Set_Text_output("Convert to standard DALTATRO bayer image ... done!");
                    }
                    else
                    {
                        Set_Text_output("Error: The pgm file [" + pgm_file + "] does not exist.");
                    }

                    Set_Text_dcraw_output("-[$]------------------------------------------------------");
                }
                else
                {
                    // Both conditions are checked separately, so when both files are missing both
                    // errors are logged.
                    if (!File.Exists(dcraw_file))
                    {
                        Set_Text_output("Error: The execution file [" + dcraw_file + "] does not exist.");
                    }

                    if (!File.Exists(raw_file))
                    {
                        Set_Text_output("Error: The raw file [" + raw_file + "] does not exist.");
                    }
                }
            }
            catch (Exception e)
            {
                Set_Text_output("Error: Run dcraw fail.");
                Set_Text_output(e.ToString());
            }
            finally
            {
                // The pgm and raw files are closed also when the conversion throws.
                if (fsr != null)
                {
                    fsr.Close();
                }
                if (fsw != null)
                {
                    fsw.Close();
                }
                // Releases the Process object whether or not dcraw was started.
                process.Close();
            }

            Set_Text_output("Run dcraw ... done!");
        }

        private void button_dcraw_convert_Click(object sender, EventArgs e)
        {
            run_dcraw();
        }

        /// <summary>
        /// The library-version panel can be edited only while its check box is checked.
        /// </summary>
        private void checkBox_genbin_appendver_CheckedChanged(object sender, EventArgs e)
        {
            panel_genbin_libver.Enabled = checkBox_genbin_appendver.Checked;
        }

        private void button_parsecalibin_select_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Select a calibration binary";

            openFileDialog1.Filter = "Raw Files (*.*)|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select a calibration binary [" + openFileDialog1.FileName + "]");
                textBox_parsecalibin_filename.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Writes the decompressed bytes to "&lt;input&gt;.parse.bin" and, when asked, a hex dump
        /// to "&lt;input&gt;.parse.bin.txt" next to the input file.
        /// </summary>
        public void run_parse_calibin()
        {
            Set_Text_output("--------------------");
            Set_Text_output("Parse calibration binary ...");

            string compressed_calibin_file = textBox_parsecalibin_filename.Text; // absolute path
            string decompressed_calibin_file = textBox_parsecalibin_filename.Text + ".parse.bin"; // absolute path
            string decompressed_calibin_file_txt = textBox_parsecalibin_filename.Text + ".parse.bin.txt"; // absolute path

            if (File.Exists(compressed_calibin_file))
            {
                progressBar_parsecalibin_progress.Value = 0;

                Set_Text_output("Decompress calibration binary ...");

                FileStream fsr = File.Open(compressed_calibin_file, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fsr);

                // The output file is created before decompression, so a failed decompression
                // leaves an empty .parse.bin behind.
                FileStream fsw = File.Open(decompressed_calibin_file, FileMode.Create, FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fsw);

                // The whole file is read into memory in one call.
                byte[] compressed = br.ReadBytes((int)fsr.Length);

                byte[] decompressed;
                try
                {
                    decompressed = QuickLZSharp.QuickLZ.decompress(compressed);
                }
                catch (Exception e)
                {
                    // A corrupt or uncompressed file: both files are closed and nothing more is
                    // written.
                    br.Close();
                    bw.Close();
                    Set_Text_output("Error: Decompress calibration binary fail.");
                    Set_Text_output(e.ToString());
                    // Returning here also skips the final "done" message.
                    return;
                }
                int decompressed_size = decompressed.Length;

                Set_Text_output("Decompress calibration binary ... done! (size is " + decompressed_size + ")");

                progressBar_parsecalibin_progress.Value = 50;

                // The whole decompressed array is written in one call, before any text conversion.
                bw.Write(decompressed);

                br.Close();
                fsr.Close();

                bw.Close();
                fsw.Close();

                if (checkBox_parsecalibin_gentxt.Checked)
                {
                    Set_Text_output("Convert decompressed calibration binary ...");
                    using (TextWriter tw = File.CreateText(decompressed_calibin_file_txt))
                    {
                        if (!checkBox_parsecalibin_genaligntxt.Checked)
                        {
                            for (int i = 0; i < decompressed_size; i++)
                            {
                                // Prints every byte as "0xAB," followed by a space, or by a line
                                // feed after every sixteenth byte (i = 15, 31, ...).
                                tw.Write(string.Format("0x{0:X2},{1}", decompressed[i], (i % 16 == 15) ? "\n" : " "));
                            }

                            Set_Text_output("Convert decompressed calibration binary to [" + decompressed_calibin_file_txt + "] (" + decompressed_size + " bytes)");
                        }
                        else
                        {
                            // Each entry is a section name, its byte offset in the decompressed
                            // data and how many bytes go on one text line; the last entry's 65535
                            // offset is never reached by a smaller file, so the lookahead at the
                            // next entry always has something to compare.
                            object[,] cali_table = {
                                {"awb",     0x0000, 8},
                                {"ls_para", 0x0008, 16},
                                {"ls_r1",   0x0028, 32},
                                {"ls_g1",   0x0228, 32},
                                {"ls_b1",   0x0428, 32},
                                {"ls_r2",   0x0628, 32},
                                {"ls_g2",   0x0828, 32},
                                {"ls_b2",   0x0A28, 32},
                                {"cs_para", 0x0C28, 14},
                                {"cs_posx", 0x0C44, 82},
                                {"cs_posy", 0x0CE8, 62},
                                {"cs_r1",   0x0D64, 84},
                                {"cs_g1",   0x17E4, 84},
                                {"cs_b1",   0x2264, 84},
                                {"cs_r2",   0x2CE4, 84},
                                {"cs_g2",   0x3764, 84},
                                {"cs_b2",   0x41E4, 84},
                                {"dummy",   0x4C64, 16},
                                {"dummy",   65535, 65535},
                            };
                            // Starting at -1 works because the first entry's offset is 0: at i = 0
                            // the index moves to entry 0 before the modulo below reads it.
                            int cali_table_idx = -1;
                            int cali_align_len = 1;
                            // Steps two bytes at a time, so every item printed is a 16-bit value.
                            for (int i = 0; i < decompressed_size; i += 2)
                            {
                                // A new section starts only when i equals the next offset exactly;
                                // all offsets in the table are even, so the 2-byte step meets
                                // them.
                                if (i == Convert.ToInt32(cali_table[(cali_table_idx + 1), 1]))
                                {
                                    cali_table_idx++;
                                    cali_align_len = Convert.ToInt32(cali_table[cali_table_idx, 2]);

                                    tw.Write("\n" + "\n" + cali_table[cali_table_idx, 0]);
                                    Set_Text_parsecalibin_output(
                                        string.Format("{0,-10} -> Offset: 0x{1:X4} Width: {2,-3} ... done!",
                                            cali_table[cali_table_idx, 0],
                                            cali_table[cali_table_idx, 1],
                                            cali_table[cali_table_idx, 2]));
                                }

                                // Starts a new line every cali_align_len bytes from the section
                                // start; for "awb" (offset 0, width 8) lines begin at i = 0 and i
                                // = 8, four values per line.
                                if (((i - Convert.ToInt32(cali_table[cali_table_idx, 1])) % cali_align_len) == 0)
                                {
                                    tw.Write("\n");
                                }

                                // Prints the pair least significant byte last, so the bytes 0x34,
                                // 0x12 print as "0x1234".
                                tw.Write(string.Format("0x{0:X2}{1:X2} ", decompressed[i + 1], decompressed[i]));
                            }

                            Set_Text_output("Convert and align decompressed calibration binary to [" + decompressed_calibin_file_txt + "] (" + decompressed_size + " bytes)");
                        }
                    }
                }

                progressBar_parsecalibin_progress.Value = 100;
                Set_Text_parsecalibin_output("-[$]------------------------------------------------------");
            }
            else if (!File.Exists(compressed_calibin_file))
            {
                Set_Text_output("Error: The calibration binary [" + compressed_calibin_file + "] does not exist.");
            }

            Set_Text_output("Parse calibration binary ... done!");
        }

        private void button_parsecalibin_parse_Click(object sender, EventArgs e)
        {
            run_parse_calibin();
        }

        /// <summary>
        /// Tag data can be chosen only while tag output is checked, and aligned bytes only while
        /// tag data is enabled; disabling also clears both check boxes, so none of them stays
        /// checked while greyed out.
        /// </summary>
        private void update_panel_genbin_info()
        {
            checkBox_genbin_gentagdata.Enabled = checkBox_genbin_gentag.Checked;
            checkBox_genbin_genalignedbytes.Enabled = checkBox_genbin_gentagdata.Enabled;

            if (!checkBox_genbin_gentagdata.Enabled)
            {
                checkBox_genbin_gentagdata.Checked = false;
                checkBox_genbin_genalignedbytes.Checked = false;
            }
        }

        private void checkBox_genbin_gentag_CheckedChanged(object sender, EventArgs e)
        {
            update_panel_genbin_info();           
        }

        /// <summary>
        /// The file type offered depends on whether conversion from an image is checked; the path
        /// goes into the text box that the conversion reads.
        /// </summary>
        private void button_convertopr_sel_dump_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Select an OPR source file";
            if(checkBox_convertopr_fromimg.Checked)
            {
                openFileDialog1.Filter = "JPEG Files (*.jpeg;*.jpg)|*.jpeg;*.jpg";
            }
            else
            {
                openFileDialog1.Filter = "Binary Files (*.bin)|*.bin";
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select an OPR source file from " + openFileDialog1.FileName);
                textBox_convertopr_dump_filename.Text = openFileDialog1.FileName;
            }
        }

        private void button_convertopr_sel_base_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Title = "Select an ISP base settings file (.xls)";
            openFileDialog1.Filter = "Excel Files (*.xls)|*.xls";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select ISP base settings file from " + openFileDialog1.FileName);
                textBox_convertopr_base_filename.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// With the timestamp option the name is "ao_&lt;salt&gt;_&lt;yyyyMMddHHmmss&gt;.txt",
        /// taken again until no file of that name exists in the working directory; since the stamp
        /// changes once a second, a clash keeps the loop spinning until the next second. Without it
        /// the name is always "ao_&lt;salt&gt;.txt".
        /// </summary>
        public string get_random_config_filename(string salt)
        {
            string randome_config_filename;
            if (checkBox_convertopr_gen_timestamp.Checked)
            {
                do
                {
                    randome_config_filename = "ao_" + salt + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
                }
                while (File.Exists(randome_config_filename));
            }
            else
            {
                randome_config_filename = "ao_" + salt + ".txt";
            }

            return randome_config_filename;
        }

        /// <summary>
        /// Builds one value from bits of the opr byte array, as listed in addr, and can then read
        /// it as a signed number according to bw.
        /// </summary>
        public int convert_opr_to_val(string name, string bw, string addr, byte[] opr)
        {
            int retval = 0;

            // addr holds 9-character groups: 4 hex digits of byte index, one character, a
            // 3-character key, one character. The bound lets the last group omit its trailing
            // character; "0012_abc,0013_def" (17 characters) is read at i = 0 and i = 9.
            for (int i = 0; i < addr.Length - 7; i += 9)
            {
                string index_str = addr.Substring(i, 4);
                string config_str = addr.Substring(i + 5, 3);

                int index = Convert.ToInt32("0x" + index_str, 16);

                // An index of 0x8000 or more is skipped with a warning and adds no bits.
                if (index >= 0x8000)
                {
                    Set_Text_convertopr_output("Warning: The index of opr [" + name + "] is out of range. (" + index + ")");
                    continue;
                }

                // Groups are taken in order, so earlier groups end up in the higher bits: the
                // value shifts left by mask1[key], then the masked and shifted byte from opr is
                // OR-ed into the low bits.
                retval <<= mask1[config_str];
                retval |= ((opr[index] & mask2[config_str]) >> mask3[config_str]);
            }

            // When bw starts with 'S', the number after it gives the sign bit: with "S10", 1030 is
            // at least 1 << 10 = 1024 and becomes -(1030 - 1024) = -6. Any other first letter
            // leaves the value as it is, and an empty bw throws at bw[0].
            if ((bw[0] == 'S') && (retval >= (1 << int.Parse(bw.Substring(1)))))
            {
                retval = -(retval - (1 << int.Parse(bw.Substring(1))));
            }

            return retval;
        }
    }
}
