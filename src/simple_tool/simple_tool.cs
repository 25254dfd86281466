/*
 * Backs a Windows Forms tool window whose constructor reads its settings from simple_tool.ini next
 * to the executable, builds three bit-field lookup tables, and loads an XML descriptor into the
 * genbin grid. Each output pane has its own append helper; most of them drop the oldest line once
 * the pane passes 300 lines, and some also echo to the console in their own colour. ParseXlsFile
 * walks three named Excel sheets in a fixed order and turns each row into a table row. Register
 * rows become "sregb" command strings through generate_vbat_string, which uses the mask tables and
 * a per-sheet dictionary that ORs together fields sharing one register byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Ini;

namespace simple_tool
{
    public partial class simple_tool : Form
    {
		/// <summary>
		/// Semicolon-separated wildcard lists: the first for ordinary image formats, the second for
		/// raw data extensions.
		/// </summary>
		const string img_bmp_ext = "*.bmp;*.gif;*.jpg;*.jpeg;*.exif;*.png;*.tiff";
		const string img_raw_ext = "*.raw;*.yuv;*.dat;*.bin";

        /// <summary>
        /// Win32 EndTask from user32.dll, which closes the window identified by hWnd.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int EndTask(IntPtr hWnd, Boolean fShutDown, Boolean fForce);

		private Bitmap pictureBox_showimg_img_orig_bmp = null;

        /// <summary>
        /// Keyed "a:b" with a and b in 0..7, for either order of the two bounds: mask1 is the field
        /// width in bits, mask2 the in-byte mask covering bits min..max, and mask3 the shift (the
        /// low bit). For "7:4" that is width 4, mask 0xF0 and shift 4.
        /// </summary>
        private Dictionary<string, int> mask1 = new Dictionary<string, int>();
        private Dictionary<string, int> mask2 = new Dictionary<string, int>();
        private Dictionary<string, int> mask3 = new Dictionary<string, int>();

        private IContainer components;
        private Button button_parsexls_selxls;
        private RichTextBox richTextBox_output;
        private Button button_exit;
        private TabControl tabControl_simpletool_funcs;
        private TabPage tabPage_parsexls;
        private TabPage tabPage_gencases;
        private DataGridView dataGridView_parsexls_data;
        private CheckBox checkBox_parsexls_savevbat;
        private CheckBox checkBox_parsexls_saveini;
        private ProgressBar progressBar_parsexls_progress;
        private TextBox textBox_parsexls_simpath;
        private Label label1;
        private Button button_gencases_selcases;
        private Button button_gencases_selbase;
        internal Button button_parsexls_single_selsimpath;
        private TextBox textBox_gencases_casespath;
        private TextBox textBox_gencases_basepath;
        private Button button_gencases_generate;
        private RichTextBox richTextBox_gencases_overwritten;
        private RichTextBox richTextBox_gencases_newsettings;
        private Label label4;
        private Label label3;
        private ProgressBar progressBar_gencases_progress;
        private TextBox textBox_gencases_progress;
        private TextBox textBox_gencases_casename;
        private Label label6;
        private Label label5;
        private CheckBox checkBox_gencases_saveinivbat;
        private TabPage tabPage_runsim;
        private Button button_runsim_run;
        private RichTextBox richTextBox_runsim_output;
        private ProgressBar progressBar_runsim_progress;
        private Button button_runsim_select_settingpath;
        private TextBox textBox_runsim_setting_path;
        private CheckBox checkBox_runsim_runselini;
        private TabPage tabPage_cmpimg;
        private TextBox textBox_cmpimg_realoutpath;
        private TextBox textBox_cmpimg_simoutpath;
        private Button button_cmpimg_selrealoutpath;
        private Button button_cmpimg_selsimoutpath;
        private ListBox listBox_cmpimg_simoutimgs;
        private Label label7;
        private Label label8;
        private ListBox listBox_cmpimg_realoutimgs;
        private Button button_cmpimg_cmp;
        private Button button_cmpimg_batchcmp;
        private ListBox listBox_cmpimg_results;
        private Button button_cmpimg_refreshreal;
        private Button button_cmpimg_refreshsim;
        private TabPage tabPage_showimg;
        private TextBox textBox_showimg_imgfile;
        private Button button_showimg_selimg;
        private CheckBox checkBox_showimg_save;
        private Button button_showimg_show;
        private PictureBox pictureBox_showimg_img;
        private Panel panel_showimg_raw;
        private ComboBox comboBox_showimg_raw_type;
        private TextBox textBox_showimg_raw_height;
        private TextBox textBox_showimg_raw_width;
        private Label label10;
        private Label label9;
        private Panel panel_showimg_mode;
        private Label label11;
        private RadioButton radioButton_showimg_mode_normal;
        private RadioButton radioButton_showimg_mode_zoom;
        private RadioButton radioButton_showimg_mode_center;
        private Panel panel_showimg_img;
        private CheckBox checkBox_gencases_batchrun;
        private RichTextBox richTextBox_showimg_info;
        private Button button_showimg_zoomout;
        private Button button_showimg_zoomin;
        private ComboBox comboBox_showimg_zoomrate;
        private Panel panel_showimg_info;
        private CheckBox checkBox_gencases_moverundata;
        private Panel panel_gencases_control;
        private Panel panel_parsexls_control;
        private Panel panel_runsim_control;
        private CheckedListBox checkedListBox_gencases_moveext;
        private TabPage tabPage_genshading;
        private TextBox textBox_genshading_selCSB;
        private Button button_genshading_selCSB;
        private TextBox textBox_genshading_selCSG;
        private TextBox textBox_genshading_selCSR;
        private Button button_genshading_selCSG;
        private Button button_genshading_selCSR;
        private TextBox textBox_genshading_selLSB;
        private Button button_genshading_selLSB;
        private TextBox textBox_genshading_selLSG;
        private TextBox textBox_genshading_selLSR;
        private Button button_genshading_selLSG;
        private Button button_genshading_selLSR;
        private Button button_genshading_gen;
        private TextBox textBox_parsexls_vbatfile;
        private Label label14;
        private Label label13;
        private TextBox textBox_parsexls_inifile;
        private TextBox textBox_parsexls_csvbatfile;
        private Label label15;
        private Label label16;
        private TextBox textBox_parsexls_lsvbatfile;
        private CheckBox checkBox_parsexls_savelscsvbat;
        private Label label12;
        private TextBox textBox_genshading_cs_ofst;
        private TextBox textBox_genshading_cs_ctl;
        private Label label18;
        private Label label19;
        private TextBox textBox_genshading_ls_ofst;
        private TextBox textBox_genshading_ls_ctl;
        private Label label17;
        private CheckBox checkBox_parsexls_savevbat_w_capcmd;
        private TextBox textBox_runsim_specificexepath;
        private Button button_runsim_select_specificexe;
        private CheckBox checkBox_runsim_usespecificexe;
        private TabPage tabPage_genbin;
        private TextBox textBox_genbin_iqxls;
        internal Button button_genbin_selxls;
        private Button button_genbin_gen;
        private ProgressBar progressBar_genbin_progress;
        private Panel panel_genbin_control;
        private CheckBox checkBox_genbin_geneach;
        private RichTextBox richTextBox_genbin_info;
        private CheckBox checkBox_genbin_gentxt;
        private CheckBox checkBox_genbin_binalignen;
        private CheckBox checkBox_genbin_compress;
        private CheckBox checkBox_parsexls_savemask;
        private TabPage tabPage_dcraw;
        private TextBox textBox_dcraw_filename;
        private Button button_dcraw_select_file;
        private Button button_dcraw_convert;
        private RichTextBox richTextBox_dcraw_output;
        private ProgressBar progressBar_dcraw_progress;
        private Panel panel_dcraw_bitwidth;
        private RadioButton radioButton_dcraw_bw8;
        private Label label_dcraw_bitwidth;
        private RadioButton radioButton_dcraw_bw12;
        private RadioButton radioButton_dcraw_bw10;
        private CheckBox checkBox_genbin_appendver;
        private TextBox textBox_genbin_libvernum;
        private TextBox textBox_genbin_libstr;
        private Label label20;
        private Label label2;
        private Panel panel_genbin_libver;
        private TabPage tabPage_parsecalibin;
        private Label label_release_date;
        private ProgressBar progressBar_parsecalibin_progress;
        private RichTextBox richTextBox_parsecalibin_output;
        private TextBox textBox_parsecalibin_filename;
        private Button button_parsecalibin_select_file;
        private Button button_parsecalibin_parse;
        private Panel panel1;
        private CheckBox checkBox_parsecalibin_genaligntxt;
        private CheckBox checkBox_parsecalibin_gentxt;
        private DataGridView dataGridView_genbin;
        private DataSet dataSet_genbin;
        private TextBox textBox_genbin_descriptor;
        internal Button button_genbin_seldescriptor;
        private TextBox textBox_showimg_raw_bitwidth;
        private Label label21;
        private CheckBox checkBox_genbin_gentag;
        private CheckBox checkBox_genbin_gentagdata;
        private TabPage tabPag_convertopr;
        private Panel panel_convertopr_control;
        private Button button_convertopr_convert;
        private TextBox textBox_convertopr_base_filename;
        private TextBox textBox_convertopr_dump_filename;
        private Button button_convertopr_sel_base_file;
        private Button button_convertopr_sel_dump_file;
        private ProgressBar progressBar_convertopr_progress;
        private Panel panel_convertoprz_fromimg_control;
        private Label label25;
        private TextBox textBox_convertopr_fromimg_tag;
        private CheckBox checkBox_convertopr_fromimg;
        private Label label22;
        private TextBox textBox1;
        private Label label23;
        private TextBox textBox2;
        private RichTextBox richTextBox_convertopr_out;
        private CheckBox checkBox_convertopr_ref_oldtable;
        private CheckBox checkBox_convertopr_gen_timestamp;
        private CheckBox checkBox_genbin_genalignedbytes;

        public simple_tool()
        {
            // Must run first, because every statement below touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            Set_Text_output("Load settings from [simple_tool.ini]");
            // If the ini file is missing, get_ini_value logs an error and returns "", so these
            // boxes start out empty.
            textBox_parsexls_simpath.Text           = get_ini_value("PARSE_XLS", "simulator_path");
            textBox_genshading_ls_ctl.Text          = get_ini_value("GEN_SHADING", "ls_ctl");
            textBox_genshading_ls_ofst.Text         = get_ini_value("GEN_SHADING", "ls_ofst");
            textBox_genshading_cs_ctl.Text          = get_ini_value("GEN_SHADING", "cs_ctl");
            textBox_genshading_cs_ofst.Text         = get_ini_value("GEN_SHADING", "cs_ofst");
            textBox_runsim_specificexepath.Text     = get_ini_value("RUN_SIM", "simulator_path");

			pictureBox_showimg_img.MouseWheel += pictureBox_showimg_img_MouseWheel;
			// FindString returns -1 when no item reads "100%", and the combo box is then left with
			// no selection.
			comboBox_showimg_zoomrate.SelectedIndex = comboBox_showimg_zoomrate.FindString("100%");
			update_panel_gencases_info();
			update_panel_parsexls_control();
			update_panel_genbin_info();
			// FindString gives -1 for an item that is absent, and SetItemChecked throws on -1, so
			// each of these extensions must be in the list's items.
			checkedListBox_gencases_moveext.SetItemChecked(checkedListBox_gencases_moveext.FindString("*.raw"), true);
			checkedListBox_gencases_moveext.SetItemChecked(checkedListBox_gencases_moveext.FindString("*.dat"), true);
			checkedListBox_gencases_moveext.SetItemChecked(checkedListBox_gencases_moveext.FindString("*.txt"), true);
			checkedListBox_gencases_moveext.SetItemChecked(checkedListBox_gencases_moveext.FindString("*.log"), true);
			checkedListBox_gencases_moveext.SetItemChecked(checkedListBox_gencases_moveext.FindString("*.bmp"), true);
			checkedListBox_gencases_moveext.SetItemChecked(checkedListBox_gencases_moveext.FindString("*.ini"), true);
			// Fills all 64 keys "i:j". For i=2, j=5: mask1 = 5-2+1 = 4, mask2 = (1<<6)-(1<<2) =
			// 64-4 = 60 = 0x3C, mask3 = 2. The key "5:2" gives the same three values.
			for (int i = 0; i < 8; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					string k = String.Format("{0}:{1}", i, j);
					mask1.Add(k, (i > j) ? (i - j + 1) : (j - i + 1));
					mask2.Add(k, (i > j) ? ((1 << (i + 1)) - (1 << j)) : ((1 << (j + 1)) - (1 << i)));
					mask3.Add(k, (i > j) ? (j) : (i));
				}
			}
			// The descriptor path always points at simple_tool_genbin.xml beside the executable,
			// and its "Page" table is what the grid shows.
			textBox_genbin_descriptor.Text = Path.Combine(Application.StartupPath, "simple_tool_genbin.xml");
			load_xml_to_datagrid(textBox_genbin_descriptor.Text, "Page", dataSet_genbin, dataGridView_genbin);
        }

        private void set_ini_value(string module, string key, string val)
        {
            // Writes only when the file already exists; a missing file is reported and nothing is
            // created.
            string IniFileName = System.IO.Path.Combine(Application.StartupPath, "simple_tool.ini");
            if (System.IO.File.Exists(IniFileName) == false)
            {
                Set_Text_output("Error: The ini file does not exist.");
                return;
            }
            IniFile iniObj = new IniFile(IniFileName);
            iniObj.IniWriteValue(module, key, val);
        }

        private string get_ini_value(string module, string key)
        {
            // Same fixed location as set_ini_value, so reads and writes always use one file.
            string IniFileName = System.IO.Path.Combine(Application.StartupPath, "simple_tool.ini");
            if (System.IO.File.Exists(IniFileName) == false)
            {
                Set_Text_output("Error: The ini file does not exist.");
                return "";
            }
            IniFile iniObj = new IniFile(IniFileName);
            return (iniObj.IniReadValue(module, key));
        }

        private bool load_xml_to_datagrid(string filename, string membername, DataSet ds, DataGridView dgv)
        {
            if (System.IO.File.Exists(filename) == false)
            {
                Set_Text_output("Error: The file [" + filename + "] does not exist.");
                return false;
            }
            // The grid is detached before the DataSet is cleared and refilled, then bound again to
            // the table named by membername. If the file is missing the method returns false
            // before this point, leaving the grid and DataSet as they were.
            dgv.DataSource = null;
            ds.Clear();
            ds.ReadXml(filename);
            dgv.DataSource = ds;
            dgv.DataMember = membername;
            return true;
        }

        private void simple_tool_Load(object sender, EventArgs e)
        {

        }

        private void Set_Text_output(string str)
        {
			// Empty messages are dropped, so an empty string from get_ini_value produces no blank
			// line.
			if (str == "")
			{
				return;
			}
            // Keeps the log near 300 lines by cutting off the first line plus its newline
            // character. Only one line goes per call, so the pane stays at about 301 lines and
            // does not shrink back.
            if(richTextBox_output.Lines.Length > 300)
            {
                // avoid overload
                richTextBox_output.Text = richTextBox_output.Text.Substring(richTextBox_output.Lines[0].Length+1);
            }
            // A newline goes in only between entries, so the text never starts with an empty line.
            richTextBox_output.Text += (richTextBox_output.Text != "" ? "\n" : "") + str;

            // Puts the caret at the end and scrolls to it, so the newest message stays in view.
            richTextBox_output.SelectionStart = richTextBox_output.Text.Length;
            richTextBox_output.ScrollToCaret();

            // White marks general log lines on the console; the run-simulation, dcraw and
            // parse-calibration helpers use green and genbin uses cyan.
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine(str);
        }

        private void Set_Text_multi_testcase(string str)
        {
			if (str == "")
			{
				return;
			}
			if (richTextBox_gencases_newsettings.Lines.Length > 300)
			{
				// avoid overload
				richTextBox_gencases_newsettings.Text = richTextBox_gencases_newsettings.Text.Substring(richTextBox_gencases_newsettings.Lines[0].Length + 1);
			}
			// Unlike Set_Text_output, each entry is followed by a newline, so the pane text always
			// ends in "\n".
			richTextBox_gencases_newsettings.Text += str + "\n";

			richTextBox_gencases_newsettings.SelectionStart = richTextBox_gencases_newsettings.Text.Length;
			richTextBox_gencases_newsettings.ScrollToCaret();
        }

        private void Set_Text_multi_overwrite(string str)
        {
			if (str == "")
			{
				return;
			}
			if (richTextBox_gencases_overwritten.Lines.Length > 300)
			{
				// avoid overload
				richTextBox_gencases_overwritten.Text = richTextBox_gencases_overwritten.Text.Substring(richTextBox_gencases_overwritten.Lines[0].Length + 1);
			}
			// Same trimming and trailing-newline rule as the new-settings pane, applied to the
			// overwritten-settings pane.
			richTextBox_gencases_overwritten.Text += str + "\n";

			richTextBox_gencases_overwritten.SelectionStart = richTextBox_gencases_overwritten.Text.Length;
			richTextBox_gencases_overwritten.ScrollToCaret();
        }

        private void Clear_Text_convertopr_output()
        {
            // The convert-opr pane is only emptied here; its append helper never trims it by line
            // count.
            richTextBox_convertopr_out.Text = string.Empty;
        }

        private void Set_Text_convertopr_output(string str)
        {
			if (str == "")
			{
				return;
			}
            // No line cap in this pane, so its text grows until Clear_Text_convertopr_output is
            // called.
            richTextBox_convertopr_out.Text += str + "\n";

            richTextBox_convertopr_out.SelectionStart = richTextBox_convertopr_out.Text.Length;
            richTextBox_convertopr_out.ScrollToCaret();
        }

        private void Set_Text_runsim_output(string str)
        {
            // Trimming first means lines made only of whitespace, including bare newlines, are
            // dropped.
            str = str.Trim();
            if (str == "")
            {
                return;
            }
            // Lines starting with "process" update the progress bar and are not written to the
            // pane or the console.
            if (str.StartsWith("process"))
            {
                // The regex keeps only the first run of digits, so "process 45%" becomes "45".
                // Such lines must contain a digit, because otherwise the text is left unchanged
                // and int.Parse throws.
                int val = int.Parse(Regex.Replace(str, @"^[^0-9]*([0-9]+).*$", "$1"));
                // Clamps to the bar's Minimum..Maximum so an out-of-range number cannot make the
                // Value setter throw; with a 0..100 bar, 130 shows as 100.
                progressBar_runsim_progress.Value = (val > progressBar_runsim_progress.Maximum) ? (progressBar_runsim_progress.Maximum) : ((val < progressBar_runsim_progress.Minimum) ? (progressBar_runsim_progress.Minimum) : (val));
                return;
            }
            if (richTextBox_runsim_output.Lines.Length > 300)
            {
                // avoid overload
                richTextBox_runsim_output.Text = richTextBox_runsim_output.Text.Substring(richTextBox_runsim_output.Lines[0].Length + 1);
            }
            richTextBox_runsim_output.Text += str + "\n";

            richTextBox_runsim_output.SelectionStart = richTextBox_runsim_output.Text.Length;
            richTextBox_runsim_output.ScrollToCaret();

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine(str);
        }

        private void Set_Text_dcraw_output(string str)
        {
            // Same trim, cap and green console echo as the run-simulation helper, but without its
            // handling of "process" lines.
            str = str.Trim();
            if (str == "")
            {
                return;
            }
            if (richTextBox_dcraw_output.Lines.Length > 300)
            {
                // avoid overload
                richTextBox_dcraw_output.Text = richTextBox_dcraw_output.Text.Substring(richTextBox_dcraw_output.Lines[0].Length + 1);
            }
            richTextBox_dcraw_output.Text += str + "\n";

            richTextBox_dcraw_output.SelectionStart = richTextBox_dcraw_output.Text.Length;
            richTextBox_dcraw_output.ScrollToCaret();

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine(str);
        }

        private void Set_Text_parsecalibin_output(string str)
        {
            // Same trim, cap and green console echo for the calibration-binary pane.
            str = str.Trim();
            if (str == "")
            {
                return;
            }
            if (richTextBox_parsecalibin_output.Lines.Length > 300)
            {
                // avoid overload
                richTextBox_parsecalibin_output.Text = richTextBox_parsecalibin_output.Text.Substring(richTextBox_parsecalibin_output.Lines[0].Length + 1);
            }
            richTextBox_parsecalibin_output.Text += str + "\n";

            richTextBox_parsecalibin_output.SelectionStart = richTextBox_parsecalibin_output.Text.Length;
            richTextBox_parsecalibin_output.ScrollToCaret();

            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine(str);
        }

        private void Set_Text_genbin_info(string str)
        {
			// Messages are not trimmed here, unlike the runsim, dcraw and parsecalibin helpers;
			// only an exactly empty string is skipped.
			if (str == "")
			{
				return;
			}
            if (richTextBox_genbin_info.Lines.Length > 300)
            {
                // avoid overload
                richTextBox_genbin_info.Text = richTextBox_genbin_info.Text.Substring(richTextBox_genbin_info.Lines[0].Length + 1);
            }
            richTextBox_genbin_info.Text += str + "\n";

            richTextBox_genbin_info.SelectionStart = richTextBox_genbin_info.Text.Length;
            richTextBox_genbin_info.ScrollToCaret();

            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine(str);
        }

		private int Get_Value_From_String(string str_val)
		{
			// Only a lowercase "0x" prefix selects base 16, so "0x1F" gives 31 and " 42 " gives
			// 42. Convert.ToInt32 throws FormatException on text that is not a valid number in the
			// chosen base.
			str_val = str_val.Trim();
			if (!str_val.StartsWith("0x"))
			{
				return Convert.ToInt32(str_val, 10);
			}
			return Convert.ToInt32(str_val, 16);
		}

        void NAR(object o)
        {
            try
            {
                // Releases the runtime wrapper of a COM object; any exception is logged to the
                // output pane instead of being passed on.
                Marshal.ReleaseComObject(o);
            }
            catch (Exception ex)
            {
                Set_Text_output("Error: Release COM object fail.");
                Set_Text_output(ex.ToString());
            }
            finally
            {
                o = null;
            }
        }

        // block: used to mask no need data
        private string generate_vbat_string(int val, string bw, string addr, Dictionary<string, int> hash)
        {
            // Builds one "sregb  0x<offset>  0x<byte>  /  " entry per register chunk of addr,
            // writing val into those chunks starting from the low bits.
            string vbat_str = "";
            // With the mask option on, val becomes all ones, so every field in the address is
            // filled with set bits instead of the real value.
            if (checkBox_parsexls_savemask.Checked)
            {
                val = int.MaxValue;
            }
			// For a signed type such as "S8", a negative value is mapped as -val + (1 << 8): -5
			// becomes 5 + 256 = 261 (0x105). Only the bits that fit the fields are kept later.
			if ((bw[0] == 'S') && (val < 0))
			{
				val = -val + (1 << (int.Parse(bw.Substring(1))));
			}
            // addr is read from its end in 9-character steps. Each 8-character chunk is a
            // 4-character offset, one separator character, and a 3-character bit range such as
            // "3:0", and a further character separates chunks. The last chunk gets the lowest
            // bits, and a leading remainder shorter than 8 characters is ignored.
            for (int i = addr.Length; i >= 8 ; i -= 9)
            {
                string offset = addr.Substring(i - 8, 4);
                string block  = addr.Substring(i - 3, 3);
                // value
                if (hash.ContainsKey(offset))
                {
                    // The field is shifted into place and masked, then ORed into the byte already
                    // stored for this offset. Fields of different rows that share a register
                    // therefore add up, and each entry prints the byte as it stands after the
                    // merge. After each chunk, val is shifted right by the field width.
                    hash[offset] |= (val << mask3[block]) & mask2[block];
                }
                else
                {
                    hash.Add(offset, (val << mask3[block]) & mask2[block]);
                }
                // Worked example: val 683 (0x2AB) with chunks "0010?7:0" then "0011?3:0"
                // (separator shown as ?). The last chunk takes 683 & 0x0F = 0x0B for 0x0011. Then
                // 683 >> 4 = 42, so 0x0010 gets 0x2A, on empty stored bytes.
                vbat_str += "sregb  0x" + offset + "  " + String.Format("0x{0:X2}", hash[offset]) + "  /  ";

                // for next time
                val >>= mask1[block];
            }
            return (vbat_str);
        }

        // head parsexls
        private int ParseXlsSheet(string filename, string sheetname, DataTable _tab)
        {
            // Tracks the worksheet row being read so the error message can name the row where
            // parsing failed.
            int currentline = 0;
            int ret;
            // Each call opens the workbook on its own and closes it again after the try/catch, on
            // success and after a caught error alike.
            MSExcelOperation.MSExcel meo = new MSExcelOperation.MSExcel();
            meo.Workbooks_Open(filename);

            try
            {
                // Sheets are searched by exact, case-sensitive name from index 1; if none matches,
                // nothing is added and the result is still 0.
                for (int sc = 1; sc <= meo.Sheets_GetSheetCount(); sc++)
                {
                    string worksheetname = meo.Sheets_GetSheetName(sc);
                    if (worksheetname == sheetname)
                    {
                        Set_Text_output("ParseXlsSheet - [" + worksheetname + "]");
                        object[,] xlssheetcontent = meo.Sheets_GetSheetValues(sc);
                        // The cell array is indexed from 1 here; rows run up to the first upper
                        // bound, and columns 1, 3, 4 and 5 are read.
                        int xlssheet_maxrow = xlssheetcontent.GetUpperBound(0);
                        int xlssheet_maxcol = xlssheetcontent.GetUpperBound(1);
                        Regex empty = new Regex(@"^[ \t]*$");
                        Regex module = new Regex(@"^Module:(.*)");
                        // One dictionary per sheet, so register bytes are merged across the rows
                        // of a sheet but start again from zero on the next sheet.
                        Dictionary<string, int> hash_val = new Dictionary<string, int>();
                        // Reading starts at row 3, so the first two rows of the sheet are never
                        // turned into table rows.
                        for (int r = 3; r <= xlssheet_maxrow; r++)
                        {
                            // Integer percent of rows read; with 200 rows, row 3 gives 1 and row
                            // 200 gives 100. The gencases and runsim bars show the same value.
                            this.progressBar_parsexls_progress.Value = r * 100 / xlssheet_maxrow;
                            this.progressBar_gencases_progress.Value = this.progressBar_parsexls_progress.Value;
                            this.progressBar_runsim_progress.Value = this.progressBar_parsexls_progress.Value;
                            currentline = r;
                            // Column 1 holds the name and column 3 the value; empty cells become
                            // "" after trimming.
                            string _varname = ((xlssheetcontent[r, 1] != null) ? xlssheetcontent[r, 1].ToString().Trim() : "");
                            string _varval  = ((xlssheetcontent[r, 3] != null) ? xlssheetcontent[r, 3].ToString().Trim() : "");
                            if (empty.IsMatch(_varname) == false)
                            {
                                if (module.IsMatch(_varname) == true)
                                {
                                    // "Module:Foo" becomes the section header "[Foo]" and a
                                    // comment line "; [Foo] ----…". Its type, address and command
                                    // fields are left empty.
                                    string mod_opr = Regex.Replace(_varname, @"^Module:(.*)", "[$1]");
                                    string mod_opr_cmt = Regex.Replace(_varname, @"^Module:(.*)", @"; [$1] -----------------------------------------");
                                    _tab.Rows.Add(new object[] { _varname, _varval, "", "", mod_opr, mod_opr_cmt });
                                }
                                else
                                {
                                    // A blank value is replaced by the literal "NULL_DEFAULT". For
                                    // a U or S type this text later makes int.Parse throw, which
                                    // ends the sheet through the catch below.
                                    if (empty.IsMatch(_varval) == true)
                                    {
                                        // if no value, set to default
                                        _varval = "NULL_DEFAULT";
                                    }
                                    // A leading '&' is removed, so "&0x10" is kept as "0x10".
                                    if (_varval[0] == '&')
                                    {
                                        _varval = Regex.Replace(_varval, @"&(.*)", "$1");
                                    }
                                    // Column 4 gives the type and column 5 the address, both
                                    // upper-cased. Only the first character of the type selects
                                    // the branch below.
                                    string opr_type = ((xlssheetcontent[r, 4] != null) ? xlssheetcontent[r, 4].ToString().ToUpper().Trim() : "");
                                    string opr_addr = ((xlssheetcontent[r, 5] != null) ? xlssheetcontent[r, 5].ToString().ToUpper().Trim() : "");
                                    string opr_comment = String.Format("{0,-20}", _varname) + " = " + _varval;
                                    string opr_vbat_string = "";
                                    if ((empty.IsMatch(opr_type) == false) && (empty.IsMatch(opr_addr) == false))
                                    {
                                        // Type A names a file under "reg" beside the executable,
                                        // whose lines give one whitespace-separated type and
                                        // address per value in the cell.
                                        if (opr_type[0] == 'A')     // address
                                        {
                                            string opr_addr_file = Path.Combine(Path.Combine(Application.StartupPath, "reg"), opr_addr);
                                            if (File.Exists(opr_addr_file) == false)
                                            {
                                                Set_Text_output("Error: The opr address file [" + opr_addr_file + "] does not exist.");
                                            }
                                            else
                                            {
                                                List<int> _values = new List<int>();
                                                // Only when read_val_from_string_to_array returns 0
                                                // are the values paired with the file's lines, in
                                                // order.
                                                if (read_val_from_string_to_array(_values, _varval) == 0)
                                                {
                                                    using (TextReader _t = new StreamReader(opr_addr_file))
                                                    {
                                                        foreach (int _v in _values)
                                                        {
                                                            // When the file has fewer lines than there are
                                                            // values, ReadLine gives null and the extra values
                                                            // add nothing.
                                                            string _a = _t.ReadLine();
                                                            if (String.IsNullOrEmpty(_a) == false)
                                                            {
                                                                string[] _b = Regex.Split(_a, @"[ \t]+");
                                                                // Each file line overwrites the row's type and
                                                                // address, so the stored table row shows those of
                                                                // the last line read.
                                                                opr_type = _b[0].Trim();
                                                                opr_addr = _b[1].ToUpper().Trim();
                                                                opr_vbat_string += generate_vbat_string(_v, opr_type, opr_addr, hash_val);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if ((opr_type[0] == 'U') || (opr_type[0] == 'S'))
                                        {
                                            // Unsigned or signed types take the cell value as a
                                            // decimal integer; hex text such as "0x10" makes
                                            // int.Parse throw.
                                            opr_vbat_string = generate_vbat_string(int.Parse(_varval), opr_type, opr_addr, hash_val);
                                        }
                                        else if (opr_type[0] == 'C')     // capture-command
                                        {
                                            // Capture-command rows only copy the value into the
                                            // matching shading text box. Unknown names are ignored
                                            // and give an empty command string.
                                            switch (opr_addr)
                                            {
                                                case "LS_R" : textBox_genshading_selLSR.Text = _varval; break;
                                                case "LS_G" : textBox_genshading_selLSG.Text = _varval; break;
                                                case "LS_B" : textBox_genshading_selLSB.Text = _varval; break;
                                                case "CS_R" : textBox_genshading_selCSR.Text = _varval; break;
                                                case "CS_G" : textBox_genshading_selCSG.Text = _varval; break;
                                                case "CS_B" : textBox_genshading_selCSB.Text = _varval; break;
                                            }
                                        }
                                        else
                                        {
                                            Set_Text_output("Error: Unknown opr type.");
                                        }
                                    }
                                    // Table columns in order: name, value, type, address, the
                                    // "name = value" comment padded to 20 characters, and the
                                    // generated command string.
                                    _tab.Rows.Add(new object[] { _varname, _varval, opr_type, opr_addr, opr_comment, opr_vbat_string });
                                }
                            }
                        }
                        // Stops at the first sheet with the requested name.
                        break;
                    }
                }
                // 0 means the loop finished without an exception, including when no sheet matched.
                ret = 0;
            }
            catch (Exception ex)
            {
                // Logs the last row reached, returns 1, and keeps any rows already added to the
                // table.
                Set_Text_output("Error: ParseXlsSheet fail. (" + currentline + ")");
                Set_Text_output(ex.ToString());
                ret = 1;
            }
            // Reached after success and after a caught error, so Excel is closed in both cases.
            meo.Workbook_Close(false);
            meo.Workbooks_Close();
            meo.App_Quit();
            return (ret);
        }

        private int ParseXlsFile(string filename, DataTable _tab)
        {
            // Sheets are parsed in the order Register, ALC, Apical into the same table. Results
            // are ORed, so the total is 1 if any sheet failed, and later sheets are still read
            // after an earlier one fails.
            int ret = 0;
            ret |= ParseXlsSheet(filename, "Register", _tab);
            ret |= ParseXlsSheet(filename, "ALC", _tab);
            ret |= ParseXlsSheet(filename, "Apical", _tab);
            return (ret);
        }
    }
}
