/*
 * Keeps a list of Modbus request commands in step with the ModbusPrm.module array, where grid row
 * i of ReqCmd_DGV always describes module slot i. The add, modify and delete handlers first stop
 * any running test and call ReqCmdUI(0). They then validate the input, write the module fields,
 * call Adjust_Pfn_Address to lay the commands out in the input and output areas and rebuild the
 * running totals PFN_TOTAL_INPUT/PFN_TOTAL_OUTPUT, and finally call Set_ReqCmd_DGV to redraw the
 * rows from those results, so the redraw must come after the address pass. MPrmType_CB selects one
 * of two layouts. Index 0 holds freely defined commands with device ID, start address and server
 * index. Index 1 holds commands keyed by FC index with start address 0. Get_Settings and
 * Set_Settings move user_paras between the controls and the struct.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

 namespace PFN_Tool
{
    public partial class AdvancedConfig_7663 : Form
    {
		/// <summary>
		/// Appends a command. The row index returned by Rows.Add is reused as the module slot,
		/// which keeps grid rows and module slots aligned.
		/// </summary>
		private void ReqcmdAdd_BTN_Click(object sender, EventArgs e)
		{
			int index = 0;
			// The delete and modify handlers also begin by stopping any running Modbus test before
			// they touch the command table.
			if (StartModbusTest)
			{
				StartModbusTest = false;
				Mtest_StopTest();
			}
			// ReqCmdUI(0) is paired with ReqCmdUI(1) at the end of the handler, which runs whether
			// or not the checks below pass.
			ReqCmdUI(0);
			// check_IO_length(0) fails without a message on unparsable boxes and shows a message
			// when the data would exceed Max_Length. Because && short-circuits, the command-count
			// check only runs after the length check passes, so at most one message box appears.
			if (check_IO_length(0) && check_Command_amount())
			{
				if (MPrmType_CB.SelectedIndex == 0)
				{
					// The row is added before the fields are written because Adjust_Pfn_Address(0)
					// takes the module count from Rows.Count, so the new slot must already be
					// counted.
					index = ReqCmd_DGV.Rows.Add();
					// check_IO_length has already TryParsed this box as a byte and the address and
					// count boxes as ushort, so these conversions do not throw here.
					ModbusPrm.module[index].Device_ID = Convert.ToByte(ReqcmdID_TB.Text);
					ModbusPrm.module[index].FC_type = get_fc_code();
					//store real FC index
					ModbusPrm.module[index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
					ModbusPrm.module[index].Start_addr = Convert.ToUInt16(ReqcmdAddr_TB.Text);
					ModbusPrm.module[index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
					ModbusPrm.module[index].Data_length = get_IO_length();
					// Combo indexes 6 and 7 map to the same FC_type as 4 and 5. With exactly one
					// point they set Multiple_Write, which makes get_fc_info show 15 or 16 instead
					// of 5 or 6. Example: index 6 with count 1 gives FC_type 1 and Multiple_Write
					// 1, so the grid shows "15 (WDO)". Index 4 with count 1 shows "5 (WDO)".
					if ((ReqcmdFC_CB.SelectedIndex == 6 || ReqcmdFC_CB.SelectedIndex == 7) && ModbusPrm.module[index].NO_of_point == 1)
					{
						ModbusPrm.module[index].Multiple_Write = 1;
					}
					else
					{
						ModbusPrm.module[index].Multiple_Write = 0;
					}
					
					ModbusPrm.module[index].Change_word_order = (byte)(ReqcmdWOrder_CkB.Checked?1:0);
					// check_Command_TCPIdx later deletes commands whose server index is not below
					// the connection count.
					ModbusPrm.module[index].TCP_Idx = (byte)ReqServerIdx_CB.SelectedIndex;
					
					// The addresses are recomputed before the redraw because the grid's address
					// columns read Pfn_base_inaddr/outaddr. The new row then becomes the current
					// cell, so a later modify or delete acts on it.
					Adjust_Pfn_Address(0);
					Set_ReqCmd_DGV(0);
					ReqCmd_DGV.CurrentCell = ReqCmd_DGV[0, index];
					
				}
				else if (MPrmType_CB.SelectedIndex == 1  && ReqCmd_DGV.Rows.Count <= 4 )
				{
				    //duplicate module
					
					if (!Check_Duplicate_Module(ref index))
			    	  index = ReqCmd_DGV.Rows.Add(); 
					
					// The slot here is either a fresh row or the first existing row whose FC_idx
					// matches the selected FC, as found by Check_Duplicate_Module. Picking an FC
					// that already has a row overwrites that row instead of adding one. The device
					// ID comes from the shared slave ID box rather than a per-command box.
					ModbusPrm.module[index].Device_ID = Convert.ToByte(MPrmSlaveID_TB.Text);
					
					ModbusPrm.module[index].FC_type = get_fc_code();
					//store real FC index
					ModbusPrm.module[index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
					//ASCII button will always read/write from start address 0000
					ModbusPrm.module[index].Start_addr = 0; 
				
					// Data_length is the byte size from get_IO_length: bit points are packed eight
					// per byte, and register points take two bytes each.
					ModbusPrm.module[index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
					ModbusPrm.module[index].Data_length = get_IO_length();
					// In this layout Multiple_Write is always 0, so get_fc_info never reads it for
					// these rows.
					ModbusPrm.module[index].Multiple_Write = 0;
					
					ModbusPrm.module[index].Change_word_order = (byte)(ReqcmdWOrder_CkB.Checked?1:0);
					
					Adjust_Pfn_Address(0);
					Set_ReqCmd_DGV(0);
					ReqCmd_DGV.CurrentCell = ReqCmd_DGV[0, index];
				}
			}
			ReqCmdUI(1);
		}

        /// <summary>
        /// Removes the current row and its module slot, then repacks the remaining addresses and
        /// redraws.
        /// </summary>
        private void ReqcmdDel_BTN_Click(object sender, EventArgs e)
		{
			if (StartModbusTest)
			{
				StartModbusTest = false;
				Mtest_StopTest();
			}
			if (ReqCmd_DGV.Rows.Count > 0)
			{
				ReqCmdUI(0);
				// The module array is shifted before the row is removed because
				// Move_StruceModulePrm bounds its loop by Rows.Count-1, which must still include
				// the deleted row. Example: with 3 rows and row 0 deleted, slot 1 moves to 0 and
				// slot 2 moves to 1, and the count then drops to 2.
				Move_StruceModulePrm(ReqCmd_DGV.CurrentRow.Index);
				ReqCmd_DGV.Rows.Remove(ReqCmd_DGV.CurrentRow);
				Adjust_Pfn_Address(0);
				Set_ReqCmd_DGV(0);
				ReqCmdUI(1);
			}
		}

        /// <summary>
        /// Rewrites the current row's module in place. The row count does not change, so no
        /// command-amount check is made.
        /// </summary>
        private void ReqcmdModify_BTN_Click(object sender, EventArgs e)
		{
			if (StartModbusTest)
			{
				StartModbusTest = false;
				Mtest_StopTest();
			}
			if (ReqCmd_DGV.Rows.Count > 0)
			{
				int index = 0;
				ReqCmdUI(0);
				// Mode 1 subtracts the current row's old Data_length from its area before
				// comparing, so the command is measured as a replacement rather than an addition.
				if (check_IO_length(1))
				{
				if (MPrmType_CB.SelectedIndex == 0)
				{
					
					// Every field is taken from the boxes, not only the changed ones, so the boxes
					// must hold the full command.
					index = ReqCmd_DGV.CurrentRow.Index;
					ModbusPrm.module[index].Device_ID = Convert.ToByte(ReqcmdID_TB.Text);
					
					ModbusPrm.module[index].FC_type = get_fc_code();
					//store real FC index
					ModbusPrm.module[index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
					ModbusPrm.module[index].Start_addr = Convert.ToUInt16(ReqcmdAddr_TB.Text);
					
					ModbusPrm.module[index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
					ModbusPrm.module[index].Data_length = get_IO_length();
					if ((ReqcmdFC_CB.SelectedIndex == 6 || ReqcmdFC_CB.SelectedIndex == 7) && ModbusPrm.module[index].NO_of_point == 1 )
					{
						ModbusPrm.module[index].Multiple_Write = 1;
					}
					else
					{
						ModbusPrm.module[index].Multiple_Write = 0;
					}
					ModbusPrm.module[index].Change_word_order = (byte)(ReqcmdWOrder_CkB.Checked?1:0);
					ModbusPrm.module[index].TCP_Idx = (byte)ReqServerIdx_CB.SelectedIndex;
					
					Adjust_Pfn_Address(0);
					Set_ReqCmd_DGV(0);
				}
				else if (MPrmType_CB.SelectedIndex == 1)
				{
					// Unlike add, this branch overwrites the current row without looking for
					// another row with the same FC index. As in add, TCP_Idx is not written here.
					index = ReqCmd_DGV.CurrentRow.Index;
					ModbusPrm.module[index].Device_ID = Convert.ToByte(MPrmSlaveID_TB.Text);
					ModbusPrm.module[index].FC_type = get_fc_code();
					
					ModbusPrm.module[index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
					//ASCII button will always read/write from start address 0000
					ModbusPrm.module[index].Start_addr = 0; 
					ModbusPrm.module[index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
					ModbusPrm.module[index].Data_length = get_IO_length();
					ModbusPrm.module[index].Multiple_Write = 0;
					ModbusPrm.module[index].Change_word_order = (byte)(ReqcmdWOrder_CkB.Checked?1:0);
					
					Adjust_Pfn_Address(0);
					Set_ReqCmd_DGV(0);
					
				}
				}
				ReqCmdUI(1);
			}
		}
		

		/// <summary>
		/// mode 0 takes the module count from the existing grid rows after an edit. mode 1 creates
		/// rows from the stored total_module_cnt, as used when loading settings after the grid was
		/// cleared.
		/// </summary>
		private void Set_ReqCmd_DGV(int mode)
		{
			if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
			{
				if (mode == 0)
				{
					ModbusPrm.user_paras.total_module_cnt = (ushort)ReqCmd_DGV.Rows.Count;
				}
				
				if (mode == 1 && ModbusPrm.user_paras.total_module_cnt > 0)
				{
					// Rows.Add(int) appends that many empty rows in one call, which the loop below
					// then fills.
					ReqCmd_DGV.Rows.Add((int)ModbusPrm.user_paras.total_module_cnt);
				}
				
				for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
				{
					int j = 0;
					// Rows at odd zero-based indexes (the 2nd, 4th and so on as displayed) get
					// WhiteSmoke, and the rest get the default colour.
					if ((i+1) % 2 == 0)
					{
						ReqCmd_DGV.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
					}
					else
					{
						ReqCmd_DGV.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
					}
					
					// The columns, in order, are: server index, device ID, FC label, start
					// address, point count, word order, input address range, output address range.
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].TCP_Idx.ToString();
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].Device_ID.ToString();
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_fc_info(i);
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].Start_addr.ToString();
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].NO_of_point.ToString();
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ((ModbusPrm.module[i].Change_word_order == 1) ? "Yes" : "No");
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 1);
					ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 0);
					// The row header shows a 1-based command number.
					ReqCmd_DGV.Rows[i].HeaderCell.Value = (i + 1).ToString();
				
				}
			}
			else if (MPrmType_CB.SelectedIndex == 1) //ModbusParams.AsciiServer
			{
				if (mode ==0)
				{
					ModbusPrm.user_paras.total_module_cnt = (ushort)ReqCmd_DGV.Rows.Count;
				}
				for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
				{
					int j=0;
					// Here rows are added one per loop pass while loading, instead of all at once.
					if (mode ==1)
					{
						ReqCmd_DGV.Rows.Add();
					}
					// This layout shows no server index. The device ID is the shared slave ID box
					// for every row, and the address column shows a register mapping range instead
					// of a start address.
					ReqCmd_DGV.Rows[i].Cells[j++].Value = "N/A";
					ReqCmd_DGV.Rows[i].Cells[j++].Value = MPrmSlaveID_TB.Text;
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_fc_info(i);
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_mapping_table(i);
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].NO_of_point.ToString();
					ReqCmd_DGV.Rows[i].Cells[j++].Value = ((ModbusPrm.module[i].Change_word_order == 1) ? "Yes" : "No");
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 1);
					ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 0);
					ReqCmd_DGV.Rows[i].HeaderCell.Value = (i + 1).ToString();
				}
			}

			// The redraw runs even when the type combo matched neither branch.
			ReqCmd_DGV.Refresh();
		}
		
		/// <summary>
		/// Shifts modules index+1 onward down one slot, field by field, including Max_Length
		/// elements of safeval. The last slot keeps its old values, and the caller's row removal
		/// drops it from the count.
		/// </summary>
		private void Move_StruceModulePrm(int index)
		{
			for (int i = index; i < ReqCmd_DGV.Rows.Count-1; i++)
			{
				ModbusPrm.module[i].Device_ID = ModbusPrm.module[i + 1].Device_ID;
				ModbusPrm.module[i].FC_idx = ModbusPrm.module[i + 1].FC_idx;
				ModbusPrm.module[i].FC_type = ModbusPrm.module[i + 1].FC_type;
				ModbusPrm.module[i].Start_addr = ModbusPrm.module[i + 1].Start_addr;
				ModbusPrm.module[i].NO_of_point = ModbusPrm.module[i + 1].NO_of_point;
				ModbusPrm.module[i].Data_length = ModbusPrm.module[i + 1].Data_length;
				ModbusPrm.module[i].Pfn_base_inaddr = ModbusPrm.module[i + 1].Pfn_base_inaddr;
				ModbusPrm.module[i].Pfn_base_outaddr = ModbusPrm.module[i + 1].Pfn_base_outaddr;
				ModbusPrm.module[i].Multiple_Write = ModbusPrm.module[i + 1].Multiple_Write;
				ModbusPrm.module[i].Change_word_order = ModbusPrm.module[i + 1].Change_word_order;
				ModbusPrm.module[i].TCP_Idx = ModbusPrm.module[i + 1].TCP_Idx;
				Array.Copy(ModbusPrm.module[i + 1].safeval, ModbusPrm.module[i].safeval, Max_Length);
			}
		}
		
		/// <summary>
		/// Packs commands in row order: each takes the current running total of its area as its
		/// base address and then adds its Data_length to that total. Example: a write of length 2,
		/// a read of length 4 and a write of length 1 get output bases 0 and 2 and input base 0,
		/// with totals of 3 output and 4 input. The unused base is set to 0.
		/// </summary>
		private void Adjust_Pfn_Address(int mode)
		{
			PFN_TOTAL_OUTPUT = 0;
			PFN_TOTAL_INPUT = 0;
			if (MPrmType_CB.SelectedIndex == 0)  //ModbusParams.MosbusServer
			{
				if (mode == 0)
				{
					ModbusPrm.user_paras.total_module_cnt = (ushort)ReqCmd_DGV.Rows.Count;
				}
				for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
				{
					// FC_type values 1 and 2 come from the write combo entries in get_fc_code, and
					// values 3 to 6 come from the read entries.
					if (ModbusPrm.module[i].FC_type <= 2) //write command
					{
						ModbusPrm.module[i].Pfn_base_inaddr = 0;
						ModbusPrm.module[i].Pfn_base_outaddr = PFN_TOTAL_OUTPUT;
						PFN_TOTAL_OUTPUT += ModbusPrm.module[i].Data_length; // Calc of pfn base address
					}
					else if (ModbusPrm.module[i].FC_type >= 3) //read command
					{
						ModbusPrm.module[i].Pfn_base_outaddr = 0;
						ModbusPrm.module[i].Pfn_base_inaddr = PFN_TOTAL_INPUT;
						PFN_TOTAL_INPUT += ModbusPrm.module[i].Data_length; // Calc of pfn base address
					}
				}
			}
			else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
			{
				if (mode == 0)
				{
					ModbusPrm.user_paras.total_module_cnt = (ushort)ReqCmd_DGV.Rows.Count;
				}
				for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
				{
					
					// In this layout DI and AI (FC_idx 1 and 3) take space in the output area, and
					// DO and AO take space in the input area. This matches check_IO_length and
					// get_pfnaddr_info, which must stay consistent with it.
					if (ModbusPrm.module[i].FC_idx == 1 || ModbusPrm.module[i].FC_idx == 3)  //DI-AI
					{
						ModbusPrm.module[i].Pfn_base_inaddr = 0;
						ModbusPrm.module[i].Pfn_base_outaddr = PFN_TOTAL_OUTPUT;
						PFN_TOTAL_OUTPUT += ModbusPrm.module[i].Data_length; // Calc of pfn base address
					}
					else if (ModbusPrm.module[i].FC_idx == 0 || ModbusPrm.module[i].FC_idx == 2)  //DO-AO
					{
						ModbusPrm.module[i].Pfn_base_outaddr = 0;
						ModbusPrm.module[i].Pfn_base_inaddr = PFN_TOTAL_INPUT;
						PFN_TOTAL_INPUT += ModbusPrm.module[i].Data_length; // Calc of pfn base address
					}
				}
			}
		}
		
		/// <summary>
		/// Returns true with index set to the first row whose FC_idx equals the selected FC combo
		/// index. If none matches, it returns false and leaves index unchanged.
		/// </summary>
		private bool Check_Duplicate_Module(ref int index)
		{
			
			bool ret = false;
			for  (int i = 0; i < ReqCmd_DGV.Rows.Count; i++)
			{
				if (ModbusPrm.module[i].FC_idx == ReqcmdFC_CB.SelectedIndex)
				{
					index = i;
					ret = true;
					break;
				}
			}
			return ret; 
		}
		
		/// <summary>
		/// The check counts the row about to be added. Example: with Max_Module 10, 9 rows pass,
		/// but 10 rows give 11 &gt; 10 and are rejected.
		/// </summary>
		private bool check_Command_amount()
		{
			bool ret = true;
			if (ReqCmd_DGV.Rows.Count+1 > Max_Module)
			{
				ret = false;
				MessageBox.Show("Maximum allowed amount of commands already reached", "Command Error!!", MessageBoxButtons.OK);
			}
			return ret;
		}

        /// <summary>
        /// Computes the byte total the affected area would have after the change, including the
        /// fixed Sys_In_Len or Sys_Out_Len, and rejects the change if that total exceeds
        /// Max_Length. mode 0 is for add and mode 1 is for modify.
        /// </summary>
        private bool check_IO_length(int mode)
		{
			bool pass = true;
			ushort compare_len = 0;
			ushort tmp_input_len = PFN_TOTAL_INPUT;
			ushort tmp_output_len = PFN_TOTAL_OUTPUT;
			int index = 0;

			// The device ID box checked depends on the layout, and the address box is only checked
			// in the first layout, which is the one that reads it.
			if (!UInt16.TryParse(ReqcmdCount_TB.Text, out _) || !Byte.TryParse(MPrmType_CB.SelectedIndex == 0 ? ReqcmdID_TB.Text : MPrmSlaveID_TB.Text, out _)
				|| (MPrmType_CB.SelectedIndex == 0 && !UInt16.TryParse(ReqcmdAddr_TB.Text, out _)))
			{
				return false;	// a box left empty or not a number: nothing is added or changed
			}
			
			if (mode == 0)
			{
				if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
				{
					switch(ReqcmdFC_CB.SelectedIndex)
					{
						// Combo indexes 0 to 3 are reads counted against the input area, and 4 to
						// 7 are writes counted against the output area.
						case 0: //RDO
						case 1: //RDI
							// Bits round up to whole bytes: a count of 10 gives (10+7)/8 = 2
							// bytes. Registers take two bytes each, so a count of 10 gives 20
							// bytes.
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 4: //WDO
						case 6: //WDO
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							break;
						case 2: //RAO
						case 3: //RAI
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 5: //WAO
						case 7: //WAO
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							break;
					}
					
				}
				else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
					switch(ReqcmdFC_CB.SelectedIndex)
					{
						// DO and AO count against the input area, and DI and AI count against the
						// output area, matching Adjust_Pfn_Address.
						case 0: //DO
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 1: //DI
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							break;
						case 2: //AO
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 3: //AI
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);	
							break;
					}
			}
			else if (mode == 1)
			{
				// Worked example: with Max_Length 100, Sys_In_Len 10 and an input total of 80 that
				// includes this row's 20 bytes, a new 20-byte read gives 80-20+20+10 = 90, which
				// passes. Without the subtraction it would give 110 and fail.
				index = ReqCmd_DGV.CurrentRow.Index;
				if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
				{
					if (ModbusPrm.module[index].FC_type <= 2)  //write command
					{
						
						tmp_output_len -= ModbusPrm.module[index].Data_length;
					}
					else if (ModbusPrm.module[index].FC_type >= 3) //read command
					{
						
						tmp_input_len -= ModbusPrm.module[index].Data_length;
					}
					switch(ReqcmdFC_CB.SelectedIndex)
					{
						case 0: //RDO
						case 1: //RDI
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 4: //WDO
						case 6: //WDO
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							
							break;
						case 2: //RAO
						case 3: //RAI
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 5: //WAO
						case 7: //WAO
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							break;
					}
					
				}
				else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
				{
					// In this layout FC_type 5 and 6 are DI and AI, and 7 and 8 are DO and AO, as
					// set by get_fc_code.
					if (ModbusPrm.module[index].FC_type == 5  || ModbusPrm.module[index].FC_type == 6 ) //DI-AI
					{
						
						tmp_output_len -= ModbusPrm.module[index].Data_length;
					}
					else if (ModbusPrm.module[index].FC_type == 7 || ModbusPrm.module[index].FC_type == 8) //DO-AO
					{
						
						tmp_input_len -= ModbusPrm.module[index].Data_length;
					}
					switch(ReqcmdFC_CB.SelectedIndex)
					{
						case 0: //DO
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 1: //DI
							compare_len = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text) + 7) / 8);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							break;
						case 2: //AO
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_input_len + Sys_In_Len);
							break;
						case 3: //AI
							compare_len = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text) * 2);
							compare_len += (ushort)(tmp_output_len + Sys_Out_Len);
							break;
					}
				}
			}
			
			// On failure in modify, the count box is restored to the row's stored point count so
			// it matches the unchanged command.
			if (compare_len > Max_Length)
			{
				if (mode == 1)
				{
					ReqcmdCount_TB.Text = ModbusPrm.module[index].NO_of_point.ToString();
				}
				pass = false;
				MessageBox.Show("This Command would exceed the allowed Max. data length limits", "Command Error!!", MessageBoxButtons.OK);
			}
			return pass;
		}

		/// <summary>
		/// Uses the same sizing as check_IO_length, but without the running totals. It returns 0
		/// when the FC combo matches no case.
		/// </summary>
		private ushort get_IO_length()
		{
			ushort data = 0;
			
			if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
			{
				switch (ReqcmdFC_CB.SelectedIndex)
				{
					case 0: //RDO
					case 1: //RDI
					case 4: //WDO
					case 6: //WDO
						data = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text)+7)/8);
						break;
					case 2: //RAO
					case 3: //RAI
					case 5: //WAO
					case 7: //WAO
						data = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text)*2);
						break;
				}
			}
			else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
			{
				switch (ReqcmdFC_CB.SelectedIndex)
				{
					case 0: //DO
					case 1: //DI
						data = (ushort)((Convert.ToUInt16(ReqcmdCount_TB.Text)+7)/8);
						break;
					case 2: //AO
					case 3: //AI
						data = (ushort)(Convert.ToUInt16(ReqcmdCount_TB.Text)*2);
						break;
				}
			}
			
			return data;
		}

		/// <summary>
		/// Builds a register range from the area prefix and the zero-padded point count. Example:
		/// AO with 16 points gives "40001~40016". It returns an empty string outside the second
		/// layout.
		/// </summary>
		private string get_mapping_table(int index)
		{
			string tmp = "";
			if (MPrmType_CB.SelectedIndex == 1)
			{
				switch (ModbusPrm.module[index].FC_idx)
				{
					case 0: //DO
						tmp = "00001~0"+ModbusPrm.module[index].NO_of_point.ToString("D4");
						break;
					case 1: //DI
						tmp = "10001~1"+ModbusPrm.module[index].NO_of_point.ToString("D4");
						break;
					case 2: //AO
						tmp = "40001~4"+ModbusPrm.module[index].NO_of_point.ToString("D4");
						break;
					case 3: //AI
						tmp = "30001~3"+ModbusPrm.module[index].NO_of_point.ToString("D4");
						break;
				}
			}
			return tmp;
		}
		
		/// <summary>
		/// Maps the FC combo index to the stored FC_type: 1 and 2 for writes, 3 to 6 for reads, and
		/// 7 and 8 for the second layout's DO and AO. Its DI and AI reuse 5 and 6. It returns 0 for
		/// an unmatched index.
		/// </summary>
		private byte get_fc_code()
		{
			byte ret = 0;
			if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
			{
				switch (ReqcmdFC_CB.SelectedIndex)
				{
					case 0:
						ret = 3;
						break;
					case 1:
						ret = 5;
						break;
					case 2:
						ret = 4;
						break;
					case 3:
						ret = 6;
						break;
					case 4:
					case 6:
						ret = 1;
						break;
					case 5:
					case 7:
						ret = 2;
						break;
				}
			}
			else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
			{
				switch (ReqcmdFC_CB.SelectedIndex)
				{
					case 0:
						ret = 7;
						break;
					case 1:
						ret = 5;
						break;
					case 2:
						ret = 8;
						break;
					case 3:
						ret = 6;
						break;
				}
			}
		
			return ret;
		}
		
		/// <summary>
		/// In the first layout, writes with at most one point and Multiple_Write not equal to 1
		/// show the single-write codes 5 and 6, and the rest show 15 and 16. The second layout
		/// labels rows by FC_idx instead.
		/// </summary>
		private string get_fc_info(int index)
		{
			string fc_string = "";
			if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
			{
				switch (ModbusPrm.module[index].FC_type)
				{
					case 1:
						if ((ModbusPrm.module[index].NO_of_point <= 1) && (ModbusPrm.module[index].Multiple_Write != 1))
						{
							fc_string = "5 (WDO)";
						}
						else
						{
							fc_string = "15 (WDO)";
						}
						break;
					case 2:
						if ((ModbusPrm.module[index].NO_of_point <= 1 ) && (ModbusPrm.module[index].Multiple_Write != 1))
						{
							fc_string = "6 (WAO)";
						}
						else
						{
							fc_string = "16 (WAO)";
						}
						break;
					case 3:
						fc_string = "1 (RDO)";
						break;
					case 4:
						fc_string = "3 (RAO)";
						break;
					case 5:
						fc_string = "2 (RDI)";
						break;
					case 6:
						fc_string = "4 (RAI)";
						break;
				}
			}
			else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
			{
				switch (ModbusPrm.module[index].FC_idx)
				{
					case 0:
						fc_string = "DO";
						break;
					case 1:
						fc_string = "DI";
						break;
					case 2:
						fc_string = "AO";
						break;
					case 3:
						fc_string = "AI";
						break;
				}
			}
			return fc_string;
		}

		/// <summary>
		/// mode 0 gives the output range and mode 1 gives the input range, both offset by the
		/// system length. Example: Pfn_base_outaddr 4, Sys_Out_Len 2 and Data_length 3 give "6~8".
		/// A command in the other area shows "N/A", and an unmatched FC gives an empty string.
		/// </summary>
		private string get_pfnaddr_info(int index,int mode)
		{
			string data_addr = "";
			ushort start_addr = 0;
			ushort data_length = 0;

			if (MPrmType_CB.SelectedIndex == 0) //ModbusParams.MosbusServer
			{
				if (mode == 0)
				{
					start_addr = (ushort)(ModbusPrm.module[index].Pfn_base_outaddr + Sys_Out_Len);
					data_length = ModbusPrm.module[index].Data_length;
					switch (ModbusPrm.module[index].FC_type)
					{
						case 1:
						case 2:
							data_addr = start_addr.ToString()+"~"+(start_addr+data_length-1).ToString();
							break;
						case 3:
						case 4:
						case 5:
						case 6:
							data_addr = "N/A";
							break;
					}
				}
				else if ( mode == 1)
				{
					start_addr = (ushort)(ModbusPrm.module[index].Pfn_base_inaddr + Sys_In_Len);
					data_length = ModbusPrm.module[index].Data_length;
					switch (ModbusPrm.module[index].FC_type)
					{
						case 1:
						case 2:
							data_addr = "N/A";
							break;
						case 3:
						case 4:
						case 5:
						case 6:
							data_addr = start_addr.ToString()+"~"+(start_addr+data_length-1).ToString();
							break;
					}
				}
			}
			else if (MPrmType_CB.SelectedIndex == 1)  //ModbusParams.AsciiServer
			{
				if (mode == 0)
				{
					start_addr = (ushort)(ModbusPrm.module[index].Pfn_base_outaddr + Sys_Out_Len);
					data_length = ModbusPrm.module[index].Data_length;
					switch (ModbusPrm.module[index].FC_idx)
					{
						case 0:
						case 2:
							data_addr = "N/A";
							break;
						case 1:
						case 3:
							data_addr = start_addr.ToString()+"~"+(start_addr+data_length-1).ToString();
							break;
					}
				}
				else if ( mode == 1)
				{
					start_addr = (ushort)(ModbusPrm.module[index].Pfn_base_inaddr + Sys_In_Len);
					data_length = ModbusPrm.module[index].Data_length;
					switch (ModbusPrm.module[index].FC_idx)
					{
						case 0:
						case 2:
							data_addr = start_addr.ToString()+"~"+(start_addr+data_length-1).ToString();
							break;
						case 1:
						case 3:
							data_addr = "N/A";
							break;
					}
				}
			}
			return data_addr;
		}
		
		/// <summary>
		/// Picks the smallest tier (32, 64, 128, 256, 384 or 512 bytes) that both totals plus their
		/// system lengths fit. Example: input 40 and output 20 exceed 32 but fit 64, so RSW:1 is
		/// chosen. Above 512 the label is left unchanged.
		/// </summary>
		private void Set_suggest_module()
		{		
			if ((PFN_TOTAL_INPUT + Sys_In_Len <= 32) && (PFN_TOTAL_OUTPUT + Sys_Out_Len <= 32))
			{
				Suggest_Module_LB.Text = "RSW:0 Input:32Byte Output:32Byte";
			}
			else if ((PFN_TOTAL_INPUT + Sys_In_Len <= 64) && (PFN_TOTAL_OUTPUT + Sys_Out_Len <= 64))
			{
				Suggest_Module_LB.Text = "RSW:1 Input:64Byte Output:64Byte";
			}
			else if ((PFN_TOTAL_INPUT + Sys_In_Len <= 128) && (PFN_TOTAL_OUTPUT + Sys_Out_Len <= 128))
			{
				Suggest_Module_LB.Text = "RSW:2 Input:128Byte Output:128Byte";
			}
			else if ((PFN_TOTAL_INPUT + Sys_In_Len <= 256) && (PFN_TOTAL_OUTPUT + Sys_Out_Len <= 256))
			{
				Suggest_Module_LB.Text = "RSW:3 Input:256Byte Output:256Byte";
			}
			else if ((PFN_TOTAL_INPUT + Sys_In_Len <= 384) && (PFN_TOTAL_OUTPUT + Sys_Out_Len <= 384))
			{
				Suggest_Module_LB.Text = "RSW:4 Input:384Byte Output:384Byte";
			}
			else if ((PFN_TOTAL_INPUT + Sys_In_Len <= 512) && (PFN_TOTAL_OUTPUT + Sys_Out_Len <= 512))
			{
				Suggest_Module_LB.Text = "RSW:5 Input:512Byte Output:512Byte";
			}
		}

		/// <summary>
		/// Convert.ToByte and Convert.ToUInt16 throw on empty or non-numeric box text, so the boxes
		/// must be valid before this runs.
		/// </summary>
		private void Set_Settings()
		{
			ModbusPrm.user_paras.Modbus_type = (byte)MPrmType_CB.SelectedIndex;
			ModbusPrm.user_paras.Byte_Order = (byte)MPrmBtOrder_CB.SelectedIndex;
			ModbusPrm.user_paras.Stop_mode = (byte)MPrmStopmode_CB.SelectedIndex;
			ModbusPrm.user_paras.Output_mode = (byte)MPrmOutputmode_CB.SelectedIndex;
			ModbusPrm.user_paras.Modbus_Device_ID = Convert.ToByte(MPrmSlaveID_TB.Text);
			ModbusPrm.user_paras.Polling_interval_time = Convert.ToUInt16(MPrmPolling_TB.Text);
			ModbusPrm.user_paras.Timeout_value = Convert.ToUInt16(MPrmTimeout_TB.Text);
			ModbusPrm.user_paras.total_module_cnt =  (ushort)ReqCmd_DGV.Rows.Count;
			ModbusPrm.user_paras.TCP_Connect_Num = Convert.ToByte(MPrmConnnum_TB.Text);

		}
		
		/// <summary>
		/// total_module_cnt is saved first and written back after the controls are set, so the
		/// stored count survives any handlers that setting the controls raises. The grid is then
		/// cleared and rebuilt in mode 1, which takes the count from user_paras.
		/// </summary>
		private void Get_Settings()
		{
			ushort prm_cnt = 0;
		
			prm_cnt = ModbusPrm.user_paras.total_module_cnt;
			
			MPrmType_CB.SelectedIndex = ModbusPrm.user_paras.Modbus_type;
			MPrmBtOrder_CB.SelectedIndex =  ModbusPrm.user_paras.Byte_Order;
			MPrmStopmode_CB.SelectedIndex =  ModbusPrm.user_paras.Stop_mode; 
			MPrmOutputmode_CB.SelectedIndex = ModbusPrm.user_paras.Output_mode;
			MPrmSlaveID_TB.Text = ModbusPrm.user_paras.Modbus_Device_ID.ToString();
			MPrmPolling_TB.Text = ModbusPrm.user_paras.Polling_interval_time.ToString();
			MPrmTimeout_TB.Text = ModbusPrm.user_paras.Timeout_value.ToString();
			ModbusPrm.user_paras.total_module_cnt = prm_cnt;
			MPrmConnnum_TB.Text = ModbusPrm.user_paras.TCP_Connect_Num.ToString();
		
			MPrmServerIdx_CB_SelectedIndexChanged(null, null);
			ReqCmd_DGV.Rows.Clear();
			Adjust_Pfn_Address(1);
			Set_ReqCmd_DGV(1);
		}


		private void check_Command_TCPIdx()
		{
			// Deletes every command whose server index is not below the connection count. Example:
			// with a count of 2, commands on indexes 0 and 1 stay and those on 2 or higher are
			// removed.
			if (ModbusPrm.user_paras.total_module_cnt>0)
			{
				for (int i =0; i < ReqCmd_DGV.Rows.Count; i++)
				{
					if (ModbusPrm.module[i].TCP_Idx > int.Parse(MPrmConnnum_TB.Text)-1)
					{
						// The module shift runs before the row removal for the same loop-bound
						// reason as in the delete handler. i-- then rechecks the slot that has
						// just received the next command.
						Move_StruceModulePrm(i);
						ReqCmd_DGV.Rows.Remove(ReqCmd_DGV.Rows[i]);
						Adjust_Pfn_Address(0);
                        Set_ReqCmd_DGV(0);
						i--;
						
					}
				}
			}
		}

        private void CmdList_DGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
			Set_CmdTest_DGV(1);			
        }
    }
}
