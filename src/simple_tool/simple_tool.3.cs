/*
 * Event handlers and helpers behind several panels of the form. The checkbox handlers rerun
 * update_panel_* methods, which enable or disable the controls that depend on them.
 * generate_shading_table_register parses six lists of numbers from text boxes and writes LS and CS
 * register tables as "sregb address byte" lines to two script files. GenerateISPBinary parses each
 * enabled descriptor page from an open Excel workbook into bytes and writes an offset-headed
 * binary, plus optional tag, text and QuickLZ-compressed copies. AppendValueToBin and
 * GetValuesFromBinToString use the same alignment rule, so a dump read back from the bytes lines
 * up with how they were written.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace simple_tool
{
	public partial class simple_tool : Form
	{
		/// <summary>
		/// Enables the controls as a chain. Batch run needs save-ini-vbat checked, and moving run
		/// data also needs batch run checked. The extension list needs the move-run-data box both
		/// enabled and checked, so unchecking an earlier box disables everything after it.
		/// </summary>
		void update_panel_gencases_info()
		{
			checkBox_gencases_batchrun.Enabled = checkBox_gencases_saveinivbat.Checked;
			checkBox_gencases_moverundata.Enabled = checkBox_gencases_saveinivbat.Checked & checkBox_gencases_batchrun.Checked;
			checkedListBox_gencases_moveext.Enabled = checkBox_gencases_moverundata.Enabled & checkBox_gencases_moverundata.Checked;
		}

		/// <summary>
		/// Each of the three checkbox handlers reapplies the whole enable chain, so the panel stays
		/// consistent whichever box changes.
		/// </summary>
		void checkBox_gencases_saveinivbat_CheckedChanged(object sender, EventArgs e)
		{
			update_panel_gencases_info();
		}

		void checkBox_gencases_batchrun_CheckedChanged(object sender, EventArgs e)
		{
			update_panel_gencases_info();
		}

		void checkBox_gencases_moverundata_CheckedChanged(object sender, EventArgs e)
		{
			update_panel_gencases_info();
		}

		/// <summary>
		/// Splits on runs of commas, periods, bars, semicolons and spaces, then trims and
		/// lowercases each token and skips empty ones. Example: ";1, 2||3 " splits into "", "1",
		/// "2", "3", "" and adds three values. Because a period is a separator, "1.5" becomes two
		/// tokens. It returns 0 once every token is added.
		/// </summary>
		int read_val_from_string_to_array(List<int> list, string str)
		{
			string[] array = Regex.Split(str, "[,.|; ]+");

			foreach (string sub_str in array)
			{
				string tmp_str = sub_str.Trim().ToLower();
				if (tmp_str != "")
				{
					list.Add(Get_Value_From_String(tmp_str));
				}
			}

			return 0;
		}

		/// <summary>
		/// The LS script needs at least 256 values in each LS list and the CS script at least 1344
		/// in each CS list. With fewer values, the indexing below throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		void generate_shading_table_register()
		{
			Set_Text_output("Generate LS/CS table registers");
			int error_flag = 0;

			List<int> selR1 = new List<int>();
			List<int> selG1 = new List<int>();
			List<int> selB1 = new List<int>();

			List<int> selR2 = new List<int>();
			List<int> selG2 = new List<int>();
			List<int> selB2 = new List<int>();

			// The parse results are ORed into error_flag, and the tables are written only when it
			// is not 1.
			error_flag |= read_val_from_string_to_array(selR1, textBox_genshading_selLSR.Text);
			error_flag |= read_val_from_string_to_array(selG1, textBox_genshading_selLSG.Text);
			error_flag |= read_val_from_string_to_array(selB1, textBox_genshading_selLSB.Text);
			error_flag |= read_val_from_string_to_array(selR2, textBox_genshading_selCSR.Text);
			error_flag |= read_val_from_string_to_array(selG2, textBox_genshading_selCSG.Text);
			error_flag |= read_val_from_string_to_array(selB2, textBox_genshading_selCSB.Text);

			if (error_flag != 1)
			{
				int i, j, tmp;
				StringBuilder builder = new StringBuilder();
				// All four register addresses are parsed as hexadecimal. A value that is not valid
				// hex throws FormatException here, before any file is written.
				int ctl_key17 = Convert.ToInt32(textBox_genshading_ls_ctl.Text, 16);
				int ofst_key17 = Convert.ToInt32(textBox_genshading_ls_ofst.Text, 16);
				int ctl_key18 = Convert.ToInt32(textBox_genshading_cs_ctl.Text, 16);
				int ofst_key18 = Convert.ToInt32(textBox_genshading_cs_ofst.Text, 16);

				// Control value 0x00 starts the first LS pass. Passes 0x10 and 0x20 follow, and
				// each rewrites the same 256 entries from ofst_key17.
				builder.AppendLine("sregb  " + string.Format("0x{0:X4}", ctl_key17) + "  " + string.Format("0x{0:X2}", 0));
				// Each entry spans four addresses but only the first two are written: low byte,
				// then high byte. The channel rotates with i % 3 (R, B, G here; G, R, B and B, G,
				// R in the next passes), so each residue gets every channel once. Example: with
				// ofst 0x1000 and i = 5, selG1[5] goes to 0x1014 and 0x1015.
				for (i = 0; i < 256; i++)
				{
					switch (i % 3)
					{
						case 0:
							tmp = selR1[i];
							break;
						case 1:
							tmp = selB1[i];
							break;
						default:
							tmp = selG1[i];
							break;
					}
					// With the mask box checked, every entry becomes 2047, written as the bytes
					// 0xFF and 0x07.
					if (checkBox_parsexls_savemask.Checked)
					{
						tmp = 2047;
					}
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key17 + i * 4 + 0, tmp & 255));
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key17 + i * 4 + 1, tmp >> 8));
				}
				builder.AppendLine("sregb  " + string.Format("0x{0:X4}", ctl_key17) + "  " + string.Format("0x{0:X2}", 0x10));
				for (i = 0; i < 256; i++)
				{
					switch (i % 3)
					{
						case 0:
							tmp = selG1[i];
							break;
						case 1:
							tmp = selR1[i];
							break;
						default:
							tmp = selB1[i];
							break;
					}
					if (checkBox_parsexls_savemask.Checked)
					{
						tmp = 2047;
					}
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key17 + i * 4 + 0, tmp & 255));
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key17 + i * 4 + 1, tmp >> 8));
				}
				builder.AppendLine("sregb  " + string.Format("0x{0:X4}", ctl_key17) + "  " + string.Format("0x{0:X2}", 0x20));
				for (i = 0; i < 256; i++)
				{
					switch (i % 3)
					{
						case 0:
							tmp = selB1[i];
							break;
						case 1:
							tmp = selG1[i];
							break;
						default:
							tmp = selR1[i];
							break;
					}
					if (checkBox_parsexls_savemask.Checked)
					{
						tmp = 2047;
					}
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key17 + i * 4 + 0, tmp & 255));
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key17 + i * 4 + 1, tmp >> 8));
				}

				// The StreamWriter overwrites the target file. The builder is emptied afterwards,
				// so the CS script starts from an empty buffer.
				using (StreamWriter stream = new StreamWriter(textBox_parsexls_lsvbatfile.Text))
				{
					stream.Write(builder.ToString());
					Set_Text_output("Save LS table to [" + textBox_parsexls_lsvbatfile.Text + "]");
					builder.Remove(0, builder.Length);
				}

				//CS
				int z;
				// There are four CS passes, selected by control value z << 5: 0x00, 0x20, 0x40 and
				// 0x60. Adding 0x10 selects the second half of a pass.
				for (z = 0; z < 4; z++)
				{
					builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ctl_key18, z << 5));

					// Combined with the inner index, this gives index = (2*i + z/2)*42 + (2*j +
					// z%2). Each pass therefore samples every other row and column of a 42-wide
					// grid, with its own row and column phase. Example: z = 3, i = 15, j = 20
					// gives 1260 + 40 + 43 = 1343.
					int base_index = (z / 2) * 42 + (z % 2);
					int cnt = 0;
					for (i = 0; i < 16; i++)
					{
						for (j = 0; j < 21; j++)
						{
							// A pass has 16 * 21 = 336 entries, more than 256. At cnt 256 the
							// half-select control write is emitted and addr wraps back by 1024.
							// Example: cnt 256 gives addr 0, and cnt 335 gives 1340 - 1024 = 316.
							if (cnt == 256)
							{
								builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ctl_key18, (z << 5) + 0x10));
							}
							int index = i * 42 * 2 + j * 2 + base_index;
							int addr = cnt << 2;
							if (cnt >= 256)
							{
								addr -= 1024;
							}

							// Masking and clamping change the CS lists in place. Each value is
							// limited to 10 bits, 0 to 1023.
							if (checkBox_parsexls_savemask.Checked)
							{
								selR2[index] = 1023;
								selG2[index] = 1023;
								selB2[index] = 1023;
							}
							if (selR2[index] > 1023)
							{
								selR2[index] = 1023;
							}
							if (selG2[index] > 1023)
							{
								selG2[index] = 1023;
							}
							if (selB2[index] > 1023)
							{
								selB2[index] = 1023;
							}

							// Each entry is four bytes: the low 8 bits of R, G and B, then a byte
							// packing their top two bits (R in bits 0-1, G in 2-3, B in 4-5).
							// Example: R = 0x3FF, G = 0x200, B = 0x100 gives 0xFF, 0x00, 0x00,
							// 0x1B.
							builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key18 + addr + 0, selR2[index] & 255));
							builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key18 + addr + 1, selG2[index] & 255));
							builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key18 + addr + 2, selB2[index] & 255));
							builder.AppendLine(string.Format("sregb  0x{0:X4}  0x{1:X2}", ofst_key18 + addr + 3, ((selB2[index] >> 4) & 0x30) | ((selG2[index] >> 6) & 0xC) | ((selR2[index] >> 8) & 0x3)));

							cnt++;
						}
					}
				}

				using (StreamWriter stream = new StreamWriter(textBox_parsexls_csvbatfile.Text))
				{
					stream.Write(builder.ToString());
					Set_Text_output("Save CS table to [" + textBox_parsexls_csvbatfile.Text + "]");
					builder.Remove(0, builder.Length);
				}
			}
			else
			{
				Set_Text_output("Error: Generate LS/CS table registers fail.");
			}
		}

		void button_genshading_gen_Click(object sender, EventArgs e)
		{
			generate_shading_table_register();
		}

		/// <summary>
		/// Enter (char 13) logs the value and stores it in the GEN_SHADING ini section; the three
		/// handlers below do the same. The text is not checked as hex here, so a bad value only
		/// shows up when the tables are generated.
		/// </summary>
		void textBox_genshading_ls_ctl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				Set_Text_output("Change LS Control OPR to [" + textBox_genshading_ls_ctl.Text + "]");
				set_ini_value("GEN_SHADING", "ls_ctl", textBox_genshading_ls_ctl.Text);
			}
		}

		void textBox_genshading_ls_ofst_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				Set_Text_output("Change LS Table offset OPR to [" + textBox_genshading_ls_ofst.Text + "]");
				set_ini_value("GEN_SHADING", "ls_ofst", textBox_genshading_ls_ofst.Text);
			}
		}

		void textBox_genshading_cs_ctl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				Set_Text_output("Change CS Control OPR to [" + textBox_genshading_cs_ctl.Text + "]");
				set_ini_value("GEN_SHADING", "cs_ctl", textBox_genshading_cs_ctl.Text);
			}
		}

		void textBox_genshading_cs_ofst_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				Set_Text_output("Change CS Table offset OPR to [" + textBox_genshading_cs_ofst.Text + "]");
				set_ini_value("GEN_SHADING", "cs_ofst", textBox_genshading_cs_ofst.Text);
			}
		}

		/// <summary>
		/// The capture-command option is only meaningful when vbat saving is on, so it follows that
		/// checkbox.
		/// </summary>
		void update_panel_parsexls_control()
		{
			checkBox_parsexls_savevbat_w_capcmd.Enabled = checkBox_parsexls_savevbat.Checked;
		}

		void checkBox_parsexls_savevbat_CheckedChanged(object sender, EventArgs e)
		{
			update_panel_parsexls_control();
		}

		/// <summary>
		/// Only an OK result updates the path box, the log and the RUN_SIM ini entry. Cancelling
		/// leaves all three unchanged.
		/// </summary>
		void select_simulator_path()
		{
			System.Windows.Forms.OpenFileDialog OpenF = new System.Windows.Forms.OpenFileDialog();
			OpenF.Title = "Select a specific simulator (.exe)";
			OpenF.Filter = "Execution Files (*.exe)|*.exe";

			if (OpenF.ShowDialog() == DialogResult.OK)
			{
				textBox_runsim_specificexepath.Text = OpenF.FileName;

				Set_Text_output("--------------------");
				Set_Text_output("Select a specific simulator [" + OpenF.FileName + "]");

				set_ini_value("RUN_SIM", "simulator_path", OpenF.FileName);
			}
		}
		void button_runsim_select_specificexe_Click(object sender, EventArgs e)
		{
			select_simulator_path();
		}

		void button_genbin_selxls_Click(object sender, EventArgs e)
		{
			OpenFileDialog OpenF = new OpenFileDialog();

			OpenF.Title = "Select an ISP Settings File (.xls)";
			OpenF.Filter = "Excel Files (*.xls;*.xlsm)|*.xls;*.xlsm";
			if (OpenF.ShowDialog() == DialogResult.OK)
			{
				textBox_genbin_iqxls.Text = OpenF.FileName;
				Set_Text_output("Select an ISP settings file [" + textBox_genbin_iqxls.Text + "]");
			}
		}

		void button_genbin_seldescriptor_Click(object sender, EventArgs e)
		{
			OpenFileDialog OpenF = new OpenFileDialog();

			OpenF.Title = "Select a Descriptor File (.xml)";
			OpenF.Filter = "XML Files (*.xml)|*.xml";
			if (OpenF.ShowDialog() == DialogResult.OK)
			{
				textBox_genbin_descriptor.Text = OpenF.FileName;
				Set_Text_output("Select a descriptor file [" + textBox_genbin_descriptor.Text + "]");
			}
		}

		void button_genbin_gen_Click(object sender, EventArgs e)
		{
			GenerateISPBinary(textBox_genbin_iqxls.Text);
		}

		//Summary: Execute the task to generate binary.
		public void GenerateISPBinary(string filename)
		{
			// Returns before Excel is opened if the workbook path does not exist or the descriptor
			// fails to load. The descriptor's first table then decides which sheets are parsed.
			if(File.Exists(filename)==false)
			{
				Set_Text_output("Error: The file [" + filename + "] used for generating ISP binary does not exist.");
				return;
			}

			bool load_xml_flag = load_xml_to_datagrid(textBox_genbin_descriptor.Text, "Page", dataSet_genbin, dataGridView_genbin);
			if( load_xml_flag == false)
			{
				Set_Text_output("Error: The descriptor file [simple_tool_genbin.xml] used for generating ISP binary does not exist.");
				return;
			}
			
			List<string> taglist = new List<string>();
			List<byte> binlist = new List<byte>();
			List<int> binheaderlist = new List<int>();

			// One workbook stays open for the whole page loop. It is closed without saving, and
			// Excel is quit, after the last page.
			var excelOp = new MSExcelOperation.MSExcel();
			excelOp.Workbooks_Open(filename);

			int row_cnt = dataSet_genbin.Tables[0].Rows.Count;
			Set_Text_output("There are total " + row_cnt + " pages ready to be parsed.");
			for (int x = 0; x < row_cnt; x++)
			{
				// Only rows whose PageSelect text is "true", ignoring case and surrounding spaces,
				// are parsed. Other rows get dashes in PageSize so the grid shows them as skipped.
				string page_enable_str = dataSet_genbin.Tables[0].Rows[x]["PageSelect"].ToString().Trim().ToLower();
				string page_name_str = dataSet_genbin.Tables[0].Rows[x]["PageName"].ToString().Trim();
				if(page_enable_str == "true")
				{
					List<string> subtaglist = new List<string>();
					List<byte> subbinlist = new List<byte>();

					GenerateISPBinaryPerSheet(excelOp, page_name_str, subtaglist, subbinlist, filename);

					//update the column size information.
					dataSet_genbin.Tables[0].Rows[x]["PageSize"] = subbinlist.Count.ToString();

					// Records where this page starts in binlist, before its bytes are appended.
					// Example: pages of 10, 20 and 5 bytes get offsets 0, 10 and 30.
					binheaderlist.Add(binlist.Count);
					binlist.AddRange(subbinlist);

					taglist.Add("[" + page_name_str + "]");
					taglist.AddRange(subtaglist);
				}
				else
				{
					dataSet_genbin.Tables[0].Rows[x]["PageSize"] = "--------";
				}
			}
			excelOp.Workbook_Close(false);
			excelOp.Workbooks_Close();
			excelOp.App_Quit();

			// Each page contributes a "[page]" line followed by its tags, in page order.
			if( checkBox_genbin_gentag.Checked )
			{
				string filename_tag_txt = filename + ".tag.txt";
				TextWriter tw_tag = new StreamWriter(filename_tag_txt, false);
				Set_Text_output("Save tags to file [" + filename_tag_txt + "]");
				for (int i = 0; i < taglist.Count; i++)
				{
					tw_tag.WriteLine(taglist[i]);
				}
				tw_tag.Flush();
				tw_tag.Close();
			}

			string filename_bin = filename + ".iq.bin";
			string filename_txt = filename + ".iq.txt";

			int pos_bin_ver_str_end = 0;
			string ver_str = textBox_genbin_libstr.Text;
			// int.Parse throws FormatException on a non-integer count. That happens after Excel is
			// closed and the tag file is written, but before the binary is created.
			int ver_str_num = int.Parse(textBox_genbin_libvernum.Text);

			using (BinaryWriter Writer = new BinaryWriter(File.Open(filename_bin, FileMode.Create)))
			{
				for (int i = 0; i < binheaderlist.Count; i++)
				{
					// The header is one little-endian Int32 per enabled page: its offset plus the
					// header length, which is its position in the file. In the three-page example
					// the header is 12 bytes, and the entries are 12, 22 and 42.
					Writer.Write(binheaderlist[i] + (binheaderlist.Count * 4));
				}
				for (int i = 0; i < binlist.Count; i++)
				{
					Writer.Write(binlist[i]);
				}
				Set_Text_output("Save binary to file [" + filename_bin + "] (" + (binlist.Count + binheaderlist.Count * 4) + " bytes)");
				

				// The scan keeps the start of the last place where ver_str matches binlist,
				// comparing byte against char. pos_bin_ver_str_end stays 0 unless this box is
				// checked and a match is found. The text and compressed outputs below check the
				// same variable, so they get the same version tail.
				if( checkBox_genbin_appendver.Checked )
				{
					for(int i = 0; i < (binlist.Count - ver_str.Length);i++)
					{
						int j = 0;
						for (; j < ver_str.Length; j++)
						{
							if (binlist[i + j] != ver_str[j])
							{
								break;
							}
						}
						if(j == ver_str.Length)
						{
							pos_bin_ver_str_end = i;
						}
					}

					if(pos_bin_ver_str_end != 0)
					{
						// The log shows the two bytes 7 and 8 past the match start. Then up to
						// ver_str_num bytes are copied from the match start, stopping at the end
						// of binlist.
						Set_Text_output("Get and append version string: [" + ver_str + ", " + binlist[pos_bin_ver_str_end + 7] + ", " + binlist[pos_bin_ver_str_end + 8] + "].");
						for (int i = 0; i < ver_str_num; i++)
						{
							if (pos_bin_ver_str_end + i >= binlist.Count)
							{
								break;
							}
							Writer.Write(binlist[pos_bin_ver_str_end + i]);
						}
					}
					else
					{
						Set_Text_output("Warning: Cannot find version information.");
					}
				}

				Writer.Close();
			}
			
			// Each byte is written as "0xNN," followed by a newline after every 16th byte and a
			// space otherwise. pos counts across the header, body and tail, so the line breaks run
			// on through all three.
			if( checkBox_genbin_gentxt.Checked )
			{
				using (TextWriter Writer = File.CreateText(filename_txt))
				{
					int pos = 0;
					
					for (int i = 0; i < binheaderlist.Count; i++)
					{
						// Each header value is split into four bytes, low byte first. This is the
						// same order BinaryWriter.Write(int) uses, so the text matches the binary.
						int value = binheaderlist[i] + (binheaderlist.Count * 4);
						Writer.Write(string.Format("0x{0:X2},{1}", value & 0xFF, pos++ % 16 == 15 ? "\n" : " "));
						value >>= 8;
						Writer.Write(string.Format("0x{0:X2},{1}", value & 0xFF, pos++ % 16 == 15 ? "\n" : " "));
						value >>= 8;
						Writer.Write(string.Format("0x{0:X2},{1}", value & 0xFF, pos++ % 16 == 15 ? "\n" : " "));
						value >>= 8;
						Writer.Write(string.Format("0x{0:X2},{1}", value & 0xFF, pos++ % 16 == 15 ? "\n" : " "));
					}
					for (int i = 0; i < binlist.Count; i++)
					{
						Writer.Write(string.Format("0x{0:X2},{1}", binlist[i], pos++ % 16 == 15 ? "\n" : " "));
					}
					Set_Text_output("Convert binary to text and save to [" + filename_txt + "] (" + pos + " bytes)");
					

					if (pos_bin_ver_str_end != 0)
					{
						for (int i = 0; i < ver_str_num; i++)
						{
							if (pos_bin_ver_str_end + i >= binlist.Count)
							{
								break;
							}
							Writer.Write(string.Format("0x{0:X2},{1}", binlist[pos_bin_ver_str_end + i], pos++ % 16 == 15 ? "\n" : " "));
						}
					}

					Writer.Close();
				}
			}

			if (checkBox_genbin_compress.Checked )
			{
				Set_Text_output("Compress binary and save to file [" + filename_bin + "]");
				// data holds the same bytes as the .iq.bin file, without the version tail, and is
				// compressed with QuickLZ at level 3. Example: 400 compressed bytes from 1000 are
				// logged as "40%, 400 bytes".
				byte[] data = new byte[binlist.Count + binheaderlist.Count * 4];
				int pos = 0;
				for (int i = 0; i < binheaderlist.Count; i++)
				{
					int value = binheaderlist[i] + (binheaderlist.Count * 4);
					data[pos++] = ((byte)(value & 0xFF));
					value >>= 8;
					data[pos++] = ((byte)(value & 0xFF));
					value >>= 8;
					data[pos++] = ((byte)(value & 0xFF));
					value >>= 8;
					data[pos++] = ((byte)(value & 0xFF));
				}
				for (int i = 0; i < binlist.Count; i++)
				{
					data[pos++] = binlist[i];
				}

				byte[] out_cdata = QuickLZSharp.QuickLZ.compress(data, 3);

				string filename_cbin = filename + ".ciq.bin";
				string filename_ctxt = filename + ".ciq.txt";

				using (BinaryWriter Writer = new BinaryWriter(File.Open(filename_cbin, FileMode.Create)))
				{
					for (int i = 0; i < out_cdata.Length; i++)
					{
						Writer.Write(out_cdata[i]);
					}
					string percentage_str = String.Format("{0:0%}, {1} bytes", (double)out_cdata.Length / (double)data.Length, out_cdata.Length);

					Set_Text_output("Save compressed data to file [" + filename_cbin + "] (" + percentage_str + ")");

					// The version tail is appended uncompressed after the compressed stream, and
					// the text copy below mirrors it.
					if (pos_bin_ver_str_end != 0)
					{
						for (int i = 0; i < ver_str_num; i++)
						{
							if (pos_bin_ver_str_end + i >= binlist.Count)
							{
								break;
							}
							Writer.Write(binlist[pos_bin_ver_str_end + i]);
						}
					}

					Writer.Close();
				}

				if (checkBox_genbin_gentxt.Checked)
				{
					using (TextWriter Writer = File.CreateText(filename_ctxt))
					{
						int txt_pos = 0;
					
						for (int i = 0; i < out_cdata.Length; i++)
						{
							Writer.Write(string.Format("0x{0:X2},{1}", out_cdata[i], txt_pos++ % 16 == 15 ? "\n" : " "));
						}
						Set_Text_output("Convert compressed binary and save to file [" + filename_ctxt + "] (" + txt_pos + " bytes)");
					

						if (pos_bin_ver_str_end != 0)
						{
							for (int i = 0; i < ver_str_num; i++)
							{
								if (pos_bin_ver_str_end + i >= binlist.Count)
								{
									break;
								}
								Writer.Write(string.Format("0x{0:X2},{1}", binlist[pos_bin_ver_str_end + i], txt_pos++ % 16 == 15 ? "\n" : " "));
							}
						}

						Writer.Close();
					}
				}

				// A round trip decompresses the output and compares it to data byte by byte,
				// stopping at the first difference. It only logs the result; the files are already
				// written.
				Set_Text_output("Check compression and decompression consistency ...");
				byte[] out_udata = QuickLZSharp.QuickLZ.decompress(out_cdata);

				bool check_flag = true;
				for (int i = 0; check_flag && i < data.Length; i++)
				{
					check_flag = (data[i] == out_udata[i]);
				}
				if (check_flag == true)
				{
					Set_Text_output("The data and decompressed data are the same.");
				}
				else
				{
					Set_Text_output("Error: The data and decompressed data are different.");
				}
			}
		}

		/// <summary>
		/// Returns the first row after x whose column-1 cell, trimmed, does not start with "//".
		/// Null or empty cells count as normal rows. If every remaining row is a comment, it
		/// returns max_x + 1. Example: x = 3, rows 4 and 5 are comments and row 6 has data, so it
		/// returns 6.
		/// </summary>
		int GetNextNormalLine(int x, int max_x, object[,] val_array)
		{
			x++;
			for (; x <= max_x; x++)
			{
				string str = (val_array[x, 1] == null) ? "" : val_array[x, 1].ToString().Trim();
				if (!str.StartsWith("//"))
				{
					break;
				}
			}

			return x;
		}

		/// <summary>
		/// Appends val as size bytes, low byte first. Example: size 2 with 0x1234 adds 0x34, 0x12.
		/// Sizes 1 and 2 warn on overflow but still store the low bytes, so 0x1FF with size 1
		/// stores 0xFF. Sizes 3 and 4 are not checked. Sizes of 5 or more add only the alignment
		/// padding.
		/// </summary>
		void AppendValueToBin(List<byte> bin, int val, int size)
		{
			if(checkBox_genbin_binalignen.Checked)
			{
				// Pads with zeros up to the next multiple of size. Example: 5 bytes so far, size
				// 4, gives 3 pad bytes.
				int a = (size - (bin.Count % size)) % size;
				for(int i =0; i < a;i++)
				{
					bin.Add(0);
				}
			}

			switch(size)
			{
				case 1:
					if(val > 0xFF)
					{
						Set_Text_genbin_info("Warning: Inconsistent size. (" + val + " > 0xFF)");
					}
					bin.Add((byte)(val & 0xFF));
					break;
				case 2:
					if(val > 0xFFFF)
					{
						Set_Text_genbin_info("Warning: Inconsistent size. (" + val + " > 0xFFFF)");
					}
					bin.Add((byte)(val & 0xFF));
					val >>= 8;
					bin.Add((byte)(val & 0xFF));
					break;
				case 3:
					bin.Add((byte)(val & 0xFF));
					val >>= 8;
					bin.Add((byte)(val & 0xFF));
					val >>= 8;
					bin.Add((byte)(val & 0xFF));
					break;
				case 4:
					bin.Add((byte)(val & 0xFF));
					val >>= 8;
					bin.Add((byte)(val & 0xFF));
					val >>= 8;
					bin.Add((byte)(val & 0xFF));
					val >>= 8;
					bin.Add((byte)(val & 0xFF));
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Reads cnt values of size bytes from pos and appends their hex bytes to str in stored
		/// order. pos is advanced by reference, so the next call continues where this one stopped.
		/// Alignment skips the same padding AppendValueToBin inserts: pos 5 with size 4 gives
		/// ((5+3)/4)*4 - 5 = 3. The end check comes after each whole value, so the last value is
		/// read in full.
		/// </summary>
		void GetValuesFromBinToString(List<byte> bin, ref int pos, int end, int size, int cnt, ref string str)
		{
			for (int x = 0; x < cnt; x++)
			{
				if(checkBox_genbin_binalignen.Checked)
				{
					int a = ((pos + size - 1) / size) * size - pos;
					if(a != 0)
					{
						// When aligned bytes are shown, the skipped padding prints as "00" bytes
						// on a line of its own. Otherwise it is skipped without output.
						if (checkBox_genbin_genalignedbytes.Checked)
						{
							for (int i = 0; i < a; i++)
							{
								str += string.Format("{0:X2} ", 0);
							}
							str += "\n";
						}
						pos += a;
					}
				}

				for (int i = 0; i < size; i++)
				{
					str += string.Format("{0:X2} ", bin[pos++]);
				}

				if (pos >= end)
				{
					break;
				}
			}
			str += "\n";
		}
	}
}
