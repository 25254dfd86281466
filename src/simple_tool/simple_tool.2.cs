/*
 * Parses register settings from a spreadsheet into a table and writes them out as .ini and .vbat
 * text. It also builds one spreadsheet per test case by overwriting values in a base workbook's
 * Register sheet with values from a SimSetting sheet, runs an external simulator with the
 * resulting ini, and lists and compares output images byte by byte. ParseXlsAndGenerateIni is the
 * shared step: multi_generate feeds each case through merge_isp_settings_to_xls, which calls it
 * and then run_simulator, which itself calls it for .xls setting files. State passes between these
 * steps through the form's text boxes and check boxes rather than parameters, notably the
 * simulator folder in textBox_parsexls_simpath and the output names derived from the parsed file.
 * run_simulator changes the process working directory and restores it to the startup folder
 * afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Collections.Generic; // Dictionary

namespace simple_tool
{
    /// <summary>
    /// 我的簡易 tool
    /// </summary>
    public partial class simple_tool : Form
    {
        //-----------------------------------------------------------------------------
        #region ParseXls
        //-----------------------------------------------------------------------------
        /// <summary>
        /// 解析 Excel 檔案並產生 INI 及 VBAT 檔案
        /// </summary>
        /// <param name="filename">Excel 檔名</param>
        public void ParseXlsAndGenerateIni(string filename)
        {
            // A missing file only logs an error; nothing is parsed and the output name boxes keep
            // their previous values.
            if (File.Exists(filename))
            {
                Set_Text_output("--------------------");
                Set_Text_output("Parse ISP settings from [" + filename + "] ...");

                // 增加產出檔案的檔名功能
                textBox_parsexls_inifile.Text = filename + ".ini";
                // Each name is the whole input path with a suffix appended, not a replaced
                // extension: a.xls gives a.xls.ini, a.xls.vbat, a.xls.ls.vbat and a.xls.cs.vbat.
                // The writers below read the names back from these boxes, and
                // merge_isp_settings_to_xls and run_simulator rely on the same suffixed names.
                textBox_parsexls_vbatfile.Text = filename + ".vbat";
                textBox_parsexls_lsvbatfile.Text = filename + ".ls.vbat";
                textBox_parsexls_csvbatfile.Text = filename + ".cs.vbat";

                // Holds one row per parsed register; ParseXlsFile fills it, and the last two
                // columns hold the text the writers below copy out.
                DataTable dt = new DataTable(); // 暫存讀入的資料
                dt.Columns.Add("Register Name", typeof(string));
                dt.Columns.Add("Value", typeof(string));
                dt.Columns.Add("Bitwidth", typeof(string));
                dt.Columns.Add("Address", typeof(string));
                dt.Columns.Add("ini string", typeof(string));
                dt.Columns.Add("vbat string", typeof(string));

                // ParseXlsFile signals success with 0. Any other value skips the grid and all file
                // output, although the closing done line is still logged.
                if (ParseXlsFile(filename, dt) == 0)
                {
                    Set_Text_output("Set ISP settings to grid view");
                    // The same table that is bound to the grid is then read row by row for each
                    // enabled output.
                    dataGridView_parsexls_data.DataSource = dt;

                    if (checkBox_parsexls_saveini.Checked)
                    {
                        Set_Text_output("Save ini strings to [" + textBox_parsexls_inifile.Text + "]");
                        // The file is created or overwritten, and rows are written in table order,
                        // one line each.
                        TextWriter writer = new StreamWriter(textBox_parsexls_inifile.Text);
                        // Matches lines that begin with a bracketed name, such as [Section] or
                        // [Section] ; note. Each such header is preceded by a dashed separator
                        // line in the ini.
                        Regex Ini_Section_pattern = new Regex(@"^\[.*\]");
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string line = dt.Rows[i]["ini string"].ToString();
                            if (Ini_Section_pattern.IsMatch(line))
                                writer.WriteLine("//-------------------------------------------------------------------------");
                            writer.WriteLine(dt.Rows[i]["ini string"]);
                        }
                        writer.Close();
                    }

                    if (checkBox_parsexls_savevbat.Checked)
                    {
                        Set_Text_output("Save vbat strings to [" + textBox_parsexls_vbatfile.Text + "]");
                        TextWriter writer = new StreamWriter(textBox_parsexls_vbatfile.Text);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // One cell can hold several vbat commands separated by two spaces, a
                            // slash and two spaces. Each separator becomes a line break, so "cmdA
                            // /  cmdB" is written as two lines.
                            string block_val = Regex.Replace(dt.Rows[i]["vbat string"].ToString(), "  /  ", "\n");

                            // 產生註解掉的資訊
                            if (block_val != "")
                            {
                                // 對於以分號開始的行，不屬於實際的 vbat 命令，因此不需要產生輔助的註解
                                if (block_val[0] != ';')
                                {
                                    // This runs only when the whole cell's first character is not
                                    // ';', so in a multi-command cell only the first command
                                    // decides whether the two header comment lines appear. With
                                    // Bitwidth 8, the second line shows 8 padded to six
                                    // characters, then " : " and the address.
                                    writer.WriteLine("                    ; " + dt.Rows[i]["ini string"]);
                                    // The bitwidth is left-aligned in 6 characters.
                                    writer.WriteLine("                    ; " + String.Format("{0,-6} : ", dt.Rows[i]["Bitwidth"]) + dt.Rows[i]["Address"]);
                                }
                                // This line is written for ';' cells too, so those cells appear as
                                // bare lines without header comments. Empty cells write nothing at
                                // all.
                                writer.WriteLine(block_val);
                            }
                        }

                        // The capture block is appended once after all rows, not per row. Its
                        // image name is the vbat file name plus .jpg, so a.xls.vbat produces
                        // a.xls.vbat.jpg.
                        if (checkBox_parsexls_savevbat_w_capcmd.Checked)
                        {
                            writer.WriteLine("; [START of Capture Command] ---------------------------------------------------");
                            writer.WriteLine("wait_isp_ready");
                            writer.WriteLine("delay1ms  3000");
                            writer.WriteLine("capjpeg  NULL  " + Path.GetFileName(textBox_parsexls_vbatfile.Text) + ".jpg");
                            writer.WriteLine("delay1ms  10000");
                            writer.WriteLine("; [END of Capture Command] -----------------------------------------------------");
                        }

                        writer.Close();
                    }

                    // generate_shading_table_register is called without arguments; by then the
                    // .ls.vbat and .cs.vbat names set at the top are already in their text boxes.
                    if (checkBox_parsexls_savelscsvbat.Checked)
                    {
                        // 產生 LS & CS vbat
                        generate_shading_table_register();
                    }
                }
                else
                {
                    Set_Text_output("Error: Parse ISP settings fail.");
                }

                Set_Text_output("Parse ISP settings from [" + filename + "] ... done!");
            }
            else
            {
                Set_Text_output("Error: The xls file [" + filename + "] does not exist.");
            }
        }

        /// <summary>
        /// 選擇 Excel 檔案來解析 ISP 設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_parsexls_selxls_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select an ISP Settings File (.xls)";
            fileDialog.Filter = "Excel Files (*.xls)|*.xls";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The parse runs synchronously on the UI thread. The button is disabled for its
                // duration and re-enabled when it returns.
                button_parsexls_selxls.Enabled = false;
                ParseXlsAndGenerateIni(fileDialog.FileName);
                button_parsexls_selxls.Enabled = true;
            }
        }

        /// <summary>
        /// 選擇目錄
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_sel_dir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();

            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_parsexls_simpath.Text = folderDialog.SelectedPath;

                Set_Text_output("--------------------");
                Set_Text_output("Select directory : " + folderDialog.SelectedPath);
                // The chosen folder is also saved under section PARSE_XLS, key simulator_path.
                // run_simulator uses this folder as its working directory, and the data-copy step
                // uses it as the copy source.
                set_ini_value("PARSE_XLS", "simulator_path", folderDialog.SelectedPath);
            }
        }
        #endregion
        //-----------------------------------------------------------------------------
        #region Generate Cases
        private void button_multi_select_testcase_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select a test cases file (.xls)";
            fileDialog.Filter = "Excel Files (*.xls)|*.xls";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select test cases file from " + fileDialog.FileName);
                // Only records the path; button_multi_generate_Click reads it back from this text
                // box.
                textBox_gencases_casespath.Text = fileDialog.FileName;
            }
        }

        private void button_multi_selectbase_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select an ISP base settings file (.xls)";
            fileDialog.Filter = "Excel Files (*.xls)|*.xls";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select ISP base settings file from " + fileDialog.FileName);
                // Only records the path; multi_generate receives it from this text box and reopens
                // it once per case.
                textBox_gencases_basepath.Text = fileDialog.FileName;
            }
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void move_date_to_specific_path(string src_path, string dst_path)
        {
            Set_Text_output("Copy data from [" + src_path + "] to [" + dst_path + "] ...");
            // The check is an exact string comparison of the two paths.
            if (src_path == dst_path)
            {
                Set_Text_output("Warning: The source and destination path are the same. Do not do action.");
                return;
            }

            if (Directory.Exists(src_path))
            {
                // CreateDirectory also creates any missing parent folders. The File.Move calls in
                // merge_isp_settings_to_xls need this folder to exist.
                if (!Directory.Exists(dst_path))
                {
                    Set_Text_output("Create new directory [" + dst_path + "]");
                    Directory.CreateDirectory(dst_path);
                }

                // Each checked item is used directly as a GetFiles search pattern, for example
                // *.jpg. Only files directly in src_path match, not subfolders, which is why the
                // Config subfolder is copied by a second call.
                foreach (Object obj in checkedListBox_gencases_moveext.CheckedItems)
                {
                    string movefile_ext = obj.ToString();
                    string[] files = Directory.GetFiles(src_path, movefile_ext);

                    Set_Text_output("Copy file with extension [" + movefile_ext + "] to [" + dst_path + "]");

                    foreach (string file in files)
                    {
                        string base_file_name = Path.GetFileName(file);
                        // Files are copied, not moved, and a file of the same name in the
                        // destination is overwritten.
                        File.Copy(Path.Combine(src_path, base_file_name), Path.Combine(dst_path, base_file_name), true);
                    }
                }

                Set_Text_output("Copy data from [" + src_path + "] to [" + dst_path + "] ... done!");
            }
            else
            {
                Set_Text_output("Error: Copy data source path [" + src_path + "] does not exist.");
            }
        }

        /// <summary>
        /// Writes each value in hash into column C of the matching row of the base workbook's
        /// Register sheet, then saves under newxls_filename; the base file is not saved over.
        /// Matched entries are removed from hash, so the caller's dictionary ends holding only keys
        /// that found no row. The saved workbook is then turned into .ini and .vbat, run and
        /// archived, depending on the Generate Cases check boxes.
        /// </summary>
        private void merge_isp_settings_to_xls(string oldxls_filename, Dictionary<string, string> hash, string newxls_filename)
        {
            // 修改 MS Excel
            Set_Text_output("Merge settings to [" + oldxls_filename + "] and save to [" + newxls_filename + "]");

            int step_count = 0;
            MSExcelOperation.MSExcel oExcel = new MSExcelOperation.MSExcel();
            oExcel.Workbooks_Open(oldxls_filename);

            string sheetbfname = "Register";
            try
            {
                for (int i = 1; i <= oExcel.Sheets_GetSheetCount(); i++)
                {
                    string sheet_name = oExcel.Sheets_GetSheetName(i);
                    // Only the first sheet named exactly Register is processed; the break after
                    // saving ends the sheet loop. If no such sheet exists, nothing is saved, and
                    // the later File.Exists check reports the missing file.
                    if (sheet_name == sheetbfname)
                    {
                        // The loops treat array indices as sheet row and column numbers. Column 1
                        // holds register names and column 3 holds the values.
                        object[,] oSheet = oExcel.Sheets_GetSheetValues(i);
                        int Row_cnt = oSheet.GetUpperBound(0);
                        int Col_cnt = oSheet.GetUpperBound(1);
                        Regex blank_ptn = new Regex(@"^[ \t]*$");
                        Regex sec_ptn = new Regex(@"^Module:(.*)");
                        string st_name = "";

                        textBox_gencases_progress.Text = "Analyze old settings ... (" + Row_cnt + ")";
                        Set_Text_multi_overwrite("--------------------");
                        // Rows 1 and 2 are skipped. A Module:Name row sets the current section,
                        // and register rows before the first Module row are ignored because
                        // st_name is still empty.
                        for (int j = 3; j <= Row_cnt; j++) // 不會有 Module:MainList
                        {
                            string parsed_reg_name = (oSheet[j, 1] != null) ? oSheet[j, 1].ToString().Trim() : "";

                            if (!blank_ptn.IsMatch(parsed_reg_name))
                            {
                                if (sec_ptn.IsMatch(parsed_reg_name))
                                {
                                    st_name = Regex.Replace(parsed_reg_name, @"^Module:(.*)", "$1");
                                }
                                else if (st_name != "")
                                {
                                    // The key format must match the one built in multi_generate.
                                    // For section AE and register Gain, the key is $$$AE$$$Gain.
                                    string hash_key = "$$$" + st_name + "$$$" + parsed_reg_name;
                                    if (hash.ContainsKey(hash_key))
                                    {
                                        string v = (oSheet[j, 3] != null) ? oSheet[j, 3].ToString().Trim() : "";
                                        Set_Text_multi_overwrite("(" + hash.Count + ") overwrite [" + v + "] with [" + hash[hash_key] + "] (" + hash_key + ")");
                                        object[] objVal = { hash[hash_key] };
                                        // Array row j is sheet row j, so the value goes to cell
                                        // Cj, for example C15 when j is 15.
                                        oExcel.Sheets_SetSheetValues(i, "C" + j, objVal);
                                        // Removing the key means a register name repeated within
                                        // one section is overwritten only at its first row. An
                                        // empty hash ends the scan early.
                                        hash.Remove(hash_key);
                                        if (hash.Count == 0)
                                            break;
                                    }
                                }
                            }
                        }
                        textBox_gencases_progress.Text = "Save new xls file ... (" + newxls_filename + ")";
                        oExcel.Workbook_SaveAs(newxls_filename);

                        Set_Text_output("Merge settings ... done!");
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                Set_Text_output("Error: Merge ISP settings fail (" + step_count + ")");
                Set_Text_output(err.ToString());
            }
            // Cleanup follows the try/catch, so it runs whether or not the merge succeeded.
            // Closing with false does not save again, so the base workbook on disk keeps its
            // content.
            oExcel.Workbook_Close(false);
            oExcel.Workbooks_Close();
            oExcel.App_Quit();

            // 產生 .ini 及 .vbat
            if (File.Exists(newxls_filename))
            {
                // Ini and vbat saving are switched on in the UI before parsing, and they stay on
                // after this case. This also makes the .ini and .vbat File.Move calls below always
                // run.
                if (checkBox_gencases_saveinivbat.Checked)
                {
                    textBox_gencases_progress.Text = "Generate .ini and .vbat ...";
                    checkBox_parsexls_saveini.Checked = true;
                    checkBox_parsexls_savevbat.Checked = true;
                    ParseXlsAndGenerateIni(newxls_filename);

                    // 重新執行模擬
                    if (checkBox_gencases_batchrun.Checked)
                    {
                        textBox_gencases_progress.Text = "Run current test case ...";

                        // With the selected-setting option forced on and an .ini path set,
                        // run_simulator copies newxls.ini into the simulator's Config folder as
                        // isp.ini before starting.
                        textBox_runsim_setting_path.Text = newxls_filename + ".ini";
                        Set_Text_output("Run current test case ... [" + textBox_runsim_setting_path.Text + "]");
                        checkBox_runsim_runselini.Checked = true;
                        run_simulator();
                        Set_Text_output("Run current test case ... done!");

                        // 備份資料
                        if (checkBox_gencases_moverundata.Checked)
                        {
                            textBox_gencases_progress.Text = "Copy output image and related data ...";

                            Set_Text_output("Copy output image and related data ...");
                            // dst_path = savexls_path\savexls_filename
                            string dst_path = Path.Combine(Path.GetDirectoryName(newxls_filename), DateTime.Now.ToString("yyyy-MMdd-HHmmss_") + Path.GetFileNameWithoutExtension(newxls_filename));

                            // dst_path is a folder next to the new workbook, named with the
                            // current time in the format yyyy-MMdd-HHmmss_ followed by the
                            // workbook's base name, so each run of a case gets its own folder to
                            // the second. This first copy call creates it when the simulator
                            // folder exists.
                            move_date_to_specific_path(textBox_parsexls_simpath.Text, dst_path);
                            move_date_to_specific_path(Path.Combine(textBox_parsexls_simpath.Text, "Config"), Path.Combine(dst_path, "Config"));

                            // The workbook and its generated files are moved, not copied, so
                            // afterwards they no longer sit beside the test cases file.
                            File.Move(newxls_filename, Path.Combine(dst_path, Path.GetFileName(newxls_filename)));
                            if (checkBox_parsexls_saveini.Checked)
                            {
                                File.Move(newxls_filename + ".ini", Path.Combine(dst_path, Path.GetFileName(newxls_filename + ".ini")));
                            }
                            if (checkBox_parsexls_savevbat.Checked)
                            {
                                File.Move(newxls_filename + ".vbat", Path.Combine(dst_path, Path.GetFileName(newxls_filename + ".vbat")));
                            }
                            // The LS and CS files are moved only when that option is on, matching
                            // whether ParseXlsAndGenerateIni produced them.
                            if (checkBox_parsexls_savelscsvbat.Checked)
                            {
                                File.Move(newxls_filename + ".ls.vbat", Path.Combine(dst_path, Path.GetFileName(newxls_filename + ".ls.vbat")));
                                File.Move(newxls_filename + ".cs.vbat", Path.Combine(dst_path, Path.GetFileName(newxls_filename + ".cs.vbat")));
                            }
                            Set_Text_output("Copy output image and related data ... done!");
                        }
                    }
                }
            }
            else
            {
                Set_Text_output("Error: The file [" + newxls_filename + "] does not exist.");
            }
            
            textBox_gencases_progress.Text = "Finish running the current test case ...";
        }
        #endregion // Generate Cases

        /// <summary>
        /// 產生多組測試用 Case
        /// </summary>
        /// <param name="casepath_filename"></param>
        /// <param name="basepath_filename"></param>
        public void multi_generate(string casepath_filename, string basepath_filename)
        {
            int step_count = 0;
            // Blank or whitespace-only paths stop the run before Excel is opened.
            if (casepath_filename.Trim() == "")
            {
                Set_Text_output("Error: The test cases file has not been selected yet.");
                return;
            }
            if (basepath_filename.Trim() == "")
            {
                Set_Text_output("Error: The ISP base setting file has not been selected yet.");
                return;
            }

            MSExcelOperation.MSExcel oExcel = new MSExcelOperation.MSExcel();
            oExcel.Workbooks_Open(casepath_filename);
            
            // Cases come from the first sheet named SimSetting. Row 1 holds one case name per
            // column from column 2 on, column 1 holds Module rows and register names from row 3,
            // and each case column holds that case's values.
            string sheetbfname = "SimSetting";
            try
            {
                for (int i = 1; i <= oExcel.Sheets_GetSheetCount(); i++)
                {
                    string sheet_name = oExcel.Sheets_GetSheetName(i);
                    if (sheet_name == sheetbfname)
                    {
                        Set_Text_output("ParseTestCaseXlsSheet - [" + sheet_name + "]");
                        object[,] oSheet = oExcel.Sheets_GetSheetValues(i);
                        int Row_cnt = oSheet.GetUpperBound(0);
                        int Col_cnt = oSheet.GetUpperBound(1);

                        // The count assumes every column after the first is a case. With names in
                        // B through D, Col_cnt is 4 and 3 cases are reported, even if some header
                        // cells are empty and skipped below.
                        Set_Text_output("There are totally " + (Col_cnt - 1) + " cases.");

                        for (int j = 2; j <= Col_cnt; j++) // 從第二行開始是 Module 設定
                        {
                            // A column whose row-1 cell is empty produces no workbook.
                            if (oSheet[1, j] != null)
                            {
                                string new_xlsname = oSheet[1, j].ToString().Trim();

                                Set_Text_output("(" + j + "). " + new_xlsname);
                                textBox_gencases_casename.Text = new_xlsname;

                                // Each case is saved beside the test cases file as its name plus
                                // .xls, so case name Bright gives Bright.xls in that folder.
                                string newxls_filename = Path.Combine(Path.GetDirectoryName(casepath_filename), new_xlsname + ".xls");
                                Set_Text_output("Save new settings to " + newxls_filename);

                                // A fresh dictionary per case holds only the cells filled in that
                                // case's column.
                                Dictionary<string, string> hash = new Dictionary<string, string>();
                                Regex blank_ptn = new Regex(@"^[ \t]*$");
                                Regex sec_ptn = new Regex(@"^Module:(.*)");
                                string st_name = "";

                                textBox_gencases_progress.Text = "Analysis new settings ... (" + Row_cnt + ")";
                                Set_Text_multi_testcase("--------------------");
                                for (int r = 3; r <= Row_cnt; r++) // 不會有 Module:MainList
                                {
                                    string parsed_reg_name = (oSheet[r, 1] != null) ? oSheet[r, 1].ToString().Trim() : "";

                                    if (!blank_ptn.IsMatch(parsed_reg_name))
                                    {
                                        if (sec_ptn.IsMatch(parsed_reg_name))
                                        {
                                            st_name = Regex.Replace(parsed_reg_name, @"^Module:(.*)", "$1");
                                        }
                                        else if (st_name != "")
                                        {
                                            string hash_key = "$$$" + st_name + "$$$" + parsed_reg_name;
                                            // Empty cells leave the base value as it is; only
                                            // non-null cells enter the dictionary. A register
                                            // listed twice in a section keeps the later row's
                                            // value, because the indexer overwrites.
                                            if (oSheet[r, j] != null) // 判斷是否要取代 SimSetting 的資料
                                            {
                                                string v_r = oSheet[r, j].ToString().Trim();
                                                hash[hash_key] = v_r;
                                                Set_Text_multi_testcase("(" + hash.Count + ") " + hash_key + " : " + v_r);
                                            }
                                        }
                                    }
                                }

                                // Each case reopens the unchanged base workbook, so cases do not
                                // inherit each other's values.
                                merge_isp_settings_to_xls(basepath_filename, hash, newxls_filename);
                            }
                        }

                        Set_Text_output("ParseTestCaseXlsSheet ... done!");
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                Set_Text_output("Error: ParseTestCaseXlsSheet fail (" + step_count + ")");
                Set_Text_output(err.ToString());
            }
            // The test cases workbook is closed without saving once all cases are done or after an
            // error.
            oExcel.Workbook_Close(false);
            oExcel.Workbooks_Close();
            oExcel.App_Quit();
        }

        private void button_multi_generate_Click(object sender, EventArgs e)
        {
            multi_generate(textBox_gencases_casespath.Text, textBox_gencases_basepath.Text);
        }
        //-----------------------------------------------------------------------------
        #region Run Simulation
        public void run_simulator()
        {
            Set_Text_output("--------------------");
            Set_Text_output("Run simulator ...");

            // Nothing runs unless the simulator folder exists. It then becomes the process working
            // directory, which the started executable inherits because no WorkingDirectory is set.
            if (Directory.Exists(textBox_parsexls_simpath.Text))
            {
                button_runsim_run.Enabled = false;

                Directory.SetCurrentDirectory(textBox_parsexls_simpath.Text); // 改變工作目錄
                Set_Text_output("Change working directory to [" + Directory.GetCurrentDirectory() + "]");

                //Create a new Process
                Process proc = new Process();
                try
                {
                    string fullExePath;

                    if (checkBox_runsim_usespecificexe.Checked)
                    {
                        if (textBox_runsim_specificexepath.Text == "")
                        {
                            Set_Text_output("Error: There is no specific execution file. Select one.");
                            // The text box is read again after select_simulator_path returns. If
                            // it is still empty, File.Exists below fails and only an error is
                            // logged.
                            select_simulator_path();
                        }
                        fullExePath = textBox_runsim_specificexepath.Text;

                        Set_Text_output("Run with specific simulator [" + fullExePath + "]");
                    }
                    else
                    {
                        // Without a specific exe, the default is an executable in the Release
                        // folder beside the simulator folder, reached through .. from it.
                        fullExePath = Path.Combine(textBox_parsexls_simpath.Text, @"..\Release\CYBEVO.exe");
                    }

                    if (File.Exists(fullExePath))
                    {
                        // The setting file is applied only when the option is on and a path is
                        // given. Otherwise the simulator runs with whatever isp.ini is already in
                        // Config.
                        if (checkBox_runsim_runselini.Checked && textBox_runsim_setting_path.Text != "")
                        {
                            if (File.Exists(textBox_runsim_setting_path.Text))
                            {
                                string ext_name = Path.GetExtension(textBox_runsim_setting_path.Text).ToLower();

                                Set_Text_output("Use the selected ISP setting file [" + textBox_runsim_setting_path.Text + "] (" + ext_name + ")");
                                // The extension is lowercased first, so .INI and .Xls are treated
                                // like .ini and .xls. Any other extension is not applied.
                                if (ext_name == ".ini")
                                {
                                    // 設定 ini 檔案
                                    string fileDst = Path.Combine(textBox_parsexls_simpath.Text, @"Config\isp.ini");
                                    Set_Text_output("Copy ini file from [" + textBox_runsim_setting_path.Text + "] to [" + fileDst + "]");
                                    if (textBox_runsim_setting_path.Text != fileDst)
                                    {
                                        // Overwrites Config\isp.ini; the source file stays in
                                        // place.
                                        File.Copy(textBox_runsim_setting_path.Text, fileDst, true);
                                    }
                                    else
                                    {
                                        Set_Text_output("Warning: The source and destination ini file are the same. Do not do action.");
                                    }
                                }
                                else if (ext_name == ".xls")
                                {
                                    Set_Text_output("Generate .ini and .vbat from [" + textBox_runsim_setting_path.Text + "]");
                                    // An .xls setting file is first parsed with the current parse
                                    // options, and the .ini at its path plus .ini is what gets
                                    // copied.
                                    ParseXlsAndGenerateIni(textBox_runsim_setting_path.Text);
                                    string fileDst = Path.Combine(textBox_parsexls_simpath.Text, @"Config\isp.ini");
                                    Set_Text_output("Copy ini file from [" + textBox_runsim_setting_path.Text + ".ini] to [" + fileDst + "]");
                                    if ((textBox_runsim_setting_path.Text + ".ini") != fileDst)
                                    {
                                        File.Copy(textBox_runsim_setting_path.Text + ".ini", fileDst, true);
                                    }
                                    else
                                    {
                                        Set_Text_output("Warning: The source and destination ini file are the same. Do not do action.");
                                    }
                                }
                            }
                            else
                            {
                                Set_Text_output("Warning: The ISP settings file [" + textBox_runsim_setting_path.Text + "] does not exist. Use the original one.");
                            }
                        }

                        Set_Text_output("Run external process : " + fullExePath);
                        // Shell execute must be off for standard output redirection; no console
                        // window is created.
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.RedirectStandardOutput = true;
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.FileName = fullExePath;
                        proc.EnableRaisingEvents = true; // Subscribe to events
                        proc.Start(); // Start the process

                        Set_Text_runsim_output("----------------------------------------------------------");
                        string proc_output_line_output;
                        // While the process runs, each ReadLine blocks until a line arrives, and
                        // DoEvents lets the form repaint and handle input between lines. The
                        // second loop drains lines still buffered after exit until ReadLine
                        // returns null.
                        while (!proc.HasExited)
                        {
                            proc_output_line_output = proc.StandardOutput.ReadLine();
                            Set_Text_runsim_output(proc_output_line_output);
                            Application.DoEvents(); // Let the working class do something
                        }
                        while ((proc_output_line_output = proc.StandardOutput.ReadLine()) != null)
                        {
                            Set_Text_runsim_output(proc_output_line_output);
                        }

                        // The bar is set to 100 only after completion; it is not advanced during
                        // the run.
                        progressBar_runsim_progress.Value = 100;
                        Set_Text_output("Run external process ... done!");
                    }
                    else
                    {
                        Set_Text_output("Error: The execution file [" + fullExePath + "] does not exist.");
                    }
                }
                catch (Exception e)
                {
                    Set_Text_output("Error: Run simulator fail.");
                    Set_Text_output(e.ToString());
                    // Kill throws InvalidOperationException if the process never started or has
                    // already exited; then there is nothing to stop.
                    try
                    {
                        proc.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                finally
                {
                    // Close releases the Process object on every outcome, after Kill on the error
                    // path.
                    proc.Close();
                }

                // 回復工作目錄
                Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
                Set_Text_output("Change working directory to application's location [" + Directory.GetCurrentDirectory() + "]");

                // The working directory is restored and the run button re-enabled on both the
                // success and error paths, because both follow the try block.
                button_runsim_run.Enabled = true;
                Set_Text_output("Run simulator ... done!"); // 2013/12/24 增加完成訊息
            }
            else
            {
                Set_Text_output("Error: Simulator path [" + textBox_parsexls_simpath.Text + "] does not exist.");
            }
        }

        private void button_runsim_run_Click(object sender, EventArgs e)
        {
            run_simulator();
        }

        private void button_runsim_select_settingpath_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select a setting file (.ini|.xls)";
            fileDialog.Filter = "Ini Files (*.ini)|*.ini|Excel Files (*.xls)|*.xls";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Set_Text_output("--------------------");
                Set_Text_output("Select a setting file [" + fileDialog.FileName + "]");
                textBox_runsim_setting_path.Text = fileDialog.FileName;
            }
        }
        #endregion // Run Simulation
        //- CompareImage -----------------------------------------------------------------------------
        private void button_cmpimg_selsimoutpath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = textBox_cmpimg_simoutpath.Text;
            folderDialog.Description = "Current folder: " + folderDialog.SelectedPath;
            folderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderDialog.ShowNewFolderButton = false;

            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_cmpimg_simoutpath.Text = folderDialog.SelectedPath;

                Set_Text_output("--------------------");
                Set_Text_output("Select simulator output directory : " + folderDialog.SelectedPath);
                // PerformClick runs button_cmpimg_refreshsim_Click, so the image list matches the
                // new folder at once.
                button_cmpimg_refreshsim.PerformClick();
            }
        }

        private void button_cmpimg_selrealoutpath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = textBox_cmpimg_realoutpath.Text;
            folderDialog.Description = "Current folder: " + folderDialog.SelectedPath;
            folderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderDialog.ShowNewFolderButton = false;

            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                textBox_cmpimg_realoutpath.Text = folderDialog.SelectedPath;
                Set_Text_output("--------------------");
                Set_Text_output("Select real output directory : " + folderDialog.SelectedPath);
                // PerformClick runs button_cmpimg_refreshreal_Click, so the real image list is
                // rebuilt for the chosen folder.
                button_cmpimg_refreshreal.PerformClick();
            }
        }

        /// <summary>
        /// Compares two files byte by byte. The same path counts as equal without opening anything.
        /// A missing file throws FileNotFoundException to the caller, with no stream left open.
        /// </summary>
        private bool compare_files(string file1, string file2)
        {
            if (file1 == file2)
                return true;

            FileStream fs1 = new FileStream(file1, System.IO.FileMode.Open);
            FileStream fs2;
            try
            {
                fs2 = new FileStream(file2, System.IO.FileMode.Open);
            }
            catch
            {
                fs1.Close();
                throw;
            }

            // Different lengths decide the result at once, without reading any content.
            if (fs1.Length != fs2.Length)
            {
                fs1.Close();
                fs2.Close();

                return false;
            }

            int r1;
            int r2;

            // Reads one byte from each stream per step until a pair differs or both reach end of
            // file, shown by -1; with equal lengths both end together. For bytes 01 02 against 01
            // 03, the loop stops at r1 = 2, r2 = 3 and the method returns false.
            do
            {
                r1 = fs1.ReadByte();
                r2 = fs2.ReadByte();
            } while ((r1 == r2) && (r1 != -1));

            fs1.Close();
            fs2.Close();

            // Zero only when the loop ended at a shared end of file, meaning every byte matched.
            return (r1 - r2) == 0;
        }

        private void button_cmpimg_cmp_Click(object sender, EventArgs e)
        {
            if (listBox_cmpimg_simoutimgs.SelectedItem == null)
            {
                Set_Text_output("Error: The simulator output image has not been selected yet.");
                return;
            }
            if (listBox_cmpimg_realoutimgs.SelectedItem == null)
            {
                Set_Text_output("Error: The real output image has not been selected yet.");
                return;
            }

            string img1_name = listBox_cmpimg_simoutimgs.SelectedItem.ToString();
            string img2_name = listBox_cmpimg_realoutimgs.SelectedItem.ToString();

            // Each selected name is joined to its own folder box, so the two images may have
            // different names.
            bool cmp_result = compare_files(Path.Combine(textBox_cmpimg_simoutpath.Text, img1_name), Path.Combine(textBox_cmpimg_realoutpath.Text, img2_name));

            Set_Text_output("--------------------");
            Set_Text_output("Compare the image [" + img1_name + "] with [" + img2_name + "] : " + ((cmp_result) ? "the same" : "different"));
        }

        private void button_cmpimg_batchcmp_Click(object sender, EventArgs e)
        {
            if (textBox_cmpimg_simoutpath.Text == "")
            {
                Set_Text_output("Error: The simulator output path has not been selected yet.");
                return;
            }
            if (textBox_cmpimg_realoutpath.Text == "")
            {
                Set_Text_output("Error: The real output path has not been selected yet.");
                return;
            }

            Set_Text_output("--------------------");
            Set_Text_output("Batch compare the path [" + textBox_cmpimg_simoutpath.Text + "] with [" + textBox_cmpimg_realoutpath.Text + "]");
            listBox_cmpimg_results.Items.Clear();

            // Files are paired by list position, not by name, and only up to the shorter list:
            // with 3 simulator images and 2 real ones, 2 pairs are compared. Each result line sits
            // at the same index as its pair, showing --- when identical and different otherwise.
            for (int i = 0; i < listBox_cmpimg_simoutimgs.Items.Count && i < listBox_cmpimg_realoutimgs.Items.Count; i++)
            {
                string file1 = Path.Combine(textBox_cmpimg_simoutpath.Text, listBox_cmpimg_simoutimgs.Items[i].ToString());
                string file2 = Path.Combine(textBox_cmpimg_realoutpath.Text, listBox_cmpimg_realoutimgs.Items[i].ToString());
                Set_Text_output("Compare the image [" + file1 + "] with [" + file2 + "] ...");

                if (compare_files(file1, file2))
                {
                    listBox_cmpimg_results.Items.Add("---");
                }
                else
                {
                    listBox_cmpimg_results.Items.Add("different");
                }
            }
        }

        private void button_cmpimg_refreshsim_Click(object sender, EventArgs e)
        {
            if (textBox_cmpimg_simoutpath.Text != "")
            {
                listBox_cmpimg_simoutimgs.Items.Clear();
                // Files are added pattern by pattern in this order, so the list is grouped by
                // extension. Batch comparison pairs files by this position.
                String image_exts = "*.bmp;*.gif;*.jpg;*.jpeg;*.exif;*.png;*.tiff;*.raw;*.yuv;*.dat;*.bin"; // 2013/12/19 增加了 *.dat;*.bin 的檔案
                foreach (string ext in image_exts.Split(';'))
                {
                    String[] files = Directory.GetFiles(textBox_cmpimg_simoutpath.Text, ext);
                    foreach (string file in files)
                    {
                        listBox_cmpimg_simoutimgs.Items.Add(Path.GetFileName(file));
                    }
                }
            }
        }

        private void button_cmpimg_refreshreal_Click(object sender, EventArgs e)
        {
            if (textBox_cmpimg_realoutpath.Text != "")
            {
                listBox_cmpimg_realoutimgs.Items.Clear();
                // Uses the same pattern list and order as the simulator side, which keeps
                // positions aligned when both folders hold matching file sets.
                String image_exts = "*.bmp;*.gif;*.jpg;*.jpeg;*.exif;*.png;*.tiff;*.raw;*.yuv;*.dat;*.bin"; // 2013/12/19 增加了 *.dat;*.bin 的檔案
                foreach (string ext in image_exts.Split(';'))
                {
                    String[] files = Directory.GetFiles(textBox_cmpimg_realoutpath.Text, ext);
                    foreach (string file in files)
                    {
                        listBox_cmpimg_realoutimgs.Items.Add(Path.GetFileName(file));
                    }
                }
            }
        }

        /// <summary>
        /// Converts one YUV sample to a Color with integer arithmetic. u and v are centred on 128,
        /// weighted with integer factors and divided by 256. Each channel is then clamped to
        /// 0..255, because Color.FromArgb rejects values outside that range.
        /// </summary>
        private Color yuv2rgb(int y, int u, int v)
        {
            u -= 128;
            v -= 128;

            // Example: y = 100, u = 128, v = 200 gives v = 72, so r = (25600 + 25848) / 256 = 200,
            // g = (25600 - 12960) / 256 = 49 and b = 100.
            int r = (256 * y + 359 * v) / 256;
            int g = (256 * y - 87 * u - 180 * v) / 256;
            int b = (256 * y + 453 * u) / 256;

            // Clamping matters at the extremes: y = 255, v = 255 gives v = 127 and r = (65280 +
            // 45593) / 256 = 433, cut to 255. Negative results, truncated toward zero by C#
            // division, become 0.
            r = (r < 0) ? 0 : ((r > 255) ? 255 : r);
            g = (g < 0) ? 0 : ((g > 255) ? 255 : g);
            b = (b < 0) ? 0 : ((b > 255) ? 255 : b);

            return Color.FromArgb(r, g, b);
        }
    }
}
