/*
 * Reads a block of up to 0x8000 bytes from a binary dump and writes values decoded from it into
 * column C of the "Register" sheet of an Excel base workbook, saving the result under a new name.
 * The dump block starts at the beginning of the file, or just after an ASCII tag when the tag
 * option is checked. Rows are read from the sheet, and each row's type in column 4 decides how it
 * is handled: "A" rows go through a per-entry address file, "U"/"S" rows go straight to
 * convert_opr_to_val, and "C" rows are skipped. Progress and results go to the two output text
 * areas and the progress bar, and Excel is closed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MSExcelOperation;

namespace simple_tool
{
    public partial class simple_tool : Form
    {
        #region convert opr 

        /// <summary>
        /// Both paths must be non-blank, and the tag text must be set if the tag option is on. Each
        /// check logs an error and returns before any file or Excel is opened, so no cleanup is
        /// needed on these paths.
        /// </summary>
        public void convert_opr_to_excel(string dumpfilename, string basefilename)
        {
            // Holds the sheet row being processed so the catch block can report where the
            // conversion failed.
            int current_counter = 0;

            if (dumpfilename.Trim() == "")
            {
                this.Set_Text_output("Error: The dump source file file [" + dumpfilename + "] has not been selected yet.");
                return;
            }
            if (basefilename.Trim() == "")
            {
                this.Set_Text_output("Error: The base settings file [" + basefilename + "] has not been selected yet.");
                return;
            }
            if (this.checkBox_convertopr_fromimg.Checked && this.textBox_convertopr_fromimg_tag.Text == "")
            {
                this.Set_Text_output("Error: The tag string has not been given yet.");
                return;
            }

            // This buffer is replaced by the ReadBytes result below, which can be shorter than
            // 0x8000 when fewer bytes remain after the read position.
            byte[] opr_buffer = new byte[0x8000];

            // FileMode.Open throws if the dump file does not exist; this happens outside the try
            // block below, so the exception is not caught here.
            using (BinaryReader reader = new BinaryReader(File.Open(dumpfilename, FileMode.Open)))
            {
                if (this.checkBox_convertopr_fromimg.Checked)
                {
                    // find the tag from input file
                    byte[] tag = System.Text.Encoding.ASCII.GetBytes(this.textBox_convertopr_fromimg_tag.Text);

                    // The cast to int limits the tag search to files under 2 GB.
                    int filelen = (int)reader.BaseStream.Length;
                    int i = 0;
                    int found = 0;

                    for (int x = 0; x < filelen; x++)
                    {
                        int value = reader.ReadByte();
                        if (value == tag[i])
                        {
                            i++;
                            if (i == tag.Length)
                            {
                                // x is the index of the tag's last byte, so this prints the tag's
                                // first byte, e.g. x = 9 with a 4-byte tag gives 6. The reader is
                                // now just past the tag, so the OPR block starts there.
                                Set_Text_output("Match tag string at the position [" + (x - tag.Length + 1) + "]");
                                found = 1;
                                break;
                            }
                        }
                        else
                        {
                            // On mismatch the search restarts one byte after the start of the
                            // partial match, so a tag whose start repeats inside itself (for
                            // example "AAB" in "AAAB") is still found.
                            reader.BaseStream.Position -= i;
                            x -= i;
                            i = 0;
                        }
                    }

                    if (found == 0)
                    {
                        this.Set_Text_output("Error: The tag string cannot be found. Check again.");
                        return;
                    }

                }

                // Without the tag option the reader is still at offset 0, so the block is the
                // file's first 0x8000 bytes.
                opr_buffer = reader.ReadBytes(0x8000);
                this.Set_Text_output("Reading OPR settings from file is done.");
            }

            // temp excel file
            string tempfile = basefilename + "." + Path.GetFileName(dumpfilename) + ".xls";
            // The output name appends the dump's file name and ".xls" to the base path, e.g.
            // "base.xls" and "C:\d\dump.bin" give "base.xls.dump.bin.xls", so the base workbook
            // itself is not overwritten.
            this.Set_Text_output("Merge OPR settings and base file to  [" + tempfile + "]");

            // create a object __xlApp
            MSExcel __xlApp = new MSExcel();
            __xlApp.Workbooks_Open(basefilename);

            String sheetName = "Register";

            try
            {

                // Sheet indexes start at 1. Only the first sheet named "Register" is processed,
                // because of the break after saving; if none matches, nothing is saved or
                // reported.
                for (int j = 1; j <= __xlApp.Sheets_GetSheetCount(); j++)
                {
                    string temp = __xlApp.Sheets_GetSheetName(j);
                    if (temp == sheetName)
                    {
                        this.Set_Text_output("Convert OPR to sheet - [" + temp + "]");
                        Object[,] list = __xlApp.Sheets_GetSheetValues(j);

                        // Row and column upper bounds of the sheet's value array; rows 1 and 2 are
                        // skipped below, hence the count of iListMax - 2 settings.
                        int iListMax = list.GetUpperBound(0);
                        int jListMax = list.GetUpperBound(1);

                        Regex regex_empty = new Regex(@"^[ \t]*$");
                        Regex regex_module = new Regex(@"^Module:(.*)");
                        string module = string.Empty;

                        this.Set_Text_output("There are totally " + (iListMax - 2) + " settings.");

                        // "Remove all string in output log."
                        this.Clear_Text_convertopr_output();

                        for (int i = 3; i <= iListMax; i++)
                        {
                            // Percentage done by row, e.g. row 25 of 50 gives 50.
                            progressBar_convertopr_progress.Value = i * 100 / iListMax;
                            current_counter = i;

                            // Columns used: 1 = register name, 3 = value, 4 = type, 5 = OPR
                            // description. Empty cells become "", and the type and description are
                            // upper-cased.
                            String reg_name = (list[i, 1] != null) ? list[i, 1].ToString().Trim() : "";
                            String reg_value = (list[i, 3] != null) ? list[i, 3].ToString().Trim() : "";
                            String reg_type = (list[i, 4] != null) ? list[i, 4].ToString().ToUpper().Trim() : "";
                            String reg_opr_des = (list[i, 5] != null) ? list[i, 5].ToString().ToUpper().Trim() : "";

                            // ignore empty string
                            if (!regex_empty.IsMatch(reg_name))
                            {
                                // A module row only changes the log heading and writes nothing to
                                // the sheet.
                                if (regex_module.IsMatch(reg_name))
                                {
                                    // replace " Module:Test" to "[Test]"
                                    module = Regex.Replace(reg_name, @"^Module:(.*)", "[$1]");
                                    Set_Text_convertopr_output(module);
                                }
                                else if (reg_type != "" && reg_opr_des != "")
                                {
                                    string result = string.Empty;

                                    // reg_type is known to be non-empty here, so indexing its
                                    // first character is safe.
                                    if (reg_type[0] == 'A')
                                    {
                                        // The description names an address file in the "reg"
                                        // folder under the application's startup directory.
                                        string opr_desc = Path.Combine(Path.Combine(Application.StartupPath, "reg"), reg_opr_des);

                                        if (!File.Exists(opr_desc))
                                        {
                                            this.Set_Text_output("Error: The opr address file [" + opr_desc + "] does not exist.");
                                            this.Set_Text_convertopr_output("   ! The opr address file [" + opr_desc + "] does not exist");
                                        }
                                        else
                                        {
                                            // remove the first '&' character if append.
                                            if (reg_value.Length > 0 && reg_value[0] == '&')
                                            {
                                                reg_value = Regex.Replace(reg_value, @"&(.*)", "$1");
                                            }

                                            List<int> val = new List<int>();
                                            // A return value of 0 means parsing succeeded;
                                            // otherwise result stays empty and an empty value is
                                            // still written to column C below.
                                            if (this.read_val_from_string_to_array(val, reg_value) == 0) // success.
                                            {
                                                using (TextReader tr = new StreamReader(opr_desc))
                                                {
                                                    // Each parsed value is paired with the address
                                                    // file's line of the same position. Once the file
                                                    // runs out, ReadLine returns null and the parsed
                                                    // value itself is kept.
                                                    for (int k = 0; k < val.Count; k++)
                                                    {
                                                        string l = tr.ReadLine();
                                                        if (!string.IsNullOrEmpty(l))
                                                        {
                                                            string[] array = Regex.Split(l, @"[ \t]+");
                                                            reg_type = array[0].Trim();
                                                            reg_opr_des = array[1].ToUpper().Trim();

                                                            // reg_type and reg_opr_des are overwritten per line,
                                                            // so the log line below shows the last non-empty
                                                            // address line's type and description. Every item,
                                                            // including the last, is followed by ", ".
                                                            result = result + convert_opr_to_val(reg_name, reg_type, reg_opr_des, opr_buffer) + ", ";
                                                        }
                                                        else
                                                        {
                                                            // Blank or missing address lines keep the value
                                                            // given in the sheet, e.g. value "1,2" with an
                                                            // address file holding only one blank line gives "1,
                                                            // 2, ".
                                                            result = result + val[k] + ", ";
                                                        }
                                                    }
                                                }
                                            }

                                            // Column C of the current row receives the combined
                                            // string.
                                            __xlApp.Sheets_SetSheetValues(j, ("C" + i), new object[] { result });
                                            Set_Text_convertopr_output(string.Format("-> {0,-20} = {1,-45} $ {2,-4} , {3}", reg_name, result, reg_type, reg_opr_des));
                                        }
                                    }
                                    else if (reg_type[0] == 'U' || reg_type[0] == 'S')
                                    {
                                        // "U" and "S" rows decode a single value from the buffer
                                        // using the row's own type and description.
                                        int temp1 = convert_opr_to_val(reg_name, reg_type, reg_opr_des, opr_buffer);
                                        result = temp1.ToString();

                                        __xlApp.Sheets_SetSheetValues(j, ("C" + i), new object[] { result });
                                        Set_Text_convertopr_output(string.Format("-> {0,-20} = {1,-45} $ {2,-4} , {3}", reg_name, result, reg_type, reg_opr_des));
                                    }
                                    else if (reg_type[0] == 'C')
                                    {
                                        // "C" rows are left untouched and produce no log output.
                                        continue;
                                    }
                                    else
                                    {
                                        this.Set_Text_output("Error: Unknown opr type.");
                                    }

                                }
                            }
                        }

                        // save
                        __xlApp.Workbook_SaveAs(tempfile);

                        // Saving happens only after all rows are processed, so an exception inside
                        // the loop leaves no output file.
                        this.Set_Text_output("convert_opr_to_excel ... done!");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch does not rethrow, so the Excel cleanup below runs after both success
                // and failure inside the try.
                this.Set_Text_output("Error: convert_opr_to_excel fail (" + current_counter + ")");
                this.Set_Text_output(ex.ToString());
            }

            // finally clean up xlAP
            __xlApp.Workbook_Close(false);
            // Excel is closed after the workbook, and the application is quit last.
            __xlApp.Workbooks_Close();
            __xlApp.App_Quit();
        }

        #endregion

        /// <summary>
        /// Runs the conversion with the file paths currently typed in the two text boxes.
        /// </summary>
        private void button_convertopr_convert_Click(object sender, EventArgs e)
        {
            convert_opr_to_excel(textBox_convertopr_dump_filename.Text, textBox_convertopr_base_filename.Text);
        }

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called with disposing true; the base Form
            // disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
