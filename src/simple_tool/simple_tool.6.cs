/*
 * Builds the ten-tab tool window, a shared read-only output box and exit button, and hooks up
 * event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using simple_tool.Properties;

namespace simple_tool {
    public partial class simple_tool : Form
    {
        /// <summary>
        /// Layout stays suspended while properties are set, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(simple_tool));
            button_parsexls_selxls = new Button();
            richTextBox_output = new RichTextBox();
            button_exit = new Button();
            tabControl_simpletool_funcs = new TabControl();
            tabPage_showimg = new TabPage();
            panel_showimg_info = new Panel();
            richTextBox_showimg_info = new RichTextBox();
            comboBox_showimg_zoomrate = new ComboBox();
            button_showimg_zoomin = new Button();
            button_showimg_zoomout = new Button();
            panel_showimg_img = new Panel();
            pictureBox_showimg_img = new PictureBox();
            panel_showimg_mode = new Panel();
            label11 = new Label();
            radioButton_showimg_mode_normal = new RadioButton();
            radioButton_showimg_mode_zoom = new RadioButton();
            radioButton_showimg_mode_center = new RadioButton();
            panel_showimg_raw = new Panel();
            textBox_showimg_raw_bitwidth = new TextBox();
            label21 = new Label();
            label10 = new Label();
            checkBox_showimg_save = new CheckBox();
            label9 = new Label();
            comboBox_showimg_raw_type = new ComboBox();
            textBox_showimg_raw_height = new TextBox();
            textBox_showimg_raw_width = new TextBox();
            button_showimg_show = new Button();
            textBox_showimg_imgfile = new TextBox();
            button_showimg_selimg = new Button();
            tabPage_parsexls = new TabPage();
            textBox_parsexls_vbatfile = new TextBox();
            label14 = new Label();
            label13 = new Label();
            textBox_parsexls_inifile = new TextBox();
            panel_parsexls_control = new Panel();
            checkBox_parsexls_savemask = new CheckBox();
            checkBox_parsexls_savevbat_w_capcmd = new CheckBox();
            checkBox_parsexls_savelscsvbat = new CheckBox();
            checkBox_parsexls_saveini = new CheckBox();
            checkBox_parsexls_savevbat = new CheckBox();
            label1 = new Label();
            textBox_parsexls_simpath = new TextBox();
            progressBar_parsexls_progress = new ProgressBar();
            button_parsexls_single_selsimpath = new Button();
            dataGridView_parsexls_data = new DataGridView();
            tabPage_gencases = new TabPage();
            panel_gencases_control = new Panel();
            checkedListBox_gencases_moveext = new CheckedListBox();
            checkBox_gencases_saveinivbat = new CheckBox();
            checkBox_gencases_moverundata = new CheckBox();
            checkBox_gencases_batchrun = new CheckBox();
            label6 = new Label();
            label5 = new Label();
            textBox_gencases_progress = new TextBox();
            textBox_gencases_casename = new TextBox();
            progressBar_gencases_progress = new ProgressBar();
            label4 = new Label();
            label3 = new Label();
            richTextBox_gencases_overwritten = new RichTextBox();
            richTextBox_gencases_newsettings = new RichTextBox();
            button_gencases_generate = new Button();
            textBox_gencases_casespath = new TextBox();
            textBox_gencases_basepath = new TextBox();
            button_gencases_selcases = new Button();
            button_gencases_selbase = new Button();
            tabPage_runsim = new TabPage();
            textBox_runsim_specificexepath = new TextBox();
            button_runsim_select_specificexe = new Button();
            panel_runsim_control = new Panel();
            checkBox_runsim_usespecificexe = new CheckBox();
            checkBox_runsim_runselini = new CheckBox();
            textBox_runsim_setting_path = new TextBox();
            button_runsim_select_settingpath = new Button();
            progressBar_runsim_progress = new ProgressBar();
            richTextBox_runsim_output = new RichTextBox();
            button_runsim_run = new Button();
            tabPage_cmpimg = new TabPage();
            button_cmpimg_refreshreal = new Button();
            button_cmpimg_refreshsim = new Button();
            listBox_cmpimg_results = new ListBox();
            button_cmpimg_batchcmp = new Button();
            button_cmpimg_cmp = new Button();
            label8 = new Label();
            listBox_cmpimg_realoutimgs = new ListBox();
            label7 = new Label();
            listBox_cmpimg_simoutimgs = new ListBox();
            textBox_cmpimg_realoutpath = new TextBox();
            textBox_cmpimg_simoutpath = new TextBox();
            button_cmpimg_selrealoutpath = new Button();
            button_cmpimg_selsimoutpath = new Button();
            tabPage_genshading = new TabPage();
            textBox_genshading_cs_ofst = new TextBox();
            textBox_genshading_cs_ctl = new TextBox();
            label18 = new Label();
            label19 = new Label();
            textBox_genshading_ls_ofst = new TextBox();
            textBox_genshading_ls_ctl = new TextBox();
            label17 = new Label();
            label12 = new Label();
            textBox_parsexls_csvbatfile = new TextBox();
            label15 = new Label();
            label16 = new Label();
            textBox_parsexls_lsvbatfile = new TextBox();
            button_genshading_gen = new Button();
            textBox_genshading_selCSB = new TextBox();
            button_genshading_selCSB = new Button();
            textBox_genshading_selCSG = new TextBox();
            textBox_genshading_selCSR = new TextBox();
            button_genshading_selCSG = new Button();
            button_genshading_selCSR = new Button();
            textBox_genshading_selLSB = new TextBox();
            button_genshading_selLSB = new Button();
            textBox_genshading_selLSG = new TextBox();
            textBox_genshading_selLSR = new TextBox();
            button_genshading_selLSG = new Button();
            button_genshading_selLSR = new Button();
            tabPage_dcraw = new TabPage();
            progressBar_dcraw_progress = new ProgressBar();
            richTextBox_dcraw_output = new RichTextBox();
            textBox_dcraw_filename = new TextBox();
            button_dcraw_select_file = new Button();
            button_dcraw_convert = new Button();
            panel_dcraw_bitwidth = new Panel();
            radioButton_dcraw_bw8 = new RadioButton();
            label_dcraw_bitwidth = new Label();
            radioButton_dcraw_bw12 = new RadioButton();
            radioButton_dcraw_bw10 = new RadioButton();
            tabPage_parsecalibin = new TabPage();
            panel1 = new Panel();
            checkBox_parsecalibin_genaligntxt = new CheckBox();
            checkBox_parsecalibin_gentxt = new CheckBox();
            progressBar_parsecalibin_progress = new ProgressBar();
            richTextBox_parsecalibin_output = new RichTextBox();
            textBox_parsecalibin_filename = new TextBox();
            button_parsecalibin_select_file = new Button();
            button_parsecalibin_parse = new Button();
            tabPage_genbin = new TabPage();
            textBox_genbin_descriptor = new TextBox();
            button_genbin_seldescriptor = new Button();
            dataGridView_genbin = new DataGridView();
            richTextBox_genbin_info = new RichTextBox();
            panel_genbin_control = new Panel();
            checkBox_genbin_genalignedbytes = new CheckBox();
            checkBox_genbin_gentagdata = new CheckBox();
            checkBox_genbin_gentag = new CheckBox();
            panel_genbin_libver = new Panel();
            label20 = new Label();
            textBox_genbin_libvernum = new TextBox();
            label2 = new Label();
            textBox_genbin_libstr = new TextBox();
            checkBox_genbin_appendver = new CheckBox();
            checkBox_genbin_compress = new CheckBox();
            checkBox_genbin_binalignen = new CheckBox();
            checkBox_genbin_gentxt = new CheckBox();
            checkBox_genbin_geneach = new CheckBox();
            progressBar_genbin_progress = new ProgressBar();
            textBox_genbin_iqxls = new TextBox();
            button_genbin_selxls = new Button();
            button_genbin_gen = new Button();
            tabPag_convertopr = new TabPage();
            richTextBox_convertopr_out = new RichTextBox();
            progressBar_convertopr_progress = new ProgressBar();
            panel_convertopr_control = new Panel();
            checkBox_convertopr_gen_timestamp = new CheckBox();
            checkBox_convertopr_ref_oldtable = new CheckBox();
            panel_convertoprz_fromimg_control = new Panel();
            label25 = new Label();
            textBox_convertopr_fromimg_tag = new TextBox();
            checkBox_convertopr_fromimg = new CheckBox();
            button_convertopr_convert = new Button();
            textBox_convertopr_base_filename = new TextBox();
            textBox_convertopr_dump_filename = new TextBox();
            button_convertopr_sel_base_file = new Button();
            button_convertopr_sel_dump_file = new Button();
            label_release_date = new Label();
            dataSet_genbin = new DataSet();
            label22 = new Label();
            textBox1 = new TextBox();
            label23 = new Label();
            textBox2 = new TextBox();
            tabControl_simpletool_funcs.SuspendLayout();
            tabPage_showimg.SuspendLayout();
            panel_showimg_info.SuspendLayout();
            panel_showimg_img.SuspendLayout();
            ((ISupportInitialize)(pictureBox_showimg_img)).BeginInit();
            panel_showimg_mode.SuspendLayout();
            panel_showimg_raw.SuspendLayout();
            tabPage_parsexls.SuspendLayout();
            panel_parsexls_control.SuspendLayout();
            ((ISupportInitialize)(dataGridView_parsexls_data)).BeginInit();
            tabPage_gencases.SuspendLayout();
            panel_gencases_control.SuspendLayout();
            tabPage_runsim.SuspendLayout();
            panel_runsim_control.SuspendLayout();
            tabPage_cmpimg.SuspendLayout();
            tabPage_genshading.SuspendLayout();
            tabPage_dcraw.SuspendLayout();
            panel_dcraw_bitwidth.SuspendLayout();
            tabPage_parsecalibin.SuspendLayout();
            panel1.SuspendLayout();
            tabPage_genbin.SuspendLayout();
            ((ISupportInitialize)(dataGridView_genbin)).BeginInit();
            panel_genbin_control.SuspendLayout();
            panel_genbin_libver.SuspendLayout();
            tabPag_convertopr.SuspendLayout();
            panel_convertopr_control.SuspendLayout();
            panel_convertoprz_fromimg_control.SuspendLayout();
            ((ISupportInitialize)(dataSet_genbin)).BeginInit();
            SuspendLayout();
            // 
            // button_parsexls_selxls
            // 
            button_parsexls_selxls.DialogResult = DialogResult.Cancel;
            button_parsexls_selxls.Font = new Font("Calibri", 9F, FontStyle.Bold);
            button_parsexls_selxls.Location = new Point(6, 103);
            button_parsexls_selxls.Name = "button_parsexls_selxls";
            button_parsexls_selxls.Size = new Size(177, 80);
            button_parsexls_selxls.TabIndex = 1;
            button_parsexls_selxls.Text = "Select XLS File!";
            button_parsexls_selxls.UseVisualStyleBackColor = true;
            button_parsexls_selxls.Click += new EventHandler(button_parsexls_selxls_Click);
            // 
            // richTextBox_output
            // 
            richTextBox_output.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 136);
            richTextBox_output.Location = new Point(12, 533);
            richTextBox_output.Name = "richTextBox_output";
            richTextBox_output.ReadOnly = true;
            richTextBox_output.Size = new Size(981, 80);
            richTextBox_output.TabIndex = 1;
            richTextBox_output.TabStop = false;
            richTextBox_output.Text = "";
            // 
            // button_exit
            // 
            button_exit.Location = new Point(895, 2);
            button_exit.Name = "button_exit";
            button_exit.Size = new Size(96, 29);
            button_exit.TabIndex = 0;
            button_exit.Text = "Exit";
            button_exit.UseVisualStyleBackColor = true;
            button_exit.Click += new EventHandler(button_exit_Click);
            // 
            // tabControl_simpletool_funcs
            // 
            tabControl_simpletool_funcs.Controls.Add(tabPage_showimg);
            tabControl_simpletool_funcs.Controls.Add(tabPage_parsexls);
            tabControl_simpletool_funcs.Controls.Add(tabPage_gencases);
            tabControl_simpletool_funcs.Controls.Add(tabPage_runsim);
            tabControl_simpletool_funcs.Controls.Add(tabPage_cmpimg);
            tabControl_simpletool_funcs.Controls.Add(tabPage_genshading);
            tabControl_simpletool_funcs.Controls.Add(tabPage_dcraw);
            tabControl_simpletool_funcs.Controls.Add(tabPage_parsecalibin);
            tabControl_simpletool_funcs.Controls.Add(tabPage_genbin);
            tabControl_simpletool_funcs.Controls.Add(tabPag_convertopr);
            tabControl_simpletool_funcs.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabControl_simpletool_funcs.Location = new Point(12, 37);
            tabControl_simpletool_funcs.Name = "tabControl_simpletool_funcs";
            tabControl_simpletool_funcs.SelectedIndex = 0;
            tabControl_simpletool_funcs.Size = new Size(981, 489);
            tabControl_simpletool_funcs.TabIndex = 1;
            // 
            // tabPage_showimg
            // 
            tabPage_showimg.Controls.Add(panel_showimg_info);
            tabPage_showimg.Controls.Add(panel_showimg_img);
            tabPage_showimg.Controls.Add(panel_showimg_mode);
            tabPage_showimg.Controls.Add(panel_showimg_raw);
            tabPage_showimg.Controls.Add(button_showimg_show);
            tabPage_showimg.Controls.Add(textBox_showimg_imgfile);
            tabPage_showimg.Controls.Add(button_showimg_selimg);
            tabPage_showimg.Location = new Point(4, 23);
            tabPage_showimg.Name = "tabPage_showimg";
            tabPage_showimg.Padding = new Padding(3);
            tabPage_showimg.Size = new Size(973, 462);
            tabPage_showimg.TabIndex = 4;
            tabPage_showimg.Text = "Show Images";
            tabPage_showimg.UseVisualStyleBackColor = true;
            // 
            // panel_showimg_info
            // 
            panel_showimg_info.BackColor = Color.Transparent;
            panel_showimg_info.Controls.Add(richTextBox_showimg_info);
            panel_showimg_info.Controls.Add(comboBox_showimg_zoomrate);
            panel_showimg_info.Controls.Add(button_showimg_zoomin);
            panel_showimg_info.Controls.Add(button_showimg_zoomout);
            panel_showimg_info.Location = new Point(6, 47);
            panel_showimg_info.Name = "panel_showimg_info";
            panel_showimg_info.Size = new Size(177, 101);
            panel_showimg_info.TabIndex = 18;
            // 
            // richTextBox_showimg_info
            // 
            richTextBox_showimg_info.BackColor = SystemColors.Control;
            richTextBox_showimg_info.BorderStyle = BorderStyle.None;
            richTextBox_showimg_info.DetectUrls = false;
            richTextBox_showimg_info.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox_showimg_info.ForeColor = Color.DarkGreen;
            richTextBox_showimg_info.Location = new Point(4, 32);
            richTextBox_showimg_info.Name = "richTextBox_showimg_info";
            richTextBox_showimg_info.ReadOnly = true;
            richTextBox_showimg_info.ScrollBars = RichTextBoxScrollBars.None;
            richTextBox_showimg_info.ShortcutsEnabled = false;
            richTextBox_showimg_info.Size = new Size(169, 66);
            richTextBox_showimg_info.TabIndex = 18;
            richTextBox_showimg_info.TabStop = false;
            richTextBox_showimg_info.Text = "";
            // 
            // comboBox_showimg_zoomrate
            // 
            comboBox_showimg_zoomrate.FormattingEnabled = true;
            comboBox_showimg_zoomrate.Items.AddRange(new object[] {
            "10%",
            "25%",
            "50%",
            "100%",
            "125%",
            "150%",
            "200%",
            "300%",
            "400%",
            "500%",
            "600%",
            "700%",
            "800%",
            "900%",
            "1000%"});
            comboBox_showimg_zoomrate.Location = new Point(61, 4);
            comboBox_showimg_zoomrate.MaxDropDownItems = 24;
            comboBox_showimg_zoomrate.Name = "comboBox_showimg_zoomrate";
            comboBox_showimg_zoomrate.Size = new Size(112, 22);
            comboBox_showimg_zoomrate.TabIndex = 0;
            comboBox_showimg_zoomrate.SelectedIndexChanged += new EventHandler(comboBox_showimg_zoomrate_SelectedIndexChanged);
            // 
            // button_showimg_zoomin
            // 
            button_showimg_zoomin.BackColor = Color.Transparent;
            button_showimg_zoomin.BackgroundImage = Resources.magnifier_zoom_in;
            button_showimg_zoomin.BackgroundImageLayout = ImageLayout.Zoom;
            button_showimg_zoomin.Cursor = Cursors.Hand;
            button_showimg_zoomin.DialogResult = DialogResult.Cancel;
            button_showimg_zoomin.FlatAppearance.BorderSize = 0;
            button_showimg_zoomin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button_showimg_zoomin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button_showimg_zoomin.FlatStyle = FlatStyle.Flat;
            button_showimg_zoomin.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_showimg_zoomin.Location = new Point(3, 3);
            button_showimg_zoomin.Name = "button_showimg_zoomin";
            button_showimg_zoomin.Size = new Size(23, 23);
            button_showimg_zoomin.TabIndex = 20;
            button_showimg_zoomin.TabStop = false;
            button_showimg_zoomin.UseVisualStyleBackColor = false;
            button_showimg_zoomin.Click += new EventHandler(button_showimg_zoomin_Click);
            // 
            // button_showimg_zoomout
            // 
            button_showimg_zoomout.BackgroundImage = Resources.magnifier_zoom_out;
            button_showimg_zoomout.BackgroundImageLayout = ImageLayout.Zoom;
            button_showimg_zoomout.Cursor = Cursors.Hand;
            button_showimg_zoomout.DialogResult = DialogResult.Cancel;
            button_showimg_zoomout.FlatAppearance.BorderSize = 0;
            button_showimg_zoomout.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button_showimg_zoomout.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button_showimg_zoomout.FlatStyle = FlatStyle.Flat;
            button_showimg_zoomout.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_showimg_zoomout.Location = new Point(32, 3);
            button_showimg_zoomout.Name = "button_showimg_zoomout";
            button_showimg_zoomout.Size = new Size(23, 23);
            button_showimg_zoomout.TabIndex = 21;
            button_showimg_zoomout.TabStop = false;
            button_showimg_zoomout.UseVisualStyleBackColor = true;
            button_showimg_zoomout.Click += new EventHandler(button_showimg_zoomout_Click);
            // 
            // panel_showimg_img
            // 
            panel_showimg_img.AllowDrop = true;
            panel_showimg_img.AutoScroll = true;
            panel_showimg_img.BackColor = Color.AliceBlue;
            panel_showimg_img.Controls.Add(pictureBox_showimg_img);
            panel_showimg_img.Location = new Point(189, 47);
            panel_showimg_img.Name = "panel_showimg_img";
            panel_showimg_img.Size = new Size(775, 409);
            panel_showimg_img.TabIndex = 17;
            panel_showimg_img.DragDrop += new DragEventHandler(textBox_showimg_imgfile_DragDrop);
            panel_showimg_img.DragEnter += new DragEventHandler(textBox_showimg_imgfile_DragEnter);
            panel_showimg_img.MouseMove += new MouseEventHandler(panel_showimg_img_MouseMove);
            // 
            // pictureBox_showimg_img
            // 
            pictureBox_showimg_img.BackColor = Color.Transparent;
            pictureBox_showimg_img.Location = new Point(0, 0);
            pictureBox_showimg_img.Margin = new Padding(0);
            pictureBox_showimg_img.Name = "pictureBox_showimg_img";
            pictureBox_showimg_img.Size = new Size(775, 409);
            pictureBox_showimg_img.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox_showimg_img.TabIndex = 8;
            pictureBox_showimg_img.TabStop = false;
            pictureBox_showimg_img.MouseLeave += new EventHandler(pictureBox_showimg_img_MouseLeave);
            pictureBox_showimg_img.MouseMove += new MouseEventHandler(pictureBox_showimg_img_MouseMove);
            // 
            // panel_showimg_mode
            // 
            panel_showimg_mode.BackColor = Color.LightYellow;
            panel_showimg_mode.BorderStyle = BorderStyle.FixedSingle;
            panel_showimg_mode.Controls.Add(label11);
            panel_showimg_mode.Controls.Add(radioButton_showimg_mode_normal);
            panel_showimg_mode.Controls.Add(radioButton_showimg_mode_zoom);
            panel_showimg_mode.Controls.Add(radioButton_showimg_mode_center);
            panel_showimg_mode.Location = new Point(6, 382);
            panel_showimg_mode.Name = "panel_showimg_mode";
            panel_showimg_mode.Size = new Size(177, 74);
            panel_showimg_mode.TabIndex = 5;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(3, 4);
            label11.Name = "label11";
            label11.Size = new Size(70, 14);
            label11.TabIndex = 0;
            label11.Text = "Show Mode";
            // 
            // radioButton_showimg_mode_normal
            // 
            radioButton_showimg_mode_normal.AutoSize = true;
            radioButton_showimg_mode_normal.Checked = true;
            radioButton_showimg_mode_normal.Location = new Point(8, 26);
            radioButton_showimg_mode_normal.Name = "radioButton_showimg_mode_normal";
            radioButton_showimg_mode_normal.Size = new Size(65, 18);
            radioButton_showimg_mode_normal.TabIndex = 1;
            radioButton_showimg_mode_normal.TabStop = true;
            radioButton_showimg_mode_normal.Text = "Normal";
            radioButton_showimg_mode_normal.UseVisualStyleBackColor = true;
            radioButton_showimg_mode_normal.CheckedChanged += new EventHandler(radioButton_showimg_mode_normal_CheckedChanged);
            // 
            // radioButton_showimg_mode_zoom
            // 
            radioButton_showimg_mode_zoom.AutoSize = true;
            radioButton_showimg_mode_zoom.Location = new Point(8, 50);
            radioButton_showimg_mode_zoom.Name = "radioButton_showimg_mode_zoom";
            radioButton_showimg_mode_zoom.Size = new Size(87, 18);
            radioButton_showimg_mode_zoom.TabIndex = 3;
            radioButton_showimg_mode_zoom.Text = "Fit Window";
            radioButton_showimg_mode_zoom.UseVisualStyleBackColor = true;
            radioButton_showimg_mode_zoom.CheckedChanged += new EventHandler(radioButton_showimg_mode_zoom_CheckedChanged);
            // 
            // radioButton_showimg_mode_center
            // 
            radioButton_showimg_mode_center.AutoSize = true;
            radioButton_showimg_mode_center.Location = new Point(89, 26);
            radioButton_showimg_mode_center.Name = "radioButton_showimg_mode_center";
            radioButton_showimg_mode_center.Size = new Size(60, 18);
            radioButton_showimg_mode_center.TabIndex = 2;
            radioButton_showimg_mode_center.Text = "Center";
            radioButton_showimg_mode_center.UseVisualStyleBackColor = true;
            radioButton_showimg_mode_center.CheckedChanged += new EventHandler(radioButton_showimg_mode_center_CheckedChanged);
            // 
            // panel_showimg_raw
            // 
            panel_showimg_raw.BackColor = Color.LightYellow;
            panel_showimg_raw.BorderStyle = BorderStyle.FixedSingle;
            panel_showimg_raw.Controls.Add(textBox_showimg_raw_bitwidth);
            panel_showimg_raw.Controls.Add(label21);
            panel_showimg_raw.Controls.Add(label10);
            panel_showimg_raw.Controls.Add(checkBox_showimg_save);
            panel_showimg_raw.Controls.Add(label9);
            panel_showimg_raw.Controls.Add(comboBox_showimg_raw_type);
            panel_showimg_raw.Controls.Add(textBox_showimg_raw_height);
            panel_showimg_raw.Controls.Add(textBox_showimg_raw_width);
            panel_showimg_raw.Location = new Point(6, 242);
            panel_showimg_raw.Name = "panel_showimg_raw";
            panel_showimg_raw.Size = new Size(177, 134);
            panel_showimg_raw.TabIndex = 12;
            panel_showimg_raw.Visible = false;
            // 
            // textBox_showimg_raw_bitwidth
            // 
            textBox_showimg_raw_bitwidth.Location = new Point(89, 83);
            textBox_showimg_raw_bitwidth.Name = "textBox_showimg_raw_bitwidth";
            textBox_showimg_raw_bitwidth.Size = new Size(83, 22);
            textBox_showimg_raw_bitwidth.TabIndex = 3;
            textBox_showimg_raw_bitwidth.Text = "8";
            textBox_showimg_raw_bitwidth.WordWrap = false;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(5, 86);
            label21.Name = "label21";
            label21.Size = new Size(82, 14);
            label21.TabIndex = 14;
            label21.Text = "Raw Bitwidth:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(5, 60);
            label10.Name = "label10";
            label10.Size = new Size(75, 14);
            label10.TabIndex = 13;
            label10.Text = "Raw Height :";
            // 
            // checkBox_showimg_save
            // 
            checkBox_showimg_save.AutoSize = true;
            checkBox_showimg_save.Location = new Point(8, 110);
            checkBox_showimg_save.Name = "checkBox_showimg_save";
            checkBox_showimg_save.Size = new Size(86, 18);
            checkBox_showimg_save.TabIndex = 3;
            checkBox_showimg_save.Text = "Save result";
            checkBox_showimg_save.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(5, 34);
            label9.Name = "label9";
            label9.Size = new Size(72, 14);
            label9.TabIndex = 12;
            label9.Text = "Raw Width :";
            // 
            // comboBox_showimg_raw_type
            // 
            comboBox_showimg_raw_type.FormattingEnabled = true;
            comboBox_showimg_raw_type.Items.AddRange(new object[] {
            "YUV444",
            "YUV422_YUYV",
            "YUV422_UYVY",
            "YUV420",
            "RGB888_RGB",
            "RGB888_BGR",
            "RGB565_RGB_HL",
            "RGB565_RGB_LH",
            "RGB555",
            "RGB444",
            "BAYER_RGGB",
            "BAYER_GRBG",
            "BAYER_GBRG",
            "BAYER_BGGR",
            "AITBAYER_RGGB",
            "AITBAYER_GRBG",
            "AITBAYER_GBRG",
            "AITBAYER_BGGR"});
            comboBox_showimg_raw_type.Location = new Point(3, 3);
            comboBox_showimg_raw_type.MaxDropDownItems = 24;
            comboBox_showimg_raw_type.Name = "comboBox_showimg_raw_type";
            comboBox_showimg_raw_type.Size = new Size(169, 22);
            comboBox_showimg_raw_type.TabIndex = 0;
            comboBox_showimg_raw_type.Text = "Select Raw Type...";
            // 
            // textBox_showimg_raw_height
            // 
            textBox_showimg_raw_height.Location = new Point(89, 57);
            textBox_showimg_raw_height.Name = "textBox_showimg_raw_height";
            textBox_showimg_raw_height.Size = new Size(83, 22);
            textBox_showimg_raw_height.TabIndex = 2;
            textBox_showimg_raw_height.Text = "480";
            textBox_showimg_raw_height.WordWrap = false;
            // 
            // textBox_showimg_raw_width
            // 
            textBox_showimg_raw_width.Location = new Point(89, 31);
            textBox_showimg_raw_width.Name = "textBox_showimg_raw_width";
            textBox_showimg_raw_width.Size = new Size(83, 22);
            textBox_showimg_raw_width.TabIndex = 1;
            textBox_showimg_raw_width.Text = "640";
            textBox_showimg_raw_width.WordWrap = false;
            // 
            // button_showimg_show
            // 
            button_showimg_show.DialogResult = DialogResult.Cancel;
            button_showimg_show.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_showimg_show.Location = new Point(6, 154);
            button_showimg_show.Name = "button_showimg_show";
            button_showimg_show.Size = new Size(177, 80);
            button_showimg_show.TabIndex = 1;
            button_showimg_show.Text = "Show!";
            button_showimg_show.UseVisualStyleBackColor = true;
            button_showimg_show.Click += new EventHandler(button_showimg_show_Click);
            // 
            // textBox_showimg_imgfile
            // 
            textBox_showimg_imgfile.AllowDrop = true;
            textBox_showimg_imgfile.Location = new Point(189, 13);
            textBox_showimg_imgfile.Name = "textBox_showimg_imgfile";
            textBox_showimg_imgfile.ReadOnly = true;
            textBox_showimg_imgfile.ShortcutsEnabled = false;
            textBox_showimg_imgfile.Size = new Size(775, 22);
            textBox_showimg_imgfile.TabIndex = 5;
            textBox_showimg_imgfile.TabStop = false;
            textBox_showimg_imgfile.WordWrap = false;
            textBox_showimg_imgfile.DragDrop += new DragEventHandler(textBox_showimg_imgfile_DragDrop);
            textBox_showimg_imgfile.DragEnter += new DragEventHandler(textBox_showimg_imgfile_DragEnter);
            // 
            // button_showimg_selimg
            // 
            button_showimg_selimg.DialogResult = DialogResult.Cancel;
            button_showimg_selimg.Location = new Point(6, 6);
            button_showimg_selimg.Name = "button_showimg_selimg";
            button_showimg_selimg.Size = new Size(177, 35);
            button_showimg_selimg.TabIndex = 0;
            button_showimg_selimg.Text = "Select an Image";
            button_showimg_selimg.UseVisualStyleBackColor = true;
            button_showimg_selimg.Click += new EventHandler(button_showimg_selimg_Click);
            // 
            // tabPage_parsexls
            // 
            tabPage_parsexls.Controls.Add(textBox_parsexls_vbatfile);
            tabPage_parsexls.Controls.Add(label14);
            tabPage_parsexls.Controls.Add(label13);
            tabPage_parsexls.Controls.Add(textBox_parsexls_inifile);
            tabPage_parsexls.Controls.Add(panel_parsexls_control);
            tabPage_parsexls.Controls.Add(label1);
            tabPage_parsexls.Controls.Add(textBox_parsexls_simpath);
            tabPage_parsexls.Controls.Add(progressBar_parsexls_progress);
            tabPage_parsexls.Controls.Add(button_parsexls_single_selsimpath);
            tabPage_parsexls.Controls.Add(dataGridView_parsexls_data);
            tabPage_parsexls.Controls.Add(button_parsexls_selxls);
            tabPage_parsexls.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabPage_parsexls.Location = new Point(4, 23);
            tabPage_parsexls.Name = "tabPage_parsexls";
            tabPage_parsexls.Padding = new Padding(3);
            tabPage_parsexls.Size = new Size(973, 462);
            tabPage_parsexls.TabIndex = 0;
            tabPage_parsexls.Text = "Parse XLS File";
            tabPage_parsexls.UseVisualStyleBackColor = true;
            // 
            // textBox_parsexls_vbatfile
            // 
            textBox_parsexls_vbatfile.Font = new Font("Calibri", 9F);
            textBox_parsexls_vbatfile.ForeColor = SystemColors.WindowText;
            textBox_parsexls_vbatfile.Location = new Point(296, 64);
            textBox_parsexls_vbatfile.Name = "textBox_parsexls_vbatfile";
            textBox_parsexls_vbatfile.ReadOnly = true;
            textBox_parsexls_vbatfile.ShortcutsEnabled = false;
            textBox_parsexls_vbatfile.Size = new Size(669, 22);
            textBox_parsexls_vbatfile.TabIndex = 16;
            textBox_parsexls_vbatfile.TabStop = false;
            textBox_parsexls_vbatfile.WordWrap = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Calibri", 9F);
            label14.Location = new Point(191, 67);
            label14.Name = "label14";
            label14.Size = new Size(92, 14);
            label14.TabIndex = 15;
            label14.Text = "VBAT File Name";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Calibri", 9F);
            label13.Location = new Point(191, 39);
            label13.Name = "label13";
            label13.Size = new Size(82, 14);
            label13.TabIndex = 14;
            label13.Text = "INI File Name";
            // 
            // textBox_parsexls_inifile
            // 
            textBox_parsexls_inifile.Font = new Font("Calibri", 9F);
            textBox_parsexls_inifile.ForeColor = SystemColors.WindowText;
            textBox_parsexls_inifile.Location = new Point(296, 36);
            textBox_parsexls_inifile.Name = "textBox_parsexls_inifile";
            textBox_parsexls_inifile.ReadOnly = true;
            textBox_parsexls_inifile.ShortcutsEnabled = false;
            textBox_parsexls_inifile.Size = new Size(669, 22);
            textBox_parsexls_inifile.TabIndex = 13;
            textBox_parsexls_inifile.TabStop = false;
            textBox_parsexls_inifile.WordWrap = false;
            // 
            // panel_parsexls_control
            // 
            panel_parsexls_control.Controls.Add(checkBox_parsexls_savemask);
            panel_parsexls_control.Controls.Add(checkBox_parsexls_savevbat_w_capcmd);
            panel_parsexls_control.Controls.Add(checkBox_parsexls_savelscsvbat);
            panel_parsexls_control.Controls.Add(checkBox_parsexls_saveini);
            panel_parsexls_control.Controls.Add(checkBox_parsexls_savevbat);
            panel_parsexls_control.Location = new Point(6, 202);
            panel_parsexls_control.Name = "panel_parsexls_control";
            panel_parsexls_control.Size = new Size(177, 133);
            panel_parsexls_control.TabIndex = 12;
            // 
            // checkBox_parsexls_savemask
            // 
            checkBox_parsexls_savemask.AutoSize = true;
            checkBox_parsexls_savemask.Font = new Font("Calibri", 9F);
            checkBox_parsexls_savemask.Location = new Point(3, 99);
            checkBox_parsexls_savemask.Name = "checkBox_parsexls_savemask";
            checkBox_parsexls_savemask.Size = new Size(159, 18);
            checkBox_parsexls_savemask.TabIndex = 4;
            checkBox_parsexls_savemask.Text = "All use maximum values";
            checkBox_parsexls_savemask.UseVisualStyleBackColor = true;
            // 
            // checkBox_parsexls_savevbat_w_capcmd
            // 
            checkBox_parsexls_savevbat_w_capcmd.AutoSize = true;
            checkBox_parsexls_savevbat_w_capcmd.Font = new Font("Calibri", 9F);
            checkBox_parsexls_savevbat_w_capcmd.Location = new Point(21, 51);
            checkBox_parsexls_savevbat_w_capcmd.Name = "checkBox_parsexls_savevbat_w_capcmd";
            checkBox_parsexls_savevbat_w_capcmd.Size = new Size(137, 18);
            checkBox_parsexls_savevbat_w_capcmd.TabIndex = 2;
            checkBox_parsexls_savevbat_w_capcmd.Text = "Append capture cmd";
            checkBox_parsexls_savevbat_w_capcmd.UseVisualStyleBackColor = true;
            // 
            // checkBox_parsexls_savelscsvbat
            // 
            checkBox_parsexls_savelscsvbat.AutoSize = true;
            checkBox_parsexls_savelscsvbat.Checked = true;
            checkBox_parsexls_savelscsvbat.CheckState = CheckState.Checked;
            checkBox_parsexls_savelscsvbat.Font = new Font("Calibri", 9F);
            checkBox_parsexls_savelscsvbat.Location = new Point(3, 75);
            checkBox_parsexls_savelscsvbat.Name = "checkBox_parsexls_savelscsvbat";
            checkBox_parsexls_savelscsvbat.Size = new Size(139, 18);
            checkBox_parsexls_savelscsvbat.TabIndex = 3;
            checkBox_parsexls_savelscsvbat.Text = "Save .ls.vbat & .cs.vbat";
            checkBox_parsexls_savelscsvbat.UseVisualStyleBackColor = true;
            // 
            // checkBox_parsexls_saveini
            // 
            checkBox_parsexls_saveini.AutoSize = true;
            checkBox_parsexls_saveini.Checked = true;
            checkBox_parsexls_saveini.CheckState = CheckState.Checked;
            checkBox_parsexls_saveini.Font = new Font("Calibri", 9F);
            checkBox_parsexls_saveini.Location = new Point(3, 3);
            checkBox_parsexls_saveini.Name = "checkBox_parsexls_saveini";
            checkBox_parsexls_saveini.Size = new Size(72, 18);
            checkBox_parsexls_saveini.TabIndex = 0;
            checkBox_parsexls_saveini.Text = "Save .ini";
            checkBox_parsexls_saveini.UseVisualStyleBackColor = true;
            // 
            // checkBox_parsexls_savevbat
            // 
            checkBox_parsexls_savevbat.AutoSize = true;
            checkBox_parsexls_savevbat.Checked = true;
            checkBox_parsexls_savevbat.CheckState = CheckState.Checked;
            checkBox_parsexls_savevbat.Font = new Font("Calibri", 9F);
            checkBox_parsexls_savevbat.Location = new Point(3, 27);
            checkBox_parsexls_savevbat.Name = "checkBox_parsexls_savevbat";
            checkBox_parsexls_savevbat.Size = new Size(80, 18);
            checkBox_parsexls_savevbat.TabIndex = 1;
            checkBox_parsexls_savevbat.Text = "Save .vbat";
            checkBox_parsexls_savevbat.UseVisualStyleBackColor = true;
            checkBox_parsexls_savevbat.CheckedChanged += new EventHandler(checkBox_parsexls_savevbat_CheckedChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 9F);
            label1.Location = new Point(191, 11);
            label1.Name = "label1";
            label1.Size = new Size(87, 14);
            label1.TabIndex = 10;
            label1.Text = "Simulator Path";
            // 
            // textBox_parsexls_simpath
            // 
            textBox_parsexls_simpath.Font = new Font("Calibri", 9F);
            textBox_parsexls_simpath.Location = new Point(296, 8);
            textBox_parsexls_simpath.Name = "textBox_parsexls_simpath";
            textBox_parsexls_simpath.ReadOnly = true;
            textBox_parsexls_simpath.ShortcutsEnabled = false;
            textBox_parsexls_simpath.Size = new Size(669, 22);
            textBox_parsexls_simpath.TabIndex = 9;
            textBox_parsexls_simpath.TabStop = false;
            textBox_parsexls_simpath.WordWrap = false;
            // 
            // progressBar_parsexls_progress
            // 
            progressBar_parsexls_progress.Location = new Point(6, 429);
            progressBar_parsexls_progress.Name = "progressBar_parsexls_progress";
            progressBar_parsexls_progress.Size = new Size(177, 27);
            progressBar_parsexls_progress.TabIndex = 8;
            // 
            // button_parsexls_single_selsimpath
            // 
            button_parsexls_single_selsimpath.DialogResult = DialogResult.Cancel;
            button_parsexls_single_selsimpath.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_parsexls_single_selsimpath.Location = new Point(6, 6);
            button_parsexls_single_selsimpath.Name = "button_parsexls_single_selsimpath";
            button_parsexls_single_selsimpath.Size = new Size(177, 35);
            button_parsexls_single_selsimpath.TabIndex = 0;
            button_parsexls_single_selsimpath.Text = "Select Simulator Directory";
            button_parsexls_single_selsimpath.UseVisualStyleBackColor = true;
            button_parsexls_single_selsimpath.Click += new EventHandler(button_sel_dir_Click);
            // 
            // dataGridView_parsexls_data
            // 
            dataGridView_parsexls_data.AllowUserToAddRows = false;
            dataGridView_parsexls_data.AllowUserToDeleteRows = false;
            dataGridView_parsexls_data.AllowUserToResizeRows = false;
            dataGridView_parsexls_data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView_parsexls_data.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridView_parsexls_data.BackgroundColor = Color.AliceBlue;
            dataGridView_parsexls_data.BorderStyle = BorderStyle.None;
            dataGridView_parsexls_data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_parsexls_data.Location = new Point(194, 103);
            dataGridView_parsexls_data.Name = "dataGridView_parsexls_data";
            dataGridView_parsexls_data.ReadOnly = true;
            dataGridView_parsexls_data.RowTemplate.Height = 24;
            dataGridView_parsexls_data.ShowCellErrors = false;
            dataGridView_parsexls_data.ShowCellToolTips = false;
            dataGridView_parsexls_data.ShowEditingIcon = false;
            dataGridView_parsexls_data.ShowRowErrors = false;
            dataGridView_parsexls_data.Size = new Size(771, 353);
            dataGridView_parsexls_data.TabIndex = 1;
            dataGridView_parsexls_data.TabStop = false;
            // 
            // tabPage_gencases
            // 
            tabPage_gencases.Controls.Add(panel_gencases_control);
            tabPage_gencases.Controls.Add(label6);
            tabPage_gencases.Controls.Add(label5);
            tabPage_gencases.Controls.Add(textBox_gencases_progress);
            tabPage_gencases.Controls.Add(textBox_gencases_casename);
            tabPage_gencases.Controls.Add(progressBar_gencases_progress);
            tabPage_gencases.Controls.Add(label4);
            tabPage_gencases.Controls.Add(label3);
            tabPage_gencases.Controls.Add(richTextBox_gencases_overwritten);
            tabPage_gencases.Controls.Add(richTextBox_gencases_newsettings);
            tabPage_gencases.Controls.Add(button_gencases_generate);
            tabPage_gencases.Controls.Add(textBox_gencases_casespath);
            tabPage_gencases.Controls.Add(textBox_gencases_basepath);
            tabPage_gencases.Controls.Add(button_gencases_selcases);
            tabPage_gencases.Controls.Add(button_gencases_selbase);
            tabPage_gencases.Location = new Point(4, 23);
            tabPage_gencases.Name = "tabPage_gencases";
            tabPage_gencases.Padding = new Padding(3);
            tabPage_gencases.Size = new Size(973, 462);
            tabPage_gencases.TabIndex = 1;
            tabPage_gencases.Text = "Generate Testcases";
            tabPage_gencases.UseVisualStyleBackColor = true;
            // 
            // panel_gencases_control
            // 
            panel_gencases_control.Controls.Add(checkedListBox_gencases_moveext);
            panel_gencases_control.Controls.Add(checkBox_gencases_saveinivbat);
            panel_gencases_control.Controls.Add(checkBox_gencases_moverundata);
            panel_gencases_control.Controls.Add(checkBox_gencases_batchrun);
            panel_gencases_control.Location = new Point(6, 202);
            panel_gencases_control.Name = "panel_gencases_control";
            panel_gencases_control.Size = new Size(177, 197);
            panel_gencases_control.TabIndex = 17;
            // 
            // checkedListBox_gencases_moveext
            // 
            checkedListBox_gencases_moveext.BackColor = SystemColors.Window;
            checkedListBox_gencases_moveext.CheckOnClick = true;
            checkedListBox_gencases_moveext.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkedListBox_gencases_moveext.ForeColor = Color.DarkBlue;
            checkedListBox_gencases_moveext.FormattingEnabled = true;
            checkedListBox_gencases_moveext.Items.AddRange(new object[] {
            "*.raw",
            "*.dat",
            "*.bin",
            "*.txt",
            "*.log",
            "*.bmp",
            "*.ini"});
            checkedListBox_gencases_moveext.Location = new Point(22, 75);
            checkedListBox_gencases_moveext.Name = "checkedListBox_gencases_moveext";
            checkedListBox_gencases_moveext.Size = new Size(123, 109);
            checkedListBox_gencases_moveext.TabIndex = 3;
            // 
            // checkBox_gencases_saveinivbat
            // 
            checkBox_gencases_saveinivbat.AutoSize = true;
            checkBox_gencases_saveinivbat.Checked = true;
            checkBox_gencases_saveinivbat.CheckState = CheckState.Checked;
            checkBox_gencases_saveinivbat.Location = new Point(3, 3);
            checkBox_gencases_saveinivbat.Name = "checkBox_gencases_saveinivbat";
            checkBox_gencases_saveinivbat.Size = new Size(125, 18);
            checkBox_gencases_saveinivbat.TabIndex = 0;
            checkBox_gencases_saveinivbat.Text = "Save .ini and .vbat";
            checkBox_gencases_saveinivbat.UseVisualStyleBackColor = true;
            checkBox_gencases_saveinivbat.CheckedChanged += new EventHandler(checkBox_gencases_saveinivbat_CheckedChanged);
            // 
            // checkBox_gencases_moverundata
            // 
            checkBox_gencases_moverundata.AutoSize = true;
            checkBox_gencases_moverundata.Location = new Point(3, 51);
            checkBox_gencases_moverundata.Name = "checkBox_gencases_moverundata";
            checkBox_gencases_moverundata.Size = new Size(156, 18);
            checkBox_gencases_moverundata.TabIndex = 2;
            checkBox_gencases_moverundata.Text = "Move data after running";
            checkBox_gencases_moverundata.UseVisualStyleBackColor = true;
            checkBox_gencases_moverundata.CheckedChanged += new EventHandler(checkBox_gencases_moverundata_CheckedChanged);
            // 
            // checkBox_gencases_batchrun
            // 
            checkBox_gencases_batchrun.AutoSize = true;
            checkBox_gencases_batchrun.Location = new Point(3, 27);
            checkBox_gencases_batchrun.Name = "checkBox_gencases_batchrun";
            checkBox_gencases_batchrun.Size = new Size(77, 18);
            checkBox_gencases_batchrun.TabIndex = 1;
            checkBox_gencases_batchrun.Text = "Batch run";
            checkBox_gencases_batchrun.UseVisualStyleBackColor = true;
            checkBox_gencases_batchrun.CheckedChanged += new EventHandler(checkBox_gencases_batchrun_CheckedChanged);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(189, 121);
            label6.Name = "label6";
            label6.Size = new Size(53, 14);
            label6.TabIndex = 13;
            label6.Text = "Progress";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(189, 93);
            label5.Name = "label5";
            label5.Size = new Size(67, 14);
            label5.TabIndex = 12;
            label5.Text = "Case name";
            // 
            // textBox_gencases_progress
            // 
            textBox_gencases_progress.BackColor = Color.LightYellow;
            textBox_gencases_progress.BorderStyle = BorderStyle.FixedSingle;
            textBox_gencases_progress.Location = new Point(262, 119);
            textBox_gencases_progress.Name = "textBox_gencases_progress";
            textBox_gencases_progress.ReadOnly = true;
            textBox_gencases_progress.ShortcutsEnabled = false;
            textBox_gencases_progress.Size = new Size(648, 22);
            textBox_gencases_progress.TabIndex = 11;
            textBox_gencases_progress.TabStop = false;
            textBox_gencases_progress.Text = "----------";
            textBox_gencases_progress.WordWrap = false;
            // 
            // textBox_gencases_casename
            // 
            textBox_gencases_casename.BackColor = Color.LightYellow;
            textBox_gencases_casename.BorderStyle = BorderStyle.FixedSingle;
            textBox_gencases_casename.Location = new Point(262, 91);
            textBox_gencases_casename.Name = "textBox_gencases_casename";
            textBox_gencases_casename.ReadOnly = true;
            textBox_gencases_casename.ShortcutsEnabled = false;
            textBox_gencases_casename.Size = new Size(648, 22);
            textBox_gencases_casename.TabIndex = 10;
            textBox_gencases_casename.TabStop = false;
            textBox_gencases_casename.Text = "----------";
            textBox_gencases_casename.WordWrap = false;
            // 
            // progressBar_gencases_progress
            // 
            progressBar_gencases_progress.Location = new Point(6, 429);
            progressBar_gencases_progress.Name = "progressBar_gencases_progress";
            progressBar_gencases_progress.Size = new Size(177, 27);
            progressBar_gencases_progress.TabIndex = 9;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Calibri", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label4.Location = new Point(534, 158);
            label4.Name = "label4";
            label4.Size = new Size(107, 14);
            label4.TabIndex = 8;
            label4.Text = "Overwritten settings";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Calibri", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            label3.Location = new Point(189, 158);
            label3.Name = "label3";
            label3.Size = new Size(117, 14);
            label3.TabIndex = 7;
            label3.Text = "Test case new settings";
            // 
            // richTextBox_gencases_overwritten
            // 
            richTextBox_gencases_overwritten.BackColor = SystemColors.Control;
            richTextBox_gencases_overwritten.BorderStyle = BorderStyle.None;
            richTextBox_gencases_overwritten.DetectUrls = false;
            richTextBox_gencases_overwritten.Location = new Point(537, 175);
            richTextBox_gencases_overwritten.Name = "richTextBox_gencases_overwritten";
            richTextBox_gencases_overwritten.ReadOnly = true;
            richTextBox_gencases_overwritten.ShortcutsEnabled = false;
            richTextBox_gencases_overwritten.Size = new Size(427, 281);
            richTextBox_gencases_overwritten.TabIndex = 6;
            richTextBox_gencases_overwritten.TabStop = false;
            richTextBox_gencases_overwritten.Text = "";
            richTextBox_gencases_overwritten.WordWrap = false;
            // 
            // richTextBox_gencases_newsettings
            // 
            richTextBox_gencases_newsettings.BackColor = SystemColors.Control;
            richTextBox_gencases_newsettings.BorderStyle = BorderStyle.None;
            richTextBox_gencases_newsettings.DetectUrls = false;
            richTextBox_gencases_newsettings.Location = new Point(192, 175);
            richTextBox_gencases_newsettings.Name = "richTextBox_gencases_newsettings";
            richTextBox_gencases_newsettings.ReadOnly = true;
            richTextBox_gencases_newsettings.ShortcutsEnabled = false;
            richTextBox_gencases_newsettings.Size = new Size(339, 281);
            richTextBox_gencases_newsettings.TabIndex = 5;
            richTextBox_gencases_newsettings.TabStop = false;
            richTextBox_gencases_newsettings.Text = "";
            richTextBox_gencases_newsettings.WordWrap = false;
            // 
            // button_gencases_generate
            // 
            button_gencases_generate.BackColor = Color.Transparent;
            button_gencases_generate.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_gencases_generate.Location = new Point(6, 103);
            button_gencases_generate.Name = "button_gencases_generate";
            button_gencases_generate.Size = new Size(177, 80);
            button_gencases_generate.TabIndex = 2;
            button_gencases_generate.Text = "Generate!";
            button_gencases_generate.UseVisualStyleBackColor = false;
            button_gencases_generate.Click += new EventHandler(button_multi_generate_Click);
            // 
            // textBox_gencases_casespath
            // 
            textBox_gencases_casespath.Location = new Point(189, 54);
            textBox_gencases_casespath.Name = "textBox_gencases_casespath";
            textBox_gencases_casespath.ReadOnly = true;
            textBox_gencases_casespath.ShortcutsEnabled = false;
            textBox_gencases_casespath.Size = new Size(775, 22);
            textBox_gencases_casespath.TabIndex = 3;
            textBox_gencases_casespath.TabStop = false;
            textBox_gencases_casespath.WordWrap = false;
            // 
            // textBox_gencases_basepath
            // 
            textBox_gencases_basepath.Location = new Point(189, 13);
            textBox_gencases_basepath.Name = "textBox_gencases_basepath";
            textBox_gencases_basepath.ReadOnly = true;
            textBox_gencases_basepath.ShortcutsEnabled = false;
            textBox_gencases_basepath.Size = new Size(775, 22);
            textBox_gencases_basepath.TabIndex = 2;
            textBox_gencases_basepath.TabStop = false;
            textBox_gencases_basepath.WordWrap = false;
            // 
            // button_gencases_selcases
            // 
            button_gencases_selcases.DialogResult = DialogResult.Cancel;
            button_gencases_selcases.Location = new Point(6, 47);
            button_gencases_selcases.Name = "button_gencases_selcases";
            button_gencases_selcases.Size = new Size(177, 35);
            button_gencases_selcases.TabIndex = 1;
            button_gencases_selcases.Text = "Select Test Cases File";
            button_gencases_selcases.UseVisualStyleBackColor = true;
            button_gencases_selcases.Click += new EventHandler(button_multi_select_testcase_Click);
            // 
            // button_gencases_selbase
            // 
            button_gencases_selbase.Location = new Point(6, 6);
            button_gencases_selbase.Name = "button_gencases_selbase";
            button_gencases_selbase.Size = new Size(177, 35);
            button_gencases_selbase.TabIndex = 0;
            button_gencases_selbase.Text = "Select Base Settings File";
            button_gencases_selbase.UseVisualStyleBackColor = true;
            button_gencases_selbase.Click += new EventHandler(button_multi_selectbase_Click);
            // 
            // tabPage_runsim
            // 
            tabPage_runsim.Controls.Add(textBox_runsim_specificexepath);
            tabPage_runsim.Controls.Add(button_runsim_select_specificexe);
            tabPage_runsim.Controls.Add(panel_runsim_control);
            tabPage_runsim.Controls.Add(textBox_runsim_setting_path);
            tabPage_runsim.Controls.Add(button_runsim_select_settingpath);
            tabPage_runsim.Controls.Add(progressBar_runsim_progress);
            tabPage_runsim.Controls.Add(richTextBox_runsim_output);
            tabPage_runsim.Controls.Add(button_runsim_run);
            tabPage_runsim.Location = new Point(4, 23);
            tabPage_runsim.Name = "tabPage_runsim";
            tabPage_runsim.Padding = new Padding(3);
            tabPage_runsim.Size = new Size(973, 462);
            tabPage_runsim.TabIndex = 2;
            tabPage_runsim.Text = "Run Simulator";
            tabPage_runsim.UseVisualStyleBackColor = true;
            // 
            // textBox_runsim_specificexepath
            // 
            textBox_runsim_specificexepath.Location = new Point(189, 54);
            textBox_runsim_specificexepath.Name = "textBox_runsim_specificexepath";
            textBox_runsim_specificexepath.ReadOnly = true;
            textBox_runsim_specificexepath.ShortcutsEnabled = false;
            textBox_runsim_specificexepath.Size = new Size(776, 22);
            textBox_runsim_specificexepath.TabIndex = 8;
            textBox_runsim_specificexepath.TabStop = false;
            textBox_runsim_specificexepath.WordWrap = false;
            // 
            // button_runsim_select_specificexe
            // 
            button_runsim_select_specificexe.DialogResult = DialogResult.Cancel;
            button_runsim_select_specificexe.Location = new Point(6, 47);
            button_runsim_select_specificexe.Name = "button_runsim_select_specificexe";
            button_runsim_select_specificexe.Size = new Size(177, 35);
            button_runsim_select_specificexe.TabIndex = 1;
            button_runsim_select_specificexe.Text = "Select a Specific Simulator";
            button_runsim_select_specificexe.UseVisualStyleBackColor = true;
            button_runsim_select_specificexe.Click += new EventHandler(button_runsim_select_specificexe_Click);
            // 
            // panel_runsim_control
            // 
            panel_runsim_control.Controls.Add(checkBox_runsim_usespecificexe);
            panel_runsim_control.Controls.Add(checkBox_runsim_runselini);
            panel_runsim_control.Location = new Point(6, 202);
            panel_runsim_control.Name = "panel_runsim_control";
            panel_runsim_control.Size = new Size(178, 100);
            panel_runsim_control.TabIndex = 6;
            // 
            // checkBox_runsim_usespecificexe
            // 
            checkBox_runsim_usespecificexe.AutoSize = true;
            checkBox_runsim_usespecificexe.Location = new Point(3, 27);
            checkBox_runsim_usespecificexe.Name = "checkBox_runsim_usespecificexe";
            checkBox_runsim_usespecificexe.Size = new Size(160, 18);
            checkBox_runsim_usespecificexe.TabIndex = 1;
            checkBox_runsim_usespecificexe.Text = "Run with the specific exe";
            checkBox_runsim_usespecificexe.UseVisualStyleBackColor = true;
            // 
            // checkBox_runsim_runselini
            // 
            checkBox_runsim_runselini.AutoSize = true;
            checkBox_runsim_runselini.Checked = true;
            checkBox_runsim_runselini.CheckState = CheckState.Checked;
            checkBox_runsim_runselini.Location = new Point(3, 3);
            checkBox_runsim_runselini.Name = "checkBox_runsim_runselini";
            checkBox_runsim_runselini.Size = new Size(165, 18);
            checkBox_runsim_runselini.TabIndex = 0;
            checkBox_runsim_runselini.Text = "Run with the selected file";
            checkBox_runsim_runselini.UseVisualStyleBackColor = true;
            // 
            // textBox_runsim_setting_path
            // 
            textBox_runsim_setting_path.Location = new Point(189, 13);
            textBox_runsim_setting_path.Name = "textBox_runsim_setting_path";
            textBox_runsim_setting_path.ReadOnly = true;
            textBox_runsim_setting_path.ShortcutsEnabled = false;
            textBox_runsim_setting_path.Size = new Size(776, 22);
            textBox_runsim_setting_path.TabIndex = 4;
            textBox_runsim_setting_path.TabStop = false;
            textBox_runsim_setting_path.WordWrap = false;
            // 
            // button_runsim_select_settingpath
            // 
            button_runsim_select_settingpath.DialogResult = DialogResult.Cancel;
            button_runsim_select_settingpath.Location = new Point(6, 6);
            button_runsim_select_settingpath.Name = "button_runsim_select_settingpath";
            button_runsim_select_settingpath.Size = new Size(177, 35);
            button_runsim_select_settingpath.TabIndex = 0;
            button_runsim_select_settingpath.Text = "Select a Setting File";
            button_runsim_select_settingpath.UseVisualStyleBackColor = true;
            button_runsim_select_settingpath.Click += new EventHandler(button_runsim_select_settingpath_Click);
            // 
            // progressBar_runsim_progress
            // 
            progressBar_runsim_progress.Location = new Point(6, 429);
            progressBar_runsim_progress.Name = "progressBar_runsim_progress";
            progressBar_runsim_progress.Size = new Size(177, 27);
            progressBar_runsim_progress.TabIndex = 2;
            // 
            // richTextBox_runsim_output
            // 
            richTextBox_runsim_output.BackColor = Color.FromArgb(64, 64, 64);
            richTextBox_runsim_output.DetectUrls = false;
            richTextBox_runsim_output.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox_runsim_output.ForeColor = Color.White;
            richTextBox_runsim_output.Location = new Point(190, 93);
            richTextBox_runsim_output.Name = "richTextBox_runsim_output";
            richTextBox_runsim_output.ReadOnly = true;
            richTextBox_runsim_output.ShortcutsEnabled = false;
            richTextBox_runsim_output.Size = new Size(775, 366);
            richTextBox_runsim_output.TabIndex = 1;
            richTextBox_runsim_output.TabStop = false;
            richTextBox_runsim_output.Text = "";
            // 
            // button_runsim_run
            // 
            button_runsim_run.DialogResult = DialogResult.Cancel;
            button_runsim_run.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_runsim_run.Location = new Point(6, 103);
            button_runsim_run.Name = "button_runsim_run";
            button_runsim_run.Size = new Size(177, 80);
            button_runsim_run.TabIndex = 2;
            button_runsim_run.Text = "Run!";
            button_runsim_run.UseVisualStyleBackColor = true;
            button_runsim_run.Click += new EventHandler(button_runsim_run_Click);
            // 
            // tabPage_cmpimg
            // 
            tabPage_cmpimg.Controls.Add(button_cmpimg_refreshreal);
            tabPage_cmpimg.Controls.Add(button_cmpimg_refreshsim);
            tabPage_cmpimg.Controls.Add(listBox_cmpimg_results);
            tabPage_cmpimg.Controls.Add(button_cmpimg_batchcmp);
            tabPage_cmpimg.Controls.Add(button_cmpimg_cmp);
            tabPage_cmpimg.Controls.Add(label8);
            tabPage_cmpimg.Controls.Add(listBox_cmpimg_realoutimgs);
            tabPage_cmpimg.Controls.Add(label7);
            tabPage_cmpimg.Controls.Add(listBox_cmpimg_simoutimgs);
            tabPage_cmpimg.Controls.Add(textBox_cmpimg_realoutpath);
            tabPage_cmpimg.Controls.Add(textBox_cmpimg_simoutpath);
            tabPage_cmpimg.Controls.Add(button_cmpimg_selrealoutpath);
            tabPage_cmpimg.Controls.Add(button_cmpimg_selsimoutpath);
            tabPage_cmpimg.Location = new Point(4, 23);
            tabPage_cmpimg.Name = "tabPage_cmpimg";
            tabPage_cmpimg.Padding = new Padding(3);
            tabPage_cmpimg.Size = new Size(973, 462);
            tabPage_cmpimg.TabIndex = 3;
            tabPage_cmpimg.Text = "Compare Images";
            tabPage_cmpimg.UseVisualStyleBackColor = true;
            // 
            // button_cmpimg_refreshreal
            // 
            button_cmpimg_refreshreal.DialogResult = DialogResult.Cancel;
            button_cmpimg_refreshreal.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_cmpimg_refreshreal.ForeColor = SystemColors.ControlText;
            button_cmpimg_refreshreal.Location = new Point(868, 86);
            button_cmpimg_refreshreal.Name = "button_cmpimg_refreshreal";
            button_cmpimg_refreshreal.Size = new Size(96, 26);
            button_cmpimg_refreshreal.TabIndex = 5;
            button_cmpimg_refreshreal.Text = "Refresh";
            button_cmpimg_refreshreal.UseVisualStyleBackColor = true;
            button_cmpimg_refreshreal.Click += new EventHandler(button_cmpimg_refreshreal_Click);
            // 
            // button_cmpimg_refreshsim
            // 
            button_cmpimg_refreshsim.DialogResult = DialogResult.Cancel;
            button_cmpimg_refreshsim.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_cmpimg_refreshsim.ForeColor = SystemColors.ControlText;
            button_cmpimg_refreshsim.Location = new Point(522, 86);
            button_cmpimg_refreshsim.Name = "button_cmpimg_refreshsim";
            button_cmpimg_refreshsim.Size = new Size(96, 26);
            button_cmpimg_refreshsim.TabIndex = 4;
            button_cmpimg_refreshsim.Text = "Refresh";
            button_cmpimg_refreshsim.UseVisualStyleBackColor = true;
            button_cmpimg_refreshsim.Click += new EventHandler(button_cmpimg_refreshsim_Click);
            // 
            // listBox_cmpimg_results
            // 
            listBox_cmpimg_results.BackColor = Color.LightYellow;
            listBox_cmpimg_results.BorderStyle = BorderStyle.None;
            listBox_cmpimg_results.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            listBox_cmpimg_results.ForeColor = Color.Firebrick;
            listBox_cmpimg_results.FormattingEnabled = true;
            listBox_cmpimg_results.ItemHeight = 14;
            listBox_cmpimg_results.Location = new Point(200, 115);
            listBox_cmpimg_results.Name = "listBox_cmpimg_results";
            listBox_cmpimg_results.RightToLeft = RightToLeft.Yes;
            listBox_cmpimg_results.Size = new Size(72, 336);
            listBox_cmpimg_results.TabIndex = 11;
            listBox_cmpimg_results.TabStop = false;
            // 
            // button_cmpimg_batchcmp
            // 
            button_cmpimg_batchcmp.DialogResult = DialogResult.Cancel;
            button_cmpimg_batchcmp.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_cmpimg_batchcmp.Location = new Point(6, 189);
            button_cmpimg_batchcmp.Name = "button_cmpimg_batchcmp";
            button_cmpimg_batchcmp.Size = new Size(177, 80);
            button_cmpimg_batchcmp.TabIndex = 3;
            button_cmpimg_batchcmp.Text = "Batch Compare!";
            button_cmpimg_batchcmp.UseVisualStyleBackColor = true;
            button_cmpimg_batchcmp.Click += new EventHandler(button_cmpimg_batchcmp_Click);
            // 
            // button_cmpimg_cmp
            // 
            button_cmpimg_cmp.DialogResult = DialogResult.Cancel;
            button_cmpimg_cmp.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_cmpimg_cmp.Location = new Point(6, 103);
            button_cmpimg_cmp.Name = "button_cmpimg_cmp";
            button_cmpimg_cmp.Size = new Size(177, 80);
            button_cmpimg_cmp.TabIndex = 2;
            button_cmpimg_cmp.Text = "Compare!";
            button_cmpimg_cmp.UseVisualStyleBackColor = true;
            button_cmpimg_cmp.Click += new EventHandler(button_cmpimg_cmp_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(624, 92);
            label8.Name = "label8";
            label8.Size = new Size(115, 14);
            label8.TabIndex = 8;
            label8.Text = "Real Output Images";
            // 
            // listBox_cmpimg_realoutimgs
            // 
            listBox_cmpimg_realoutimgs.FormattingEnabled = true;
            listBox_cmpimg_realoutimgs.ItemHeight = 14;
            listBox_cmpimg_realoutimgs.Location = new Point(624, 115);
            listBox_cmpimg_realoutimgs.Name = "listBox_cmpimg_realoutimgs";
            listBox_cmpimg_realoutimgs.Size = new Size(340, 340);
            listBox_cmpimg_realoutimgs.TabIndex = 7;
            listBox_cmpimg_realoutimgs.TabStop = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(275, 92);
            label7.Name = "label7";
            label7.Size = new Size(143, 14);
            label7.TabIndex = 6;
            label7.Text = "Simulator Output Images";
            // 
            // listBox_cmpimg_simoutimgs
            // 
            listBox_cmpimg_simoutimgs.FormattingEnabled = true;
            listBox_cmpimg_simoutimgs.ItemHeight = 14;
            listBox_cmpimg_simoutimgs.Location = new Point(278, 115);
            listBox_cmpimg_simoutimgs.Name = "listBox_cmpimg_simoutimgs";
            listBox_cmpimg_simoutimgs.Size = new Size(340, 340);
            listBox_cmpimg_simoutimgs.TabIndex = 5;
            listBox_cmpimg_simoutimgs.TabStop = false;
            // 
            // textBox_cmpimg_realoutpath
            // 
            textBox_cmpimg_realoutpath.Location = new Point(189, 54);
            textBox_cmpimg_realoutpath.Name = "textBox_cmpimg_realoutpath";
            textBox_cmpimg_realoutpath.ReadOnly = true;
            textBox_cmpimg_realoutpath.ShortcutsEnabled = false;
            textBox_cmpimg_realoutpath.Size = new Size(775, 22);
            textBox_cmpimg_realoutpath.TabIndex = 4;
            textBox_cmpimg_realoutpath.TabStop = false;
            textBox_cmpimg_realoutpath.WordWrap = false;
            // 
            // textBox_cmpimg_simoutpath
            // 
            textBox_cmpimg_simoutpath.Location = new Point(189, 13);
            textBox_cmpimg_simoutpath.Name = "textBox_cmpimg_simoutpath";
            textBox_cmpimg_simoutpath.ReadOnly = true;
            textBox_cmpimg_simoutpath.ShortcutsEnabled = false;
            textBox_cmpimg_simoutpath.Size = new Size(775, 22);
            textBox_cmpimg_simoutpath.TabIndex = 3;
            textBox_cmpimg_simoutpath.TabStop = false;
            textBox_cmpimg_simoutpath.WordWrap = false;
            // 
            // button_cmpimg_selrealoutpath
            // 
            button_cmpimg_selrealoutpath.DialogResult = DialogResult.Cancel;
            button_cmpimg_selrealoutpath.Location = new Point(6, 47);
            button_cmpimg_selrealoutpath.Name = "button_cmpimg_selrealoutpath";
            button_cmpimg_selrealoutpath.Size = new Size(177, 35);
            button_cmpimg_selrealoutpath.TabIndex = 1;
            button_cmpimg_selrealoutpath.Text = "Select Real Output Path";
            button_cmpimg_selrealoutpath.UseVisualStyleBackColor = true;
            button_cmpimg_selrealoutpath.Click += new EventHandler(button_cmpimg_selrealoutpath_Click);
            // 
            // button_cmpimg_selsimoutpath
            // 
            button_cmpimg_selsimoutpath.Location = new Point(6, 6);
            button_cmpimg_selsimoutpath.Name = "button_cmpimg_selsimoutpath";
            button_cmpimg_selsimoutpath.Size = new Size(177, 35);
            button_cmpimg_selsimoutpath.TabIndex = 0;
            button_cmpimg_selsimoutpath.Text = "Select Simulator Output Path";
            button_cmpimg_selsimoutpath.UseVisualStyleBackColor = true;
            button_cmpimg_selsimoutpath.Click += new EventHandler(button_cmpimg_selsimoutpath_Click);
            // 
            // tabPage_genshading
            // 
            tabPage_genshading.Controls.Add(textBox_genshading_cs_ofst);
            tabPage_genshading.Controls.Add(textBox_genshading_cs_ctl);
            tabPage_genshading.Controls.Add(label18);
            tabPage_genshading.Controls.Add(label19);
            tabPage_genshading.Controls.Add(textBox_genshading_ls_ofst);
            tabPage_genshading.Controls.Add(textBox_genshading_ls_ctl);
            tabPage_genshading.Controls.Add(label17);
            tabPage_genshading.Controls.Add(label12);
            tabPage_genshading.Controls.Add(textBox_parsexls_csvbatfile);
            tabPage_genshading.Controls.Add(label15);
            tabPage_genshading.Controls.Add(label16);
            tabPage_genshading.Controls.Add(textBox_parsexls_lsvbatfile);
            tabPage_genshading.Controls.Add(button_genshading_gen);
            tabPage_genshading.Controls.Add(textBox_genshading_selCSB);
            tabPage_genshading.Controls.Add(button_genshading_selCSB);
            tabPage_genshading.Controls.Add(textBox_genshading_selCSG);
            tabPage_genshading.Controls.Add(textBox_genshading_selCSR);
            tabPage_genshading.Controls.Add(button_genshading_selCSG);
            tabPage_genshading.Controls.Add(button_genshading_selCSR);
            tabPage_genshading.Controls.Add(textBox_genshading_selLSB);
            tabPage_genshading.Controls.Add(button_genshading_selLSB);
            tabPage_genshading.Controls.Add(textBox_genshading_selLSG);
            tabPage_genshading.Controls.Add(textBox_genshading_selLSR);
            tabPage_genshading.Controls.Add(button_genshading_selLSG);
            tabPage_genshading.Controls.Add(button_genshading_selLSR);
            tabPage_genshading.Location = new Point(4, 23);
            tabPage_genshading.Name = "tabPage_genshading";
            tabPage_genshading.Padding = new Padding(3);
            tabPage_genshading.Size = new Size(973, 462);
            tabPage_genshading.TabIndex = 5;
            tabPage_genshading.Text = "Generate Shading";
            tabPage_genshading.UseVisualStyleBackColor = true;
            // 
            // textBox_genshading_cs_ofst
            // 
            textBox_genshading_cs_ofst.Font = new Font("Calibri", 9F, FontStyle.Bold);
            textBox_genshading_cs_ofst.ForeColor = Color.DarkRed;
            textBox_genshading_cs_ofst.Location = new Point(538, 332);
            textBox_genshading_cs_ofst.Name = "textBox_genshading_cs_ofst";
            textBox_genshading_cs_ofst.ShortcutsEnabled = false;
            textBox_genshading_cs_ofst.Size = new Size(110, 22);
            textBox_genshading_cs_ofst.TabIndex = 31;
            textBox_genshading_cs_ofst.TabStop = false;
            textBox_genshading_cs_ofst.Text = "0x5400";
            textBox_genshading_cs_ofst.WordWrap = false;
            textBox_genshading_cs_ofst.KeyPress += new KeyPressEventHandler(textBox_genshading_cs_ofst_KeyPress);
            // 
            // textBox_genshading_cs_ctl
            // 
            textBox_genshading_cs_ctl.Font = new Font("Calibri", 9F, FontStyle.Bold);
            textBox_genshading_cs_ctl.ForeColor = Color.DarkRed;
            textBox_genshading_cs_ctl.Location = new Point(328, 332);
            textBox_genshading_cs_ctl.Name = "textBox_genshading_cs_ctl";
            textBox_genshading_cs_ctl.ShortcutsEnabled = false;
            textBox_genshading_cs_ctl.Size = new Size(110, 22);
            textBox_genshading_cs_ctl.TabIndex = 30;
            textBox_genshading_cs_ctl.TabStop = false;
            textBox_genshading_cs_ctl.Text = "0x7200";
            textBox_genshading_cs_ctl.WordWrap = false;
            textBox_genshading_cs_ctl.KeyPress += new KeyPressEventHandler(textBox_genshading_cs_ctl_KeyPress);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Calibri", 9F);
            label18.Location = new Point(457, 335);
            label18.Name = "label18";
            label18.Size = new Size(76, 14);
            label18.TabIndex = 29;
            label18.Text = "CS Table OPR";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Calibri", 9F);
            label19.Location = new Point(208, 335);
            label19.Name = "label19";
            label19.Size = new Size(115, 14);
            label19.TabIndex = 28;
            label19.Text = "CS Bank Control OPR";
            // 
            // textBox_genshading_ls_ofst
            // 
            textBox_genshading_ls_ofst.Font = new Font("Calibri", 9F, FontStyle.Bold);
            textBox_genshading_ls_ofst.ForeColor = Color.DarkRed;
            textBox_genshading_ls_ofst.Location = new Point(538, 304);
            textBox_genshading_ls_ofst.Name = "textBox_genshading_ls_ofst";
            textBox_genshading_ls_ofst.ShortcutsEnabled = false;
            textBox_genshading_ls_ofst.Size = new Size(110, 22);
            textBox_genshading_ls_ofst.TabIndex = 27;
            textBox_genshading_ls_ofst.TabStop = false;
            textBox_genshading_ls_ofst.Text = "0x5000";
            textBox_genshading_ls_ofst.WordWrap = false;
            textBox_genshading_ls_ofst.KeyPress += new KeyPressEventHandler(textBox_genshading_ls_ofst_KeyPress);
            // 
            // textBox_genshading_ls_ctl
            // 
            textBox_genshading_ls_ctl.Font = new Font("Calibri", 9F, FontStyle.Bold);
            textBox_genshading_ls_ctl.ForeColor = Color.DarkRed;
            textBox_genshading_ls_ctl.Location = new Point(328, 304);
            textBox_genshading_ls_ctl.Name = "textBox_genshading_ls_ctl";
            textBox_genshading_ls_ctl.ShortcutsEnabled = false;
            textBox_genshading_ls_ctl.Size = new Size(110, 22);
            textBox_genshading_ls_ctl.TabIndex = 26;
            textBox_genshading_ls_ctl.TabStop = false;
            textBox_genshading_ls_ctl.Text = "0x7085";
            textBox_genshading_ls_ctl.WordWrap = false;
            textBox_genshading_ls_ctl.KeyPress += new KeyPressEventHandler(textBox_genshading_ls_ctl_KeyPress);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Calibri", 9F);
            label17.Location = new Point(457, 307);
            label17.Name = "label17";
            label17.Size = new Size(75, 14);
            label17.TabIndex = 25;
            label17.Text = "LS Table OPR";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Calibri", 9F);
            label12.Location = new Point(208, 307);
            label12.Name = "label12";
            label12.Size = new Size(114, 14);
            label12.TabIndex = 24;
            label12.Text = "LS Bank Control OPR";
            // 
            // textBox_parsexls_csvbatfile
            // 
            textBox_parsexls_csvbatfile.Font = new Font("Calibri", 9F);
            textBox_parsexls_csvbatfile.ForeColor = SystemColors.WindowText;
            textBox_parsexls_csvbatfile.Location = new Point(328, 388);
            textBox_parsexls_csvbatfile.Name = "textBox_parsexls_csvbatfile";
            textBox_parsexls_csvbatfile.ReadOnly = true;
            textBox_parsexls_csvbatfile.ShortcutsEnabled = false;
            textBox_parsexls_csvbatfile.Size = new Size(619, 22);
            textBox_parsexls_csvbatfile.TabIndex = 23;
            textBox_parsexls_csvbatfile.TabStop = false;
            textBox_parsexls_csvbatfile.WordWrap = false;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Calibri", 9F);
            label15.Location = new Point(208, 391);
            label15.Name = "label15";
            label15.Size = new Size(107, 14);
            label15.TabIndex = 22;
            label15.Text = "CS VBAT File Name";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Calibri", 9F);
            label16.Location = new Point(208, 363);
            label16.Name = "label16";
            label16.Size = new Size(106, 14);
            label16.TabIndex = 21;
            label16.Text = "LS VBAT File Name";
            // 
            // textBox_parsexls_lsvbatfile
            // 
            textBox_parsexls_lsvbatfile.Font = new Font("Calibri", 9F);
            textBox_parsexls_lsvbatfile.ForeColor = SystemColors.WindowText;
            textBox_parsexls_lsvbatfile.Location = new Point(328, 360);
            textBox_parsexls_lsvbatfile.Name = "textBox_parsexls_lsvbatfile";
            textBox_parsexls_lsvbatfile.ReadOnly = true;
            textBox_parsexls_lsvbatfile.ShortcutsEnabled = false;
            textBox_parsexls_lsvbatfile.Size = new Size(619, 22);
            textBox_parsexls_lsvbatfile.TabIndex = 20;
            textBox_parsexls_lsvbatfile.TabStop = false;
            textBox_parsexls_lsvbatfile.WordWrap = false;
            // 
            // button_genshading_gen
            // 
            button_genshading_gen.BackColor = Color.Transparent;
            button_genshading_gen.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_genshading_gen.Location = new Point(6, 307);
            button_genshading_gen.Name = "button_genshading_gen";
            button_genshading_gen.Size = new Size(177, 80);
            button_genshading_gen.TabIndex = 16;
            button_genshading_gen.Text = "Generate!";
            button_genshading_gen.UseVisualStyleBackColor = false;
            button_genshading_gen.Click += new EventHandler(button_genshading_gen_Click);
            // 
            // textBox_genshading_selCSB
            // 
            textBox_genshading_selCSB.Location = new Point(189, 218);
            textBox_genshading_selCSB.Name = "textBox_genshading_selCSB";
            textBox_genshading_selCSB.ReadOnly = true;
            textBox_genshading_selCSB.ShortcutsEnabled = false;
            textBox_genshading_selCSB.Size = new Size(775, 22);
            textBox_genshading_selCSB.TabIndex = 15;
            textBox_genshading_selCSB.TabStop = false;
            textBox_genshading_selCSB.WordWrap = false;
            // 
            // button_genshading_selCSB
            // 
            button_genshading_selCSB.DialogResult = DialogResult.Cancel;
            button_genshading_selCSB.Location = new Point(6, 211);
            button_genshading_selCSB.Name = "button_genshading_selCSB";
            button_genshading_selCSB.Size = new Size(177, 35);
            button_genshading_selCSB.TabIndex = 14;
            button_genshading_selCSB.Text = "Select CS B Table";
            button_genshading_selCSB.UseVisualStyleBackColor = true;
            // 
            // textBox_genshading_selCSG
            // 
            textBox_genshading_selCSG.Location = new Point(189, 177);
            textBox_genshading_selCSG.Name = "textBox_genshading_selCSG";
            textBox_genshading_selCSG.ReadOnly = true;
            textBox_genshading_selCSG.ShortcutsEnabled = false;
            textBox_genshading_selCSG.Size = new Size(775, 22);
            textBox_genshading_selCSG.TabIndex = 13;
            textBox_genshading_selCSG.TabStop = false;
            textBox_genshading_selCSG.WordWrap = false;
            // 
            // textBox_genshading_selCSR
            // 
            textBox_genshading_selCSR.Location = new Point(189, 136);
            textBox_genshading_selCSR.Name = "textBox_genshading_selCSR";
            textBox_genshading_selCSR.ReadOnly = true;
            textBox_genshading_selCSR.ShortcutsEnabled = false;
            textBox_genshading_selCSR.Size = new Size(775, 22);
            textBox_genshading_selCSR.TabIndex = 12;
            textBox_genshading_selCSR.TabStop = false;
            textBox_genshading_selCSR.WordWrap = false;
            // 
            // button_genshading_selCSG
            // 
            button_genshading_selCSG.DialogResult = DialogResult.Cancel;
            button_genshading_selCSG.Location = new Point(6, 170);
            button_genshading_selCSG.Name = "button_genshading_selCSG";
            button_genshading_selCSG.Size = new Size(177, 35);
            button_genshading_selCSG.TabIndex = 11;
            button_genshading_selCSG.Text = "Select CS G Table";
            button_genshading_selCSG.UseVisualStyleBackColor = true;
            // 
            // button_genshading_selCSR
            // 
            button_genshading_selCSR.Location = new Point(6, 129);
            button_genshading_selCSR.Name = "button_genshading_selCSR";
            button_genshading_selCSR.Size = new Size(177, 35);
            button_genshading_selCSR.TabIndex = 10;
            button_genshading_selCSR.Text = "Select CS R Table";
            button_genshading_selCSR.UseVisualStyleBackColor = true;
            // 
            // textBox_genshading_selLSB
            // 
            textBox_genshading_selLSB.Location = new Point(189, 95);
            textBox_genshading_selLSB.Name = "textBox_genshading_selLSB";
            textBox_genshading_selLSB.ReadOnly = true;
            textBox_genshading_selLSB.ShortcutsEnabled = false;
            textBox_genshading_selLSB.Size = new Size(775, 22);
            textBox_genshading_selLSB.TabIndex = 9;
            textBox_genshading_selLSB.TabStop = false;
            textBox_genshading_selLSB.WordWrap = false;
            // 
            // button_genshading_selLSB
            // 
            button_genshading_selLSB.DialogResult = DialogResult.Cancel;
            button_genshading_selLSB.Location = new Point(6, 88);
            button_genshading_selLSB.Name = "button_genshading_selLSB";
            button_genshading_selLSB.Size = new Size(177, 35);
            button_genshading_selLSB.TabIndex = 8;
            button_genshading_selLSB.Text = "Select LS B Table";
            button_genshading_selLSB.UseVisualStyleBackColor = true;
            // 
            // textBox_genshading_selLSG
            // 
            textBox_genshading_selLSG.Location = new Point(189, 54);
            textBox_genshading_selLSG.Name = "textBox_genshading_selLSG";
            textBox_genshading_selLSG.ReadOnly = true;
            textBox_genshading_selLSG.ShortcutsEnabled = false;
            textBox_genshading_selLSG.Size = new Size(775, 22);
            textBox_genshading_selLSG.TabIndex = 7;
            textBox_genshading_selLSG.TabStop = false;
            textBox_genshading_selLSG.WordWrap = false;
            // 
            // textBox_genshading_selLSR
            // 
            textBox_genshading_selLSR.Location = new Point(189, 13);
            textBox_genshading_selLSR.Name = "textBox_genshading_selLSR";
            textBox_genshading_selLSR.ReadOnly = true;
            textBox_genshading_selLSR.ShortcutsEnabled = false;
            textBox_genshading_selLSR.Size = new Size(775, 22);
            textBox_genshading_selLSR.TabIndex = 6;
            textBox_genshading_selLSR.TabStop = false;
            textBox_genshading_selLSR.WordWrap = false;
            // 
            // button_genshading_selLSG
            // 
            button_genshading_selLSG.DialogResult = DialogResult.Cancel;
            button_genshading_selLSG.Location = new Point(6, 47);
            button_genshading_selLSG.Name = "button_genshading_selLSG";
            button_genshading_selLSG.Size = new Size(177, 35);
            button_genshading_selLSG.TabIndex = 5;
            button_genshading_selLSG.Text = "Select LS G Table";
            button_genshading_selLSG.UseVisualStyleBackColor = true;
            // 
            // button_genshading_selLSR
            // 
            button_genshading_selLSR.Location = new Point(6, 6);
            button_genshading_selLSR.Name = "button_genshading_selLSR";
            button_genshading_selLSR.Size = new Size(177, 35);
            button_genshading_selLSR.TabIndex = 4;
            button_genshading_selLSR.Text = "Select LS R Table";
            button_genshading_selLSR.UseVisualStyleBackColor = true;
            // 
            // tabPage_dcraw
            // 
            tabPage_dcraw.Controls.Add(progressBar_dcraw_progress);
            tabPage_dcraw.Controls.Add(richTextBox_dcraw_output);
            tabPage_dcraw.Controls.Add(textBox_dcraw_filename);
            tabPage_dcraw.Controls.Add(button_dcraw_select_file);
            tabPage_dcraw.Controls.Add(button_dcraw_convert);
            tabPage_dcraw.Controls.Add(panel_dcraw_bitwidth);
            tabPage_dcraw.Location = new Point(4, 23);
            tabPage_dcraw.Name = "tabPage_dcraw";
            tabPage_dcraw.Padding = new Padding(3);
            tabPage_dcraw.Size = new Size(973, 462);
            tabPage_dcraw.TabIndex = 7;
            tabPage_dcraw.Text = "Convert Cam Raw";
            tabPage_dcraw.UseVisualStyleBackColor = true;
            // 
            // progressBar_dcraw_progress
            // 
            progressBar_dcraw_progress.Location = new Point(6, 429);
            progressBar_dcraw_progress.Name = "progressBar_dcraw_progress";
            progressBar_dcraw_progress.Size = new Size(177, 27);
            progressBar_dcraw_progress.TabIndex = 8;
            // 
            // richTextBox_dcraw_output
            // 
            richTextBox_dcraw_output.BackColor = Color.FromArgb(64, 64, 64);
            richTextBox_dcraw_output.DetectUrls = false;
            richTextBox_dcraw_output.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox_dcraw_output.ForeColor = Color.White;
            richTextBox_dcraw_output.Location = new Point(189, 51);
            richTextBox_dcraw_output.Name = "richTextBox_dcraw_output";
            richTextBox_dcraw_output.ReadOnly = true;
            richTextBox_dcraw_output.ShortcutsEnabled = false;
            richTextBox_dcraw_output.Size = new Size(775, 408);
            richTextBox_dcraw_output.TabIndex = 7;
            richTextBox_dcraw_output.TabStop = false;
            richTextBox_dcraw_output.Text = "";
            // 
            // textBox_dcraw_filename
            // 
            textBox_dcraw_filename.Location = new Point(189, 13);
            textBox_dcraw_filename.Name = "textBox_dcraw_filename";
            textBox_dcraw_filename.ReadOnly = true;
            textBox_dcraw_filename.ShortcutsEnabled = false;
            textBox_dcraw_filename.Size = new Size(776, 22);
            textBox_dcraw_filename.TabIndex = 6;
            textBox_dcraw_filename.TabStop = false;
            textBox_dcraw_filename.WordWrap = false;
            // 
            // button_dcraw_select_file
            // 
            button_dcraw_select_file.DialogResult = DialogResult.Cancel;
            button_dcraw_select_file.Location = new Point(6, 6);
            button_dcraw_select_file.Name = "button_dcraw_select_file";
            button_dcraw_select_file.Size = new Size(177, 35);
            button_dcraw_select_file.TabIndex = 5;
            button_dcraw_select_file.Text = "Select a File";
            button_dcraw_select_file.UseVisualStyleBackColor = true;
            button_dcraw_select_file.Click += new EventHandler(button_dcraw_select_file_Click);
            // 
            // button_dcraw_convert
            // 
            button_dcraw_convert.DialogResult = DialogResult.Cancel;
            button_dcraw_convert.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_dcraw_convert.Location = new Point(6, 103);
            button_dcraw_convert.Name = "button_dcraw_convert";
            button_dcraw_convert.Size = new Size(177, 80);
            button_dcraw_convert.TabIndex = 3;
            button_dcraw_convert.Text = "Convert!";
            button_dcraw_convert.UseVisualStyleBackColor = true;
            button_dcraw_convert.Click += new EventHandler(button_dcraw_convert_Click);
            // 
            // panel_dcraw_bitwidth
            // 
            panel_dcraw_bitwidth.BackColor = Color.Transparent;
            panel_dcraw_bitwidth.Controls.Add(radioButton_dcraw_bw8);
            panel_dcraw_bitwidth.Controls.Add(label_dcraw_bitwidth);
            panel_dcraw_bitwidth.Controls.Add(radioButton_dcraw_bw12);
            panel_dcraw_bitwidth.Controls.Add(radioButton_dcraw_bw10);
            panel_dcraw_bitwidth.Location = new Point(6, 202);
            panel_dcraw_bitwidth.Name = "panel_dcraw_bitwidth";
            panel_dcraw_bitwidth.Size = new Size(177, 102);
            panel_dcraw_bitwidth.TabIndex = 9;
            // 
            // radioButton_dcraw_bw8
            // 
            radioButton_dcraw_bw8.AutoSize = true;
            radioButton_dcraw_bw8.Location = new Point(8, 25);
            radioButton_dcraw_bw8.Name = "radioButton_dcraw_bw8";
            radioButton_dcraw_bw8.Size = new Size(107, 18);
            radioButton_dcraw_bw8.TabIndex = 1;
            radioButton_dcraw_bw8.Text = "8 bits -> 10 bits";
            radioButton_dcraw_bw8.UseVisualStyleBackColor = true;
            // 
            // label_dcraw_bitwidth
            // 
            label_dcraw_bitwidth.AutoSize = true;
            label_dcraw_bitwidth.Location = new Point(3, 4);
            label_dcraw_bitwidth.Name = "label_dcraw_bitwidth";
            label_dcraw_bitwidth.Size = new Size(53, 14);
            label_dcraw_bitwidth.TabIndex = 0;
            label_dcraw_bitwidth.Text = "Bitwidth";
            // 
            // radioButton_dcraw_bw12
            // 
            radioButton_dcraw_bw12.AutoSize = true;
            radioButton_dcraw_bw12.Location = new Point(8, 73);
            radioButton_dcraw_bw12.Name = "radioButton_dcraw_bw12";
            radioButton_dcraw_bw12.Size = new Size(113, 18);
            radioButton_dcraw_bw12.TabIndex = 3;
            radioButton_dcraw_bw12.Text = "12 bits -> 10 bits";
            radioButton_dcraw_bw12.UseVisualStyleBackColor = true;
            // 
            // radioButton_dcraw_bw10
            // 
            radioButton_dcraw_bw10.AutoSize = true;
            radioButton_dcraw_bw10.Checked = true;
            radioButton_dcraw_bw10.Location = new Point(8, 49);
            radioButton_dcraw_bw10.Name = "radioButton_dcraw_bw10";
            radioButton_dcraw_bw10.Size = new Size(135, 18);
            radioButton_dcraw_bw10.TabIndex = 2;
            radioButton_dcraw_bw10.TabStop = true;
            radioButton_dcraw_bw10.Text = "10 bits  (unchanged)";
            radioButton_dcraw_bw10.UseVisualStyleBackColor = true;
            // 
            // tabPage_parsecalibin
            // 
            tabPage_parsecalibin.Controls.Add(panel1);
            tabPage_parsecalibin.Controls.Add(progressBar_parsecalibin_progress);
            tabPage_parsecalibin.Controls.Add(richTextBox_parsecalibin_output);
            tabPage_parsecalibin.Controls.Add(textBox_parsecalibin_filename);
            tabPage_parsecalibin.Controls.Add(button_parsecalibin_select_file);
            tabPage_parsecalibin.Controls.Add(button_parsecalibin_parse);
            tabPage_parsecalibin.Location = new Point(4, 23);
            tabPage_parsecalibin.Name = "tabPage_parsecalibin";
            tabPage_parsecalibin.Padding = new Padding(3);
            tabPage_parsecalibin.Size = new Size(973, 462);
            tabPage_parsecalibin.TabIndex = 8;
            tabPage_parsecalibin.Text = "Parse Cali Binary";
            tabPage_parsecalibin.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(checkBox_parsecalibin_genaligntxt);
            panel1.Controls.Add(checkBox_parsecalibin_gentxt);
            panel1.Location = new Point(6, 202);
            panel1.Name = "panel1";
            panel1.Size = new Size(178, 98);
            panel1.TabIndex = 18;
            // 
            // checkBox_parsecalibin_genaligntxt
            // 
            checkBox_parsecalibin_genaligntxt.AutoSize = true;
            checkBox_parsecalibin_genaligntxt.Checked = true;
            checkBox_parsecalibin_genaligntxt.CheckState = CheckState.Checked;
            checkBox_parsecalibin_genaligntxt.Location = new Point(3, 27);
            checkBox_parsecalibin_genaligntxt.Name = "checkBox_parsecalibin_genaligntxt";
            checkBox_parsecalibin_genaligntxt.Size = new Size(123, 18);
            checkBox_parsecalibin_genaligntxt.TabIndex = 3;
            checkBox_parsecalibin_genaligntxt.Text = "Align Text Content";
            checkBox_parsecalibin_genaligntxt.UseVisualStyleBackColor = true;
            // 
            // checkBox_parsecalibin_gentxt
            // 
            checkBox_parsecalibin_gentxt.AutoSize = true;
            checkBox_parsecalibin_gentxt.Checked = true;
            checkBox_parsecalibin_gentxt.CheckState = CheckState.Checked;
            checkBox_parsecalibin_gentxt.Location = new Point(3, 3);
            checkBox_parsecalibin_gentxt.Name = "checkBox_parsecalibin_gentxt";
            checkBox_parsecalibin_gentxt.Size = new Size(144, 18);
            checkBox_parsecalibin_gentxt.TabIndex = 2;
            checkBox_parsecalibin_gentxt.Text = "Convert bin to text file";
            checkBox_parsecalibin_gentxt.UseVisualStyleBackColor = true;
            // 
            // progressBar_parsecalibin_progress
            // 
            progressBar_parsecalibin_progress.Location = new Point(6, 429);
            progressBar_parsecalibin_progress.Name = "progressBar_parsecalibin_progress";
            progressBar_parsecalibin_progress.Size = new Size(177, 27);
            progressBar_parsecalibin_progress.TabIndex = 13;
            // 
            // richTextBox_parsecalibin_output
            // 
            richTextBox_parsecalibin_output.BackColor = Color.FromArgb(64, 64, 64);
            richTextBox_parsecalibin_output.DetectUrls = false;
            richTextBox_parsecalibin_output.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox_parsecalibin_output.ForeColor = Color.White;
            richTextBox_parsecalibin_output.Location = new Point(189, 51);
            richTextBox_parsecalibin_output.Name = "richTextBox_parsecalibin_output";
            richTextBox_parsecalibin_output.ReadOnly = true;
            richTextBox_parsecalibin_output.ShortcutsEnabled = false;
            richTextBox_parsecalibin_output.Size = new Size(775, 408);
            richTextBox_parsecalibin_output.TabIndex = 12;
            richTextBox_parsecalibin_output.TabStop = false;
            richTextBox_parsecalibin_output.Text = "";
            // 
            // textBox_parsecalibin_filename
            // 
            textBox_parsecalibin_filename.Location = new Point(189, 13);
            textBox_parsecalibin_filename.Name = "textBox_parsecalibin_filename";
            textBox_parsecalibin_filename.ReadOnly = true;
            textBox_parsecalibin_filename.ShortcutsEnabled = false;
            textBox_parsecalibin_filename.Size = new Size(776, 22);
            textBox_parsecalibin_filename.TabIndex = 11;
            textBox_parsecalibin_filename.TabStop = false;
            textBox_parsecalibin_filename.WordWrap = false;
            // 
            // button_parsecalibin_select_file
            // 
            button_parsecalibin_select_file.DialogResult = DialogResult.Cancel;
            button_parsecalibin_select_file.Location = new Point(6, 6);
            button_parsecalibin_select_file.Name = "button_parsecalibin_select_file";
            button_parsecalibin_select_file.Size = new Size(177, 35);
            button_parsecalibin_select_file.TabIndex = 10;
            button_parsecalibin_select_file.Text = "Select a Calibration Binary";
            button_parsecalibin_select_file.UseVisualStyleBackColor = true;
            button_parsecalibin_select_file.Click += new EventHandler(button_parsecalibin_select_file_Click);
            // 
            // button_parsecalibin_parse
            // 
            button_parsecalibin_parse.DialogResult = DialogResult.Cancel;
            button_parsecalibin_parse.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_parsecalibin_parse.Location = new Point(6, 103);
            button_parsecalibin_parse.Name = "button_parsecalibin_parse";
            button_parsecalibin_parse.Size = new Size(177, 80);
            button_parsecalibin_parse.TabIndex = 9;
            button_parsecalibin_parse.Text = "Parse!";
            button_parsecalibin_parse.UseVisualStyleBackColor = true;
            button_parsecalibin_parse.Click += new EventHandler(button_parsecalibin_parse_Click);
            // 
            // tabPage_genbin
            // 
            tabPage_genbin.Controls.Add(textBox_genbin_descriptor);
            tabPage_genbin.Controls.Add(button_genbin_seldescriptor);
            tabPage_genbin.Controls.Add(dataGridView_genbin);
            tabPage_genbin.Controls.Add(richTextBox_genbin_info);
            tabPage_genbin.Controls.Add(panel_genbin_control);
            tabPage_genbin.Controls.Add(progressBar_genbin_progress);
            tabPage_genbin.Controls.Add(textBox_genbin_iqxls);
            tabPage_genbin.Controls.Add(button_genbin_selxls);
            tabPage_genbin.Controls.Add(button_genbin_gen);
            tabPage_genbin.Location = new Point(4, 23);
            tabPage_genbin.Name = "tabPage_genbin";
            tabPage_genbin.Padding = new Padding(3);
            tabPage_genbin.Size = new Size(973, 462);
            tabPage_genbin.TabIndex = 6;
            tabPage_genbin.Text = "Generate ISP Binary";
            tabPage_genbin.UseVisualStyleBackColor = true;
            // 
            // textBox_genbin_descriptor
            // 
            textBox_genbin_descriptor.Font = new Font("Calibri", 9F);
            textBox_genbin_descriptor.Location = new Point(189, 54);
            textBox_genbin_descriptor.Name = "textBox_genbin_descriptor";
            textBox_genbin_descriptor.ReadOnly = true;
            textBox_genbin_descriptor.ShortcutsEnabled = false;
            textBox_genbin_descriptor.Size = new Size(775, 22);
            textBox_genbin_descriptor.TabIndex = 68;
            textBox_genbin_descriptor.TabStop = false;
            textBox_genbin_descriptor.WordWrap = false;
            // 
            // button_genbin_seldescriptor
            // 
            button_genbin_seldescriptor.DialogResult = DialogResult.Cancel;
            button_genbin_seldescriptor.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_genbin_seldescriptor.Location = new Point(6, 47);
            button_genbin_seldescriptor.Name = "button_genbin_seldescriptor";
            button_genbin_seldescriptor.Size = new Size(177, 35);
            button_genbin_seldescriptor.TabIndex = 67;
            button_genbin_seldescriptor.Text = "Select Descriptor File";
            button_genbin_seldescriptor.UseVisualStyleBackColor = true;
            button_genbin_seldescriptor.Click += new EventHandler(button_genbin_seldescriptor_Click);
            // 
            // dataGridView_genbin
            // 
            dataGridView_genbin.AllowUserToOrderColumns = true;
            dataGridView_genbin.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView_genbin.BackgroundColor = Color.AliceBlue;
            dataGridView_genbin.BorderStyle = BorderStyle.None;
            dataGridView_genbin.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView_genbin.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_genbin.Location = new Point(189, 91);
            dataGridView_genbin.Name = "dataGridView_genbin";
            dataGridView_genbin.RowTemplate.Height = 24;
            dataGridView_genbin.ScrollBars = ScrollBars.Vertical;
            dataGridView_genbin.Size = new Size(400, 368);
            dataGridView_genbin.TabIndex = 66;
            // 
            // richTextBox_genbin_info
            // 
            richTextBox_genbin_info.BorderStyle = BorderStyle.None;
            richTextBox_genbin_info.Location = new Point(595, 91);
            richTextBox_genbin_info.Name = "richTextBox_genbin_info";
            richTextBox_genbin_info.ReadOnly = true;
            richTextBox_genbin_info.Size = new Size(369, 365);
            richTextBox_genbin_info.TabIndex = 61;
            richTextBox_genbin_info.TabStop = false;
            richTextBox_genbin_info.Text = "";
            // 
            // panel_genbin_control
            // 
            panel_genbin_control.Controls.Add(checkBox_genbin_genalignedbytes);
            panel_genbin_control.Controls.Add(checkBox_genbin_gentagdata);
            panel_genbin_control.Controls.Add(checkBox_genbin_gentag);
            panel_genbin_control.Controls.Add(panel_genbin_libver);
            panel_genbin_control.Controls.Add(checkBox_genbin_appendver);
            panel_genbin_control.Controls.Add(checkBox_genbin_compress);
            panel_genbin_control.Controls.Add(checkBox_genbin_binalignen);
            panel_genbin_control.Controls.Add(checkBox_genbin_gentxt);
            panel_genbin_control.Controls.Add(checkBox_genbin_geneach);
            panel_genbin_control.Location = new Point(6, 189);
            panel_genbin_control.Name = "panel_genbin_control";
            panel_genbin_control.Size = new Size(178, 234);
            panel_genbin_control.TabIndex = 17;
            // 
            // checkBox_genbin_genalignedbytes
            // 
            checkBox_genbin_genalignedbytes.AutoSize = true;
            checkBox_genbin_genalignedbytes.Location = new Point(19, 204);
            checkBox_genbin_genalignedbytes.Name = "checkBox_genbin_genalignedbytes";
            checkBox_genbin_genalignedbytes.Size = new Size(154, 18);
            checkBox_genbin_genalignedbytes.TabIndex = 69;
            checkBox_genbin_genalignedbytes.Text = "Generate aligned bytes";
            checkBox_genbin_genalignedbytes.UseVisualStyleBackColor = true;
            // 
            // checkBox_genbin_gentagdata
            // 
            checkBox_genbin_gentagdata.AutoSize = true;
            checkBox_genbin_gentagdata.Location = new Point(19, 184);
            checkBox_genbin_gentagdata.Name = "checkBox_genbin_gentagdata";
            checkBox_genbin_gentagdata.Size = new Size(138, 18);
            checkBox_genbin_gentagdata.TabIndex = 68;
            checkBox_genbin_gentagdata.Text = "Generate each table";
            checkBox_genbin_gentagdata.UseVisualStyleBackColor = true;
            // 
            // checkBox_genbin_gentag
            // 
            checkBox_genbin_gentag.AutoSize = true;
            checkBox_genbin_gentag.Location = new Point(0, 164);
            checkBox_genbin_gentag.Name = "checkBox_genbin_gentag";
            checkBox_genbin_gentag.Size = new Size(164, 18);
            checkBox_genbin_gentag.TabIndex = 67;
            checkBox_genbin_gentag.Text = "Generate tag information";
            checkBox_genbin_gentag.UseVisualStyleBackColor = true;
            checkBox_genbin_gentag.CheckedChanged += new EventHandler(checkBox_genbin_gentag_CheckedChanged);
            // 
            // panel_genbin_libver
            // 
            panel_genbin_libver.BackColor = Color.LightYellow;
            panel_genbin_libver.BorderStyle = BorderStyle.FixedSingle;
            panel_genbin_libver.Controls.Add(label20);
            panel_genbin_libver.Controls.Add(textBox_genbin_libvernum);
            panel_genbin_libver.Controls.Add(label2);
            panel_genbin_libver.Controls.Add(textBox_genbin_libstr);
            panel_genbin_libver.Location = new Point(21, 22);
            panel_genbin_libver.Name = "panel_genbin_libver";
            panel_genbin_libver.Size = new Size(154, 58);
            panel_genbin_libver.TabIndex = 66;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(3, 34);
            label20.Name = "label20";
            label20.Size = new Size(115, 14);
            label20.TabIndex = 6;
            label20.Text = "Size of Version Info:";
            // 
            // textBox_genbin_libvernum
            // 
            textBox_genbin_libvernum.Location = new Point(118, 31);
            textBox_genbin_libvernum.Name = "textBox_genbin_libvernum";
            textBox_genbin_libvernum.Size = new Size(31, 22);
            textBox_genbin_libvernum.TabIndex = 67;
            textBox_genbin_libvernum.Text = "42";
            textBox_genbin_libvernum.WordWrap = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 6);
            label2.Name = "label2";
            label2.Size = new Size(80, 14);
            label2.TabIndex = 5;
            label2.Text = "Library String:";
            // 
            // textBox_genbin_libstr
            // 
            textBox_genbin_libstr.Location = new Point(87, 3);
            textBox_genbin_libstr.Name = "textBox_genbin_libstr";
            textBox_genbin_libstr.Size = new Size(62, 22);
            textBox_genbin_libstr.TabIndex = 66;
            textBox_genbin_libstr.Text = "_LIBVER";
            textBox_genbin_libstr.WordWrap = false;
            // 
            // checkBox_genbin_appendver
            // 
            checkBox_genbin_appendver.AutoSize = true;
            checkBox_genbin_appendver.Checked = true;
            checkBox_genbin_appendver.CheckState = CheckState.Checked;
            checkBox_genbin_appendver.Location = new Point(3, 3);
            checkBox_genbin_appendver.Name = "checkBox_genbin_appendver";
            checkBox_genbin_appendver.Size = new Size(111, 18);
            checkBox_genbin_appendver.TabIndex = 4;
            checkBox_genbin_appendver.Text = "Append version";
            checkBox_genbin_appendver.UseVisualStyleBackColor = true;
            checkBox_genbin_appendver.CheckedChanged += new EventHandler(checkBox_genbin_appendver_CheckedChanged);
            // 
            // checkBox_genbin_compress
            // 
            checkBox_genbin_compress.AutoSize = true;
            checkBox_genbin_compress.Checked = true;
            checkBox_genbin_compress.CheckState = CheckState.Checked;
            checkBox_genbin_compress.Location = new Point(0, 144);
            checkBox_genbin_compress.Name = "checkBox_genbin_compress";
            checkBox_genbin_compress.Size = new Size(120, 18);
            checkBox_genbin_compress.TabIndex = 3;
            checkBox_genbin_compress.Text = "Compress bin file";
            checkBox_genbin_compress.UseVisualStyleBackColor = true;
            // 
            // checkBox_genbin_binalignen
            // 
            checkBox_genbin_binalignen.AutoSize = true;
            checkBox_genbin_binalignen.Checked = true;
            checkBox_genbin_binalignen.CheckState = CheckState.Checked;
            checkBox_genbin_binalignen.Location = new Point(0, 84);
            checkBox_genbin_binalignen.Name = "checkBox_genbin_binalignen";
            checkBox_genbin_binalignen.Size = new Size(137, 18);
            checkBox_genbin_binalignen.TabIndex = 0;
            checkBox_genbin_binalignen.Text = "Align bin data offset";
            checkBox_genbin_binalignen.UseVisualStyleBackColor = true;
            // 
            // checkBox_genbin_gentxt
            // 
            checkBox_genbin_gentxt.AutoSize = true;
            checkBox_genbin_gentxt.Checked = true;
            checkBox_genbin_gentxt.CheckState = CheckState.Checked;
            checkBox_genbin_gentxt.Location = new Point(0, 124);
            checkBox_genbin_gentxt.Name = "checkBox_genbin_gentxt";
            checkBox_genbin_gentxt.Size = new Size(144, 18);
            checkBox_genbin_gentxt.TabIndex = 2;
            checkBox_genbin_gentxt.Text = "Convert bin to text file";
            checkBox_genbin_gentxt.UseVisualStyleBackColor = true;
            // 
            // checkBox_genbin_geneach
            // 
            checkBox_genbin_geneach.AutoSize = true;
            checkBox_genbin_geneach.Location = new Point(0, 104);
            checkBox_genbin_geneach.Name = "checkBox_genbin_geneach";
            checkBox_genbin_geneach.Size = new Size(164, 18);
            checkBox_genbin_geneach.TabIndex = 1;
            checkBox_genbin_geneach.Text = "Save bin to separate files";
            checkBox_genbin_geneach.UseVisualStyleBackColor = true;
            // 
            // progressBar_genbin_progress
            // 
            progressBar_genbin_progress.Location = new Point(6, 429);
            progressBar_genbin_progress.Name = "progressBar_genbin_progress";
            progressBar_genbin_progress.Size = new Size(177, 27);
            progressBar_genbin_progress.TabIndex = 16;
            // 
            // textBox_genbin_iqxls
            // 
            textBox_genbin_iqxls.Font = new Font("Calibri", 9F);
            textBox_genbin_iqxls.Location = new Point(189, 13);
            textBox_genbin_iqxls.Name = "textBox_genbin_iqxls";
            textBox_genbin_iqxls.ReadOnly = true;
            textBox_genbin_iqxls.ShortcutsEnabled = false;
            textBox_genbin_iqxls.Size = new Size(775, 22);
            textBox_genbin_iqxls.TabIndex = 13;
            textBox_genbin_iqxls.TabStop = false;
            textBox_genbin_iqxls.WordWrap = false;
            // 
            // button_genbin_selxls
            // 
            button_genbin_selxls.DialogResult = DialogResult.Cancel;
            button_genbin_selxls.Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_genbin_selxls.Location = new Point(6, 6);
            button_genbin_selxls.Name = "button_genbin_selxls";
            button_genbin_selxls.Size = new Size(177, 35);
            button_genbin_selxls.TabIndex = 0;
            button_genbin_selxls.Text = "Select ISP Settings File";
            button_genbin_selxls.UseVisualStyleBackColor = true;
            button_genbin_selxls.Click += new EventHandler(button_genbin_selxls_Click);
            // 
            // button_genbin_gen
            // 
            button_genbin_gen.DialogResult = DialogResult.Cancel;
            button_genbin_gen.Font = new Font("Calibri", 9F, FontStyle.Bold);
            button_genbin_gen.Location = new Point(6, 103);
            button_genbin_gen.Name = "button_genbin_gen";
            button_genbin_gen.Size = new Size(177, 80);
            button_genbin_gen.TabIndex = 1;
            button_genbin_gen.Text = "Generate!";
            button_genbin_gen.UseVisualStyleBackColor = true;
            button_genbin_gen.Click += new EventHandler(button_genbin_gen_Click);
            // 
            // tabPag_convertopr
            // 
            tabPag_convertopr.Controls.Add(richTextBox_convertopr_out);
            tabPag_convertopr.Controls.Add(progressBar_convertopr_progress);
            tabPag_convertopr.Controls.Add(panel_convertopr_control);
            tabPag_convertopr.Controls.Add(button_convertopr_convert);
            tabPag_convertopr.Controls.Add(textBox_convertopr_base_filename);
            tabPag_convertopr.Controls.Add(textBox_convertopr_dump_filename);
            tabPag_convertopr.Controls.Add(button_convertopr_sel_base_file);
            tabPag_convertopr.Controls.Add(button_convertopr_sel_dump_file);
            tabPag_convertopr.Location = new Point(4, 23);
            tabPag_convertopr.Name = "tabPag_convertopr";
            tabPag_convertopr.Padding = new Padding(3);
            tabPag_convertopr.Size = new Size(973, 462);
            tabPag_convertopr.TabIndex = 9;
            tabPag_convertopr.Text = "Convert OPR to XLS";
            tabPag_convertopr.UseVisualStyleBackColor = true;
            // 
            // richTextBox_convertopr_out
            // 
            richTextBox_convertopr_out.BackColor = SystemColors.Control;
            richTextBox_convertopr_out.BorderStyle = BorderStyle.None;
            richTextBox_convertopr_out.DetectUrls = false;
            richTextBox_convertopr_out.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox_convertopr_out.Location = new Point(189, 92);
            richTextBox_convertopr_out.Name = "richTextBox_convertopr_out";
            richTextBox_convertopr_out.ReadOnly = true;
            richTextBox_convertopr_out.ShortcutsEnabled = false;
            richTextBox_convertopr_out.Size = new Size(775, 364);
            richTextBox_convertopr_out.TabIndex = 25;
            richTextBox_convertopr_out.TabStop = false;
            richTextBox_convertopr_out.Text = "";
            richTextBox_convertopr_out.WordWrap = false;
            // 
            // progressBar_convertopr_progress
            // 
            progressBar_convertopr_progress.Location = new Point(6, 429);
            progressBar_convertopr_progress.Name = "progressBar_convertopr_progress";
            progressBar_convertopr_progress.Size = new Size(177, 27);
            progressBar_convertopr_progress.TabIndex = 24;
            // 
            // panel_convertopr_control
            // 
            panel_convertopr_control.Controls.Add(checkBox_convertopr_gen_timestamp);
            panel_convertopr_control.Controls.Add(checkBox_convertopr_ref_oldtable);
            panel_convertopr_control.Controls.Add(panel_convertoprz_fromimg_control);
            panel_convertopr_control.Controls.Add(checkBox_convertopr_fromimg);
            panel_convertopr_control.Location = new Point(6, 202);
            panel_convertopr_control.Name = "panel_convertopr_control";
            panel_convertopr_control.Size = new Size(177, 197);
            panel_convertopr_control.TabIndex = 23;
            // 
            // checkBox_convertopr_gen_timestamp
            // 
            checkBox_convertopr_gen_timestamp.AutoSize = true;
            checkBox_convertopr_gen_timestamp.Checked = true;
            checkBox_convertopr_gen_timestamp.CheckState = CheckState.Checked;
            checkBox_convertopr_gen_timestamp.Location = new Point(3, 95);
            checkBox_convertopr_gen_timestamp.Name = "checkBox_convertopr_gen_timestamp";
            checkBox_convertopr_gen_timestamp.Size = new Size(138, 18);
            checkBox_convertopr_gen_timestamp.TabIndex = 70;
            checkBox_convertopr_gen_timestamp.Text = "Generate timestamp";
            checkBox_convertopr_gen_timestamp.UseVisualStyleBackColor = true;
            // 
            // checkBox_convertopr_ref_oldtable
            // 
            checkBox_convertopr_ref_oldtable.AutoSize = true;
            checkBox_convertopr_ref_oldtable.Checked = true;
            checkBox_convertopr_ref_oldtable.CheckState = CheckState.Checked;
            checkBox_convertopr_ref_oldtable.Location = new Point(3, 71);
            checkBox_convertopr_ref_oldtable.Name = "checkBox_convertopr_ref_oldtable";
            checkBox_convertopr_ref_oldtable.Size = new Size(164, 18);
            checkBox_convertopr_ref_oldtable.TabIndex = 69;
            checkBox_convertopr_ref_oldtable.Text = "Refer to old type A tables";
            checkBox_convertopr_ref_oldtable.UseVisualStyleBackColor = true;
            // 
            // panel_convertoprz_fromimg_control
            // 
            panel_convertoprz_fromimg_control.BackColor = Color.LightYellow;
            panel_convertoprz_fromimg_control.BorderStyle = BorderStyle.FixedSingle;
            panel_convertoprz_fromimg_control.Controls.Add(label25);
            panel_convertoprz_fromimg_control.Controls.Add(textBox_convertopr_fromimg_tag);
            panel_convertoprz_fromimg_control.Location = new Point(21, 24);
            panel_convertoprz_fromimg_control.Name = "panel_convertoprz_fromimg_control";
            panel_convertoprz_fromimg_control.Size = new Size(154, 30);
            panel_convertoprz_fromimg_control.TabIndex = 68;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(3, 6);
            label25.Name = "label25";
            label25.Size = new Size(62, 14);
            label25.TabIndex = 5;
            label25.Text = "Tag String:";
            // 
            // textBox_convertopr_fromimg_tag
            // 
            textBox_convertopr_fromimg_tag.Location = new Point(67, 3);
            textBox_convertopr_fromimg_tag.Name = "textBox_convertopr_fromimg_tag";
            textBox_convertopr_fromimg_tag.Size = new Size(82, 22);
            textBox_convertopr_fromimg_tag.TabIndex = 66;
            textBox_convertopr_fromimg_tag.Text = "VENUSREG";
            textBox_convertopr_fromimg_tag.WordWrap = false;
            // 
            // checkBox_convertopr_fromimg
            // 
            checkBox_convertopr_fromimg.AutoSize = true;
            checkBox_convertopr_fromimg.Checked = true;
            checkBox_convertopr_fromimg.CheckState = CheckState.Checked;
            checkBox_convertopr_fromimg.Location = new Point(3, 3);
            checkBox_convertopr_fromimg.Name = "checkBox_convertopr_fromimg";
            checkBox_convertopr_fromimg.Size = new Size(134, 18);
            checkBox_convertopr_fromimg.TabIndex = 67;
            checkBox_convertopr_fromimg.Text = "Get OPR from image";
            checkBox_convertopr_fromimg.UseVisualStyleBackColor = true;
            // 
            // button_convertopr_convert
            // 
            button_convertopr_convert.BackColor = Color.Transparent;
            button_convertopr_convert.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_convertopr_convert.Location = new Point(6, 103);
            button_convertopr_convert.Name = "button_convertopr_convert";
            button_convertopr_convert.Size = new Size(177, 80);
            button_convertopr_convert.TabIndex = 21;
            button_convertopr_convert.Text = "Convert!";
            button_convertopr_convert.UseVisualStyleBackColor = false;
            button_convertopr_convert.Click += new EventHandler(button_convertopr_convert_Click);
            // 
            // textBox_convertopr_base_filename
            // 
            textBox_convertopr_base_filename.Location = new Point(189, 54);
            textBox_convertopr_base_filename.Name = "textBox_convertopr_base_filename";
            textBox_convertopr_base_filename.ReadOnly = true;
            textBox_convertopr_base_filename.ShortcutsEnabled = false;
            textBox_convertopr_base_filename.Size = new Size(775, 22);
            textBox_convertopr_base_filename.TabIndex = 22;
            textBox_convertopr_base_filename.TabStop = false;
            textBox_convertopr_base_filename.WordWrap = false;
            // 
            // textBox_convertopr_dump_filename
            // 
            textBox_convertopr_dump_filename.Location = new Point(189, 13);
            textBox_convertopr_dump_filename.Name = "textBox_convertopr_dump_filename";
            textBox_convertopr_dump_filename.ReadOnly = true;
            textBox_convertopr_dump_filename.ShortcutsEnabled = false;
            textBox_convertopr_dump_filename.Size = new Size(775, 22);
            textBox_convertopr_dump_filename.TabIndex = 20;
            textBox_convertopr_dump_filename.TabStop = false;
            textBox_convertopr_dump_filename.WordWrap = false;
            // 
            // button_convertopr_sel_base_file
            // 
            button_convertopr_sel_base_file.DialogResult = DialogResult.Cancel;
            button_convertopr_sel_base_file.Location = new Point(6, 47);
            button_convertopr_sel_base_file.Name = "button_convertopr_sel_base_file";
            button_convertopr_sel_base_file.Size = new Size(177, 35);
            button_convertopr_sel_base_file.TabIndex = 19;
            button_convertopr_sel_base_file.Text = "Select Base Settings File";
            button_convertopr_sel_base_file.UseVisualStyleBackColor = true;
            button_convertopr_sel_base_file.Click += new EventHandler(button_convertopr_sel_base_file_Click);
            // 
            // button_convertopr_sel_dump_file
            // 
            button_convertopr_sel_dump_file.Location = new Point(6, 6);
            button_convertopr_sel_dump_file.Name = "button_convertopr_sel_dump_file";
            button_convertopr_sel_dump_file.Size = new Size(177, 35);
            button_convertopr_sel_dump_file.TabIndex = 18;
            button_convertopr_sel_dump_file.Text = "Select OPR Source File";
            button_convertopr_sel_dump_file.UseVisualStyleBackColor = true;
            button_convertopr_sel_dump_file.Click += new EventHandler(button_convertopr_sel_dump_file_Click);
            // 
            // label_release_date
            // 
            label_release_date.AutoSize = true;
            label_release_date.ForeColor = Color.MidnightBlue;
            label_release_date.Location = new Point(12, 9);
            label_release_date.Name = "label_release_date";
            label_release_date.Size = new Size(167, 14);
            label_release_date.TabIndex = 2;
            label_release_date.Text = "Release Date: 2011-1103-1818";
            // 
            // dataSet_genbin
            // 
            dataSet_genbin.DataSetName = "DataSet_genbin";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(3, 34);
            label22.Name = "label22";
            label22.Size = new Size(102, 12);
            label22.TabIndex = 6;
            label22.Text = "Size of Version Info:";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(118, 31);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(31, 22);
            textBox1.TabIndex = 67;
            textBox1.Text = "42";
            textBox1.WordWrap = false;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(3, 6);
            label23.Name = "label23";
            label23.Size = new Size(74, 12);
            label23.TabIndex = 5;
            label23.Text = "Library String:";
            // 
            // textBox2
            // 
            textBox2.Location = new Point(87, 3);
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(62, 22);
            textBox2.TabIndex = 66;
            textBox2.Text = "_LIBVER";
            textBox2.WordWrap = false;
            // 
            // simple_tool
            // 
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1001, 623);
            Controls.Add(label_release_date);
            Controls.Add(button_exit);
            Controls.Add(tabControl_simpletool_funcs);
            Controls.Add(richTextBox_output);
            Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ((Icon)(componentResourceManager.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "simple_tool";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Simple Tool";
            Load += new EventHandler(simple_tool_Load);
            tabControl_simpletool_funcs.ResumeLayout(false);
            tabPage_showimg.ResumeLayout(false);
            tabPage_showimg.PerformLayout();
            panel_showimg_info.ResumeLayout(false);
            panel_showimg_img.ResumeLayout(false);
            panel_showimg_img.PerformLayout();
            ((ISupportInitialize)(pictureBox_showimg_img)).EndInit();
            panel_showimg_mode.ResumeLayout(false);
            panel_showimg_mode.PerformLayout();
            panel_showimg_raw.ResumeLayout(false);
            panel_showimg_raw.PerformLayout();
            tabPage_parsexls.ResumeLayout(false);
            tabPage_parsexls.PerformLayout();
            panel_parsexls_control.ResumeLayout(false);
            panel_parsexls_control.PerformLayout();
            ((ISupportInitialize)(dataGridView_parsexls_data)).EndInit();
            tabPage_gencases.ResumeLayout(false);
            tabPage_gencases.PerformLayout();
            panel_gencases_control.ResumeLayout(false);
            panel_gencases_control.PerformLayout();
            tabPage_runsim.ResumeLayout(false);
            tabPage_runsim.PerformLayout();
            panel_runsim_control.ResumeLayout(false);
            panel_runsim_control.PerformLayout();
            tabPage_cmpimg.ResumeLayout(false);
            tabPage_cmpimg.PerformLayout();
            tabPage_genshading.ResumeLayout(false);
            tabPage_genshading.PerformLayout();
            tabPage_dcraw.ResumeLayout(false);
            tabPage_dcraw.PerformLayout();
            panel_dcraw_bitwidth.ResumeLayout(false);
            panel_dcraw_bitwidth.PerformLayout();
            tabPage_parsecalibin.ResumeLayout(false);
            tabPage_parsecalibin.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabPage_genbin.ResumeLayout(false);
            tabPage_genbin.PerformLayout();
            ((ISupportInitialize)(dataGridView_genbin)).EndInit();
            panel_genbin_control.ResumeLayout(false);
            panel_genbin_control.PerformLayout();
            panel_genbin_libver.ResumeLayout(false);
            panel_genbin_libver.PerformLayout();
            tabPag_convertopr.ResumeLayout(false);
            tabPag_convertopr.PerformLayout();
            panel_convertopr_control.ResumeLayout(false);
            panel_convertopr_control.PerformLayout();
            panel_convertoprz_fromimg_control.ResumeLayout(false);
            panel_convertoprz_fromimg_control.PerformLayout();
            ((ISupportInitialize)(dataSet_genbin)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
