/*
 * Sizes, validates and displays the Modbus command entries behind the request-command and
 * command-test grids, and copies the general settings between the form's controls and ModbusPrm.
 * Byte counts come from the entered point count: coils and discrete points pack eight to a byte as
 * (count + 7) / 8, and registers take two bytes each. Those counts are added to the form totals
 * PFN_TOTAL_INPUT / PFN_TOTAL_OUTPUT plus Sys_In_Len / Sys_Out_Len and checked against Max_Length.
 * The test-grid handlers edit the per-command byte buffers in CmdTestModule, indexed by the
 * CmdList_DGV current row, and then call Set_CmdTest_DGV(0) to redraw the rows already built by
 * Set_CmdTest_DGV(1).
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks whether adding (mode 0) or editing (mode 1) the command typed into the request
        /// boxes keeps the total byte count of its side within Max_Length. It returns false when an
        /// input box fails to parse or the limit is exceeded, and shows a message box only in the
        /// second case. Any other mode value, or a function code index that no case matches, leaves
        /// the total at 0, so the check passes.
        /// </summary>
        private bool check_IO_length(int mode)
        {
            bool flag = true;
            UInt16 Total_IO_length = 0;
            // Working copies of the form totals, so the edit-mode subtraction below never changes
            // PFN_TOTAL_INPUT or PFN_TOTAL_OUTPUT themselves.
            UInt16 Tmp_IN = this.PFN_TOTAL_INPUT;
            UInt16 Tmp_OUT = this.PFN_TOTAL_OUTPUT;
            int cur_index = 0;

            // The point count must parse as UInt16. The ID must parse as a byte, read from
            // ReqcmdID_TB in Master mode and from MPrmSlaveID_TB in Slave mode. Only Master mode
            // also requires ReqcmdAddr_TB. These parses make the Convert.ToUInt16 calls below
            // succeed on the count text.
            if (!UInt16.TryParse(this.ReqcmdCount_TB.Text, out _) || !Byte.TryParse(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master ? this.ReqcmdID_TB.Text : this.MPrmSlaveID_TB.Text, out _)
                || (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master && !UInt16.TryParse(this.ReqcmdAddr_TB.Text, out _)))
            {
                return false;   // a box left empty or not a number: nothing is added or changed
            }

#region "Add Mode"
            if (mode == 0)
            {
                // Master: read function codes are counted against the input side and write
                // function codes against the output side.
                if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    switch (this.ReqcmdFC_CB.SelectedIndex)
                    {
                        case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
                        case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
#region "ReadCoilStatus & ReadInputStatus"
                            // Coil points are packed eight to a byte and rounded up: 10 points
                            // give (10 + 7) / 8 = 2 bytes, 16 points give 2, and 17 points give 3.
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            // The new command's bytes are added to the current input total plus
                            // the system input bytes. The result is the input size the device
                            // would need with this command added.
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.WriteSingleCoil:
                        case (int)UartPrm.FuncCodeIdx.WriteMultipleCoil:
#region "WriteSingleCoil & WriteMultipleCoil"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
                        case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
#region "ReadHoldingRegisters & ReadInputRegister"
                            // Register commands take two bytes per register, so 5 registers add 10
                            // bytes before the side total is added.
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.WriteSingleRegister:
                        case (int)UartPrm.FuncCodeIdx.WriteMultipleRegisters:
#region "WriteSingleRegister & WriteMultipleRegisters"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                    }
                }
                else if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {
                    switch(this.ReqcmdFC_CB.SelectedIndex)
                    {
                        case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
#region "ReadCoilStatus"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
#region "ReadInputStatus"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
#region "ReadHoldingRegisters"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
#region "ReadInputRegister"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                    }
                }
            }
#endregion

#region "Edit Mode"
            if (mode == 1)
            {
                // Edit mode treats the request grid's current row index as the ModbusPrm.module
                // index of the command being edited, so a current row is required.
                cur_index = this.ReqCmd_DGV.CurrentRow.Index;
                if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    // Removes the edited command's stored length from the side it was counted on,
                    // so it is not counted twice. FC_type values up to WR_type are treated as
                    // outputs and values from RD_type upward as inputs. Example: with an output
                    // total of 20 that includes this row's 4 bytes, changing it to 6 registers
                    // gives 20 - 4 + 12 + Sys_Out_Len.
                    if ((int)ModbusPrm.module[cur_index].FC_type <= (int)UartPrm.FC_Select.WR_type)
                        Tmp_OUT -= ModbusPrm.module[cur_index].Data_length;
                    else if ((int)ModbusPrm.module[cur_index].FC_type >= (int)UartPrm.FC_Select.RD_type)
                        Tmp_IN -= ModbusPrm.module[cur_index].Data_length;

                    switch (this.ReqcmdFC_CB.SelectedIndex)
                    {
                        case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
                        case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
#region "ReadCoilStatus & ReadInputStatue"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.WriteSingleCoil:
                        case (int)UartPrm.FuncCodeIdx.WriteMultipleCoil:
#region "WriteSingleCoil & WriteMultipleCoil"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
                        case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
#region "ReadHoldingRegisters & ReadInputRegister"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.WriteSingleRegister:
                        case (int)UartPrm.FuncCodeIdx.WriteMultipleRegisters:
#region "WriteSingleRegister & WriteMultipleRegisters"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                    }
                }
                else if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {
                    // In Slave mode the old length is taken off the output side for DO/AO entries
                    // and off the input side for DI/AI entries, matching the sides used in Add
                    // mode.
                    if (ModbusPrm.module[cur_index].FC_type == (int)UartPrm.FC_Select.DO_type || ModbusPrm.module[cur_index].FC_type == (int)UartPrm.FC_Select.AO_type)
                        Tmp_OUT -= ModbusPrm.module[cur_index].Data_length;
                    else if (ModbusPrm.module[cur_index].FC_type == (int)UartPrm.FC_Select.DI_type || ModbusPrm.module[cur_index].FC_type == (int)UartPrm.FC_Select.AI_type)
                        Tmp_IN -= ModbusPrm.module[cur_index].Data_length;

                    switch(this.ReqcmdFC_CB.SelectedIndex)
                    {
                        case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
#region "ReadCoilStatus"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
#region "ReadInputStatus"
                            Total_IO_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
#region "ReadHoldingRegisters"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_IN + Sys_In_Len);
#endregion
                            break;
                        case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
#region "ReadInputRegister"
                            Total_IO_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
                            Total_IO_length += (UInt16)(Tmp_OUT + Sys_Out_Len);
#endregion
                            break;
                    }
                }
            }
#endregion
            // A total exactly equal to Max_Length still passes; only a larger total is rejected.
            if (Total_IO_length > Max_Length) //length to the maximum
            {
                // When an edit is rejected, the count box is reset to the stored point count so it
                // shows the value still in effect.
                if (mode == 1)
                    this.ReqcmdCount_TB.Text = ModbusPrm.module[cur_index].NO_of_point.ToString();

                flag = false;
                MessageBox.Show("This Command would exceed the allowed Max. data length limits", "Command Error!!", MessageBoxButtons.OK);
            }

            return flag;
        }
        #region "Parameter Management"
        /// <summary>
        /// Returns the byte length of the command in the request boxes alone, without any totals,
        /// using the same packing rules as check_IO_length. The count text must be numeric, because
        /// Convert.ToUInt16 throws otherwise. In Slave mode only the four read function code
        /// indices are sized, and every other index returns 0.
        /// </summary>
        private UInt16 get_IO_length()
        {
            UInt16 IO_data_length = 0;
            if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                switch (this.ReqcmdFC_CB.SelectedIndex)
                {
                    case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
                    case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
                    case (int)UartPrm.FuncCodeIdx.WriteSingleCoil:
                    case (int)UartPrm.FuncCodeIdx.WriteMultipleCoil:
#region "ReadCoilStatus & ReadInputStatus & WriteSingleCoil & WriteMultipleCoil"
                        // One coil gives (1 + 7) / 8 = 1 byte, and 9 coils give 2.
                        IO_data_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
#endregion
                        break;
                    case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
                    case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
                    case (int)UartPrm.FuncCodeIdx.WriteSingleRegister:
                    case (int)UartPrm.FuncCodeIdx.WriteMultipleRegisters:
#region "ReadHoldingRegisters & ReadInputRegister & WriteSingleRegister & WriteMultipleRegisters"
                        IO_data_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
#endregion
                        break;
                }
            }
            else if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                switch (this.ReqcmdFC_CB.SelectedIndex)
                {
                    case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
                    case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
#region "ReadCoilStatus & ReadInputStatus"
                        IO_data_length = (UInt16)((Convert.ToUInt16(this.ReqcmdCount_TB.Text) + 7) / 8);
#endregion
                        break;
                    case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
                    case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
#region "ReadHoldingRegisters & ReadInputRegister"
                        IO_data_length = (UInt16)(Convert.ToUInt16(this.ReqcmdCount_TB.Text) * 2);
#endregion
                        break;
                }
            }

            return IO_data_length;
        }
        /// <summary>
        /// Builds the Modbus reference range for a Slave entry: an area prefix digit, then the
        /// range from 0001 up to the point count padded to four digits. A DO entry with 12 points
        /// gives "00001~00012", and an AI entry with 100 points gives "30001~30100". In Master
        /// mode, or for an FC_idx no case matches, the result is an empty string.
        /// </summary>
        private string get_mapping_table(int index)
        {
            string Tmp_Mapp = "";
            if (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                switch(ModbusPrm.module[index].FC_idx)
                {
                    case (int)UartPrm.FC_idx_Select.DO_type:
                        Tmp_Mapp = "00001~0" + ModbusPrm.module[index].NO_of_point.ToString("D4"); break;
                    case (int)UartPrm.FC_idx_Select.DI_type:
                        Tmp_Mapp = "10001~1" + ModbusPrm.module[index].NO_of_point.ToString("D4"); break;
                    case (int)UartPrm.FC_idx_Select.AO_type:
                        Tmp_Mapp = "40001~4" + ModbusPrm.module[index].NO_of_point.ToString("D4"); break;
                    case (int)UartPrm.FC_idx_Select.AI_type:
                        Tmp_Mapp = "30001~3" + ModbusPrm.module[index].NO_of_point.ToString("D4"); break;
                }
            }
            return Tmp_Mapp;
        }
        /// <summary>
        /// Turns the function-code combo selection into the byte stored for the command. The
        /// numbers differ between Master and Slave for the same combo index, and only some indices
        /// are shared: ReadInputStatus gives 0x05 and ReadInputRegister gives 0x06 in both modes.
        /// An index no case matches returns 0.
        /// </summary>
        private byte get_fc_code()
        {
            byte code = 0;
            if (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                switch (this.ReqcmdFC_CB.SelectedIndex)
                {
                    case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
                        code = 0x03; break;
                    case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
                        code = 0x05; break;
                    case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
                        code = 0x04; break;
                    case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
                        code = 0x06; break;
                    // Both the single and the multiple write selections map to one byte per kind.
                    // The single/multiple difference is decided later from the point count and
                    // Multiple_Write, as get_fc_info shows.
                    case (int)UartPrm.FuncCodeIdx.WriteSingleCoil:
                    case (int)UartPrm.FuncCodeIdx.WriteMultipleCoil:
                        code = 0x01; break;
                    case (int)UartPrm.FuncCodeIdx.WriteSingleRegister:
                    case (int)UartPrm.FuncCodeIdx.WriteMultipleRegisters:
                        code = 0x02; break;
                }
            }
            else if (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                switch (this.ReqcmdFC_CB.SelectedIndex)
                {
                    case (int)UartPrm.FuncCodeIdx.ReadCoilStatus:
                        code = 0x07; break;
                    case (int)UartPrm.FuncCodeIdx.ReadInputStatus:
                        code = 0x05; break;
                    case (int)UartPrm.FuncCodeIdx.ReadHoldingRegisters:
                        code = 0x08; break;
                    case (int)UartPrm.FuncCodeIdx.ReadInputRegister:
                        code = 0x06; break;
                }
            }

            return code;
        }
        /// <summary>
        /// Produces the function-code label shown for a module row. Master rows show the Modbus
        /// function code number with an abbreviation, and Slave rows show only the area name.
        /// Unmatched types give an empty string.
        /// </summary>
        private string get_fc_info(int index)
        {
            string info = "";
            if (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                switch (ModbusPrm.module[index].FC_type)
                {
                    case (int)UartPrm.FC_Select.WC_type:
                        // A coil write with more than one point, or with Multiple_Write set to 1,
                        // is shown as function 15. A single point without that flag is shown as 5.
                        // Register writes below follow the same rule with 16 and 6.
                        if (ModbusPrm.module[index].NO_of_point > 1 || ModbusPrm.module[index].Multiple_Write == 1)
                            info = "15 (WDO)";
                        else
                            info = "5 (WDO)";
                        break;
                    case (int)UartPrm.FC_Select.WR_type:
                        if (ModbusPrm.module[index].NO_of_point > 1 || ModbusPrm.module[index].Multiple_Write == 1)
                            info = "16 (WAO)";
                        else
                            info = "6 (WAO)";
                        break;
                    case (int)UartPrm.FC_Select.RD_type:
                        info = "1 (RDO)";
                        break;
                    case (int)UartPrm.FC_Select.RA_type:
                        info = "3 (RAO)";
                        break;
                    case (int)UartPrm.FC_Select.RDI_type:
                        info = "2 (RDI)";
                        break;
                    case (int)UartPrm.FC_Select.RIA_type:
                        info = "4 (RAI)";
                        break;
                }
            }
            else if(this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                switch(ModbusPrm.module[index].FC_idx)
                {
                    case (int)UartPrm.FC_idx_Select.DO_type:
                        info = "DO"; break;
                    case (int)UartPrm.FC_idx_Select.DI_type:
                        info = "DI"; break;
                    case (int)UartPrm.FC_idx_Select.AO_type:
                        info= "AO"; break;
                    case (int)UartPrm.FC_idx_Select.AI_type:
                        info = "AI"; break;
                }
            }
            return info;
        }
        /// <summary>
        /// Formats the process-data byte range a module occupies on the requested side as
        /// "first~last", or "N/A" if the module does not use that side. The first byte is the
        /// module's base address plus the system bytes of that side. The last byte is first +
        /// Data_length - 1. Example: out base 4, Sys_Out_Len 2 and length 3 give "6~8". A mode
        /// value matching neither branch returns an empty string.
        /// </summary>
        private string get_pfnaddr_info(int index , int mode)
        {
            string info = "";
            UInt16 tmp_addr = 0;
            UInt16 tmp_length = 0;
            if (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
#region "Mode"
                if (mode == (int)UartPrm.PfnAddr_Info.Pfn_out_info)
                {
                    // Master write commands have an output range, while every read type shows
                    // "N/A" on the output side.
                    tmp_addr = (UInt16)(ModbusPrm.module[index].Pfn_base_outaddr + Sys_Out_Len);
                    tmp_length = ModbusPrm.module[index].Data_length;
                    switch (ModbusPrm.module[index].FC_type)
                    {
                        case (int)UartPrm.FC_Select.WC_type:
                        case (int)UartPrm.FC_Select.WR_type:
                            info = tmp_addr.ToString() + "~" + (tmp_addr + tmp_length - 1).ToString(); break;
                        case (int)UartPrm.FC_Select.RD_type:
                        case (int)UartPrm.FC_Select.RA_type:
                        case (int)UartPrm.FC_Select.RDI_type:
                        case (int)UartPrm.FC_Select.RIA_type:
                            info = "N/A"; break;
                    }
                }
                else if(mode == (int)UartPrm.PfnAddr_Info.Pfn_in_info)
                {
                    tmp_addr = (UInt16)(ModbusPrm.module[index].Pfn_base_inaddr + Sys_In_Len);
                    tmp_length = ModbusPrm.module[index].Data_length;
                    switch (ModbusPrm.module[index].FC_type)
                    {
                        case (int)UartPrm.FC_Select.WC_type:
                        case (int)UartPrm.FC_Select.WR_type:
                            info = "N/A"; break;
                        case (int)UartPrm.FC_Select.RD_type:
                        case (int)UartPrm.FC_Select.RA_type:
                        case (int)UartPrm.FC_Select.RDI_type:
                        case (int)UartPrm.FC_Select.RIA_type:
                            info = tmp_addr.ToString() + "~" + (tmp_addr + tmp_length - 1).ToString(); break;
                    }
                }
#endregion
            }
            else if (this.MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
#region "Mode"
                if (mode == (int)UartPrm.PfnAddr_Info.Pfn_out_info)
                {
                    // Slave sides are the reverse of DO/AO naming: DI/AI entries show an output
                    // range and DO/AO entries show an input range, which matches how
                    // check_IO_length counts them in Slave mode.
                    tmp_addr = (UInt16)(ModbusPrm.module[index].Pfn_base_outaddr + Sys_Out_Len);
                    tmp_length = ModbusPrm.module[index].Data_length;
                    switch (ModbusPrm.module[index].FC_idx)
                    {
                        case (int)UartPrm.FC_idx_Select.DO_type:
                        case (int)UartPrm.FC_idx_Select.AO_type:
                            info = "N/A"; break;
                        case (int)UartPrm.FC_idx_Select.DI_type:
                        case (int)UartPrm.FC_idx_Select.AI_type:
                            info = tmp_addr.ToString() + "~" + (tmp_addr + tmp_length - 1).ToString(); break;
                    }
                }
                else if(mode == (int)UartPrm.PfnAddr_Info.Pfn_in_info)
                {
                    tmp_addr = (UInt16)(ModbusPrm.module[index].Pfn_base_inaddr + Sys_In_Len);
                    tmp_length = ModbusPrm.module[index].Data_length;
                    switch (ModbusPrm.module[index].FC_idx)
                    {
                        case (int)UartPrm.FC_idx_Select.DO_type:
                        case (int)UartPrm.FC_idx_Select.AO_type:
                            info = tmp_addr.ToString() + "~" + (tmp_addr + tmp_length - 1).ToString(); break;
                        case (int)UartPrm.FC_idx_Select.DI_type:
                        case (int)UartPrm.FC_idx_Select.AI_type:
                            info = "N/A"; break;
                    }
                }
#endregion
            }
            return info;
        }
        /// <summary>
        /// Picks the smallest tier whose size holds both the input total and the output total, each
        /// including its system bytes. Example: input 40 and output 20 with no system bytes fail
        /// the 32 tier on input and fit the 64 tier, giving "RSW:1". If either side exceeds 512, no
        /// branch matches and the label keeps its previous text.
        /// </summary>
        private void Set_suggest_module()
        {
            if (this.PFN_TOTAL_INPUT + Sys_In_Len <= 32
                    && this.PFN_TOTAL_OUTPUT + Sys_Out_Len <= 32)
                Suggest_Module_LB.Text = "RSW:0 Input:32Byte Output:32Byte";
            else if (this.PFN_TOTAL_INPUT + Sys_In_Len <= 64
                    && this.PFN_TOTAL_OUTPUT + Sys_Out_Len <= 64)
                Suggest_Module_LB.Text = "RSW:1 Input:64Byte Output:64Byte";
            else if (this.PFN_TOTAL_INPUT + Sys_In_Len <= 128
                    && this.PFN_TOTAL_OUTPUT + Sys_Out_Len <= 128)
                Suggest_Module_LB.Text = "RSW:2 Input:128Byte Output:128Byte";
            else if (this.PFN_TOTAL_INPUT + Sys_In_Len <= 256
                    && this.PFN_TOTAL_OUTPUT + Sys_Out_Len <= 256)
                Suggest_Module_LB.Text = "RSW:3 Input:256Byte Output:256Byte";
            else if (this.PFN_TOTAL_INPUT + Sys_In_Len <= 384
                    && this.PFN_TOTAL_OUTPUT + Sys_Out_Len <= 384)
                Suggest_Module_LB.Text = "RSW:4 Input:384Byte Output:384Byte";
            else if (this.PFN_TOTAL_INPUT + Sys_In_Len <= 512
                    && this.PFN_TOTAL_OUTPUT + Sys_Out_Len <= 512)
                Suggest_Module_LB.Text = "RSW:5 Input:512Byte Output:512Byte";
        }
        #endregion

        #region "General Setting , Get_Settings()/Set_Settings()"
        /// <summary>
        /// Copies the form controls into ModbusPrm. Combo selections are stored as their index
        /// narrowed to a byte. The ID, polling and timeout boxes go through Convert, which throws
        /// on non-numeric or out-of-range text. The module count is taken from the number of rows
        /// in the request grid.
        /// </summary>
        private void Set_Settings()
        {
            ModbusPrm.comport.baudidx = (byte)MPrmBaud_CB.SelectedIndex;
            ModbusPrm.comport.linectlidx = (byte)MPrmLineCTL_CB.SelectedIndex;
            ModbusPrm.user_paras.Modbus_Format = (byte)MPrmFormat_CB.SelectedIndex;
            ModbusPrm.user_paras.Modbus_type = (byte)MPrmType_CB.SelectedIndex;
            ModbusPrm.user_paras.Byte_Order = (byte)MPrmBtOrder_CB.SelectedIndex;
            ModbusPrm.user_paras.Stop_mode = (byte)MPrmStopmode_CB.SelectedIndex;
            ModbusPrm.user_paras.Output_mode = (byte)MPrmOutputmode_CB.SelectedIndex;
            ModbusPrm.user_paras.Modbus_Device_ID = Convert.ToByte(MPrmSlaveID_TB.Text);
            ModbusPrm.user_paras.Polling_interval_time= Convert.ToUInt16(MPrmPolling_TB.Text);
            ModbusPrm.user_paras.Timeout_value = Convert.ToUInt16(MPrmTimeout_TB.Text);
            ModbusPrm.user_paras.total_module_cnt = (UInt16)this.ReqCmd_DGV.Rows.Count;

        }
        #endregion
        /// <summary>
        /// Loads ModbusPrm back into the controls, then clears the request grid and calls the
        /// rebuild steps with argument 1. The module count is read before any control is assigned
        /// and written back afterwards, so a change made to it while the controls are being set is
        /// not kept.
        /// </summary>
        private void Get_Settings()
        {
            UInt16 tmp_count = 0;
            MPrmBaud_CB.SelectedIndex = (int)ModbusPrm.comport.baudidx;
            MPrmLineCTL_CB.SelectedIndex = (int)ModbusPrm.comport.linectlidx;
            tmp_count = ModbusPrm.user_paras.total_module_cnt;
            MPrmFormat_CB.SelectedIndex = (int)ModbusPrm.user_paras.Modbus_Format;
            MPrmType_CB.SelectedIndex = (int)ModbusPrm.user_paras.Modbus_type;
            MPrmBtOrder_CB.SelectedIndex = (int)ModbusPrm.user_paras.Byte_Order;
            MPrmStopmode_CB.SelectedIndex = (int)ModbusPrm.user_paras.Stop_mode;
            MPrmOutputmode_CB.SelectedIndex = (int)ModbusPrm.user_paras.Output_mode;
            MPrmSlaveID_TB.Text = ModbusPrm.user_paras.Modbus_Device_ID.ToString();
            MPrmPolling_TB.Text = ModbusPrm.user_paras.Polling_interval_time.ToString();
            MPrmTimeout_TB.Text = ModbusPrm.user_paras.Timeout_value.ToString();
            ModbusPrm.user_paras.total_module_cnt = tmp_count;

            //Clear Command DataGridView
            this.ReqCmd_DGV.Rows.Clear();
            // The grid is cleared before both rebuild calls, so they start from an empty request
            // grid.
            Adjust_Pfn_Address(1);
            Set_ReqCmd_DGV(1);
        }
        /// <summary>
        /// Selecting a command rebuilds the test grid from scratch (mode 1), so its rows match the
        /// newly selected module's length.
        /// </summary>
        private void CmdList_DGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Set_CmdTest_DGV(1);
        }
        /// <summary>
        /// Classifies the module selected in the command list as digital or analog from its
        /// FC_type. It covers both Master types (WC/RD/RDI and WR/RA/RIA) and Slave types DI/AI.
        /// Any FC_type no case matches returns 0.
        /// </summary>
        private int get_ADIO_type()
        {
            int i = 0;
            switch (ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type)
            {
                case (int)UartPrm.FC_Select.WC_type:
                case (int)UartPrm.FC_Select.RD_type:
                case (int)UartPrm.FC_Select.DI_type:
                case (int)UartPrm.FC_Select.RDI_type:
                    i = (int)ADIO_Type.digital;
                    break;
                case (int)UartPrm.FC_Select.WR_type:
                case (int)UartPrm.FC_Select.RA_type:
                case (int)UartPrm.FC_Select.AI_type:
                case (int)UartPrm.FC_Select.RIA_type:
                    i = (int)ADIO_Type.analog;
                    break;
            }
            return i;
        }
        /// <summary>
        /// Fills the command test grid from the selected module's CmdTestModule buffer. Mode 1
        /// clears the grid and adds fresh rows. Mode 0 rewrites the values in the rows already
        /// present, which is how the edit handlers refresh the display. Digital modules get one row
        /// per byte, with eight bit columns plus a hex value column. Analog modules get one row per
        /// 16-bit word, showing only the value column.
        /// </summary>
        private void Set_CmdTest_DGV(int mode)
        {
            int i = 0,j = 0;
            // The command list's current row index selects both the ModbusPrm.module entry and the
            // CmdTestModule buffer, so the two arrays must share the same order.
            int curr_index = this.CmdList_DGV.CurrentRow.Index;
            // Branches on the stored Modbus_type, not on the combo box, so the test grid follows
            // the last settings applied.
            if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master)
            {
                switch (get_ADIO_type())
                {
                    case (int)ADIO_Type.digital:
#region "Set_DigitalValue"
                        if (mode == 1)
                        {
                            this.CmdTest_DGV.Rows.Clear();
                            // Rows.Add(int) adds that many empty rows, one for each data byte.
                            this.CmdTest_DGV.Rows.Add(ModbusPrm.module[curr_index].Data_length);
                        }

                        this.CmdTest_0.Visible = true;
                        this.CmdTest_1.Visible = true;
                        this.CmdTest_2.Visible = true;
                        this.CmdTest_3.Visible = true;
                        this.CmdTest_4.Visible = true;
                        this.CmdTest_5.Visible = true;
                        this.CmdTest_6.Visible = true;
                        this.CmdTest_7.Visible = true;

                        // Bit cells are read-only for typing; they change only through the
                        // double-click handler.
                        this.CmdTest_0.ReadOnly = true;
                        this.CmdTest_1.ReadOnly = true;
                        this.CmdTest_2.ReadOnly = true;
                        this.CmdTest_3.ReadOnly = true;
                        this.CmdTest_4.ReadOnly = true;
                        this.CmdTest_5.ReadOnly = true;
                        this.CmdTest_6.ReadOnly = true;
                        this.CmdTest_7.ReadOnly = true;
                        // A digital value cell holds one byte, so at most two hex digits.
                        this.CmdTest_Val.MaxInputLength = 2;
                        // Write types (FC_type up to WR_type) enable the test buttons and value
                        // editing, while read types (from RD_type upward) disable them.
                        if (ModbusPrm.module[curr_index].FC_type <= (int)UartPrm.FC_Select.WR_type)
                        {
                            this.Mtest_AL_BTN.Enabled = true;
                            this.Mtest_AH_BTN.Enabled = true;
                            this.Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[curr_index].FC_type >= (int)UartPrm.FC_Select.RD_type)
                        {
                            this.Mtest_AL_BTN.Enabled = false;
                            this.Mtest_AH_BTN.Enabled = false;
                            this.Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }

                        #region "Display 8 bits in each row"
                        for (i = 0; i < ModbusPrm.module[curr_index].Data_length; i++)
                        {
                            // A row is full when all eight of its bits are real points. Example:
                            // with 10 points and Data_length 2, row 0 is full because 8 <= 10, and
                            // row 1 goes to the partial branch.
                            if ((i + 1) * 8 <= ModbusPrm.module[curr_index].NO_of_point) //n bits "AND" of Existing int
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    // Column j shows bit 7 - j, so column 0 is the most
                                    // significant bit. With data 0xA0, columns 0 and 2 show "1"
                                    // and the rest show "0".
                                    this.CmdTest_DGV.Rows[i].Cells[j].Value =
                                        ((CmdTestModule[curr_index].data[i] >> (8 - j - 1)) & 0x1) == 1 ? "1" : "0";
                                    if (ModbusPrm.module[curr_index].FC_type <= (int)UartPrm.FC_Select.WR_type)
                                    {
                                        this.CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }
                            else
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    //j-numbers of "N/A" must display
                                    if ((8 - j - 1) < ModbusPrm.module[curr_index].NO_of_point % 8)
                                        this.CmdTest_DGV.Rows[i].Cells[j].Value =
                                            ((CmdTestModule[curr_index].data[i] >> (8 - j - 1)) & 0x1) == 1 ? "1" : "0";
                                    else
                                    {
                                        this.CmdTest_DGV.Rows[i].Cells[j].Value = "N/A";
                                        this.CmdTest_DGV.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                    }
                                    if (ModbusPrm.module[curr_index].FC_type <= 
                                        (int)UartPrm.FC_Select.WR_type)
                                        this.CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                }
                            }
                            this.CmdTest_DGV.Rows[i].HeaderCell.Value = "Byte " + (i + 1).ToString();
                            // The value column index is the cell count of the grid's current row
                            // minus one, which is the last column. The column holds the whole byte
                            // as two hex digits.
                            this.CmdTest_DGV.Rows[i].Cells
                                [this.CmdTest_DGV.CurrentRow.Cells.Count - 1].Value = CmdTestModule[curr_index].data[i].ToString("X2");
                        }
                        #endregion
                        break;
#endregion
                    case (int)ADIO_Type.analog:
#region "CmdTest_DataGridView(Hexadecmial Analog)"
                        if (mode == 1)
                        {
                            this.CmdTest_DGV.Rows.Clear();
                            // Analog modules show one row per two data bytes.
                            this.CmdTest_DGV.Rows.Add(ModbusPrm.module[curr_index].Data_length / 2);
                        }
                        this.CmdTest_0.Visible = false;
                        this.CmdTest_1.Visible = false;
                        this.CmdTest_2.Visible = false;
                        this.CmdTest_3.Visible = false;
                        this.CmdTest_4.Visible = false;
                        this.CmdTest_5.Visible = false;
                        this.CmdTest_6.Visible = false;
                        this.CmdTest_7.Visible = false;
                        // An analog value cell holds one 16-bit word, so at most four hex digits.
                        this.CmdTest_Val.MaxInputLength = 4;
                        if (ModbusPrm.module[curr_index].FC_type <= (int)UartPrm.FC_Select.WR_type)
                        {
                            this.Mtest_AL_BTN.Enabled = true;
                            this.Mtest_AH_BTN.Enabled = true;
                            this.Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[curr_index].FC_type >= (int)UartPrm.FC_Select.RD_type)
                        {
                            this.Mtest_AL_BTN.Enabled = false;
                            this.Mtest_AH_BTN.Enabled = false;
                            this.Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }
                        UInt16 tmp = 0;
                        for (i = 0; i < ModbusPrm.module[curr_index].Data_length; i += 2)
                        {
                            // Bytes are combined high-first: data[i] = 0x12 and data[i + 1] = 0x34
                            // give 0x1234, shown as "1234".
                            tmp = (UInt16)((CmdTestModule[curr_index].data[i] << 8) & 0xff00 | (CmdTestModule[curr_index].data[i + 1]) & 0xff);
                            this.CmdTest_DGV.Rows[i / 2].Cells
                                [this.CmdTest_DGV.Rows[0].Cells.Count - 1].Value = tmp.ToString("X4");
                            this.CmdTest_DGV.Rows[i / 2].HeaderCell.Value = "Word " + (i / 2 + 1).ToString();
                        }
                        break;
#endregion
                }
            }
            else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave)
            {
                switch (get_ADIO_type())
                {
                    case (int)ADIO_Type.digital:
#region "Set_DigitalValue"
                        if (mode == 1)
                        {
                            this.CmdTest_DGV.Rows.Clear();
                            this.CmdTest_DGV.Rows.Add(ModbusPrm.module[curr_index].Data_length);
                        }

                        this.CmdTest_0.Visible = true;
                        this.CmdTest_1.Visible = true;
                        this.CmdTest_2.Visible = true;
                        this.CmdTest_3.Visible = true;
                        this.CmdTest_4.Visible = true;
                        this.CmdTest_5.Visible = true;
                        this.CmdTest_6.Visible = true;
                        this.CmdTest_7.Visible = true;

                        this.CmdTest_0.ReadOnly = true;
                        this.CmdTest_1.ReadOnly = true;
                        this.CmdTest_2.ReadOnly = true;
                        this.CmdTest_3.ReadOnly = true;
                        this.CmdTest_4.ReadOnly = true;
                        this.CmdTest_5.ReadOnly = true;
                        this.CmdTest_6.ReadOnly = true;
                        this.CmdTest_7.ReadOnly = true;
                        this.CmdTest_Val.MaxInputLength = 2;
                        // In Slave mode, DO and AO entries are the writable ones and enable the
                        // test controls, while DI and AI entries disable them.
                        if (ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.DO_type || ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.AO_type)
                        {
                            this.Mtest_AL_BTN.Enabled = true;
                            this.Mtest_AH_BTN.Enabled = true;
                            this.Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.DI_type || ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.AI_type)
                        {
                            this.Mtest_AL_BTN.Enabled = false;
                            this.Mtest_AH_BTN.Enabled = false;
                            this.Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }

                        #region "Display 8 bits in each row"
                        for (i = 0; i < ModbusPrm.module[curr_index].Data_length; i++)
                        {
                            if ((i + 1) * 8 <= ModbusPrm.module[curr_index].NO_of_point) //n bits "AND" of Existing int
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    this.CmdTest_DGV.Rows[i].Cells[j].Value =
                                        ((CmdTestModule[curr_index].data[i] >> (8 - j - 1)) & 0x1) == 1 ? "1" : "0";
                                    // In Slave mode, only DO entries get the double-click hint,
                                    // matching the double-click handler, which toggles bits only
                                    // for DO in Slave mode.
                                    if (ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.DO_type)
                                    {
                                        this.CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }
                            else
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    //j-numbers of "N/A" must display
                                    if ((8 - j - 1) < ModbusPrm.module[curr_index].NO_of_point % 8)
                                        this.CmdTest_DGV.Rows[i].Cells[j].Value =
                                            ((CmdTestModule[curr_index].data[i] >> (8 - j - 1)) & 0x1) == 1 ? "1" : "0";
                                    else
                                    {
                                        this.CmdTest_DGV.Rows[i].Cells[j].Value = "N/A";
                                        this.CmdTest_DGV.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                    }
                                    if (ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.DO_type)
                                    {
                                        this.CmdTest_DGV.Rows[i].Cells[j].ToolTipText = "Double click to switch value";
                                    }
                                }
                            }
                            this.CmdTest_DGV.Rows[i].HeaderCell.Value = "Byte " + (i + 1).ToString();
                            this.CmdTest_DGV.Rows[i].Cells[
                                this.CmdTest_DGV.CurrentRow.Cells.Count - 1].Value = CmdTestModule[curr_index].data[i].ToString("X2");
                        }
                        #endregion
                        break;
#endregion
                    case (int)ADIO_Type.analog:
#region "CmdTest_DataGridView(Hexadecmial Analog)"
                        if (mode == 1)
                        {
                            this.CmdTest_DGV.Rows.Clear();
                            this.CmdTest_DGV.Rows.Add(ModbusPrm.module[curr_index].Data_length / 2);
                        }
                        this.CmdTest_0.Visible = false;
                        this.CmdTest_1.Visible = false;
                        this.CmdTest_2.Visible = false;
                        this.CmdTest_3.Visible = false;
                        this.CmdTest_4.Visible = false;
                        this.CmdTest_5.Visible = false;
                        this.CmdTest_6.Visible = false;
                        this.CmdTest_7.Visible = false;
                        this.CmdTest_Val.MaxInputLength = 4;
                        if (ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.DO_type || ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.AO_type)
                        {
                            this.Mtest_AL_BTN.Enabled = true;
                            this.Mtest_AH_BTN.Enabled = true;
                            this.Mtest_Send_BTN.Enabled = true;
                            this.CmdTest_Val.ReadOnly = false;
                        }
                        else if (ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.DI_type || ModbusPrm.module[curr_index].FC_type == (int)UartPrm.FC_Select.AI_type)
                        {
                            this.Mtest_AL_BTN.Enabled = false;
                            this.Mtest_AH_BTN.Enabled = false;
                            this.Mtest_Send_BTN.Enabled = false;
                            this.CmdTest_Val.ReadOnly = true;
                        }
                        UInt16 tmp = 0;
                        for (i = 0; i < ModbusPrm.module[curr_index].Data_length; i += 2)
                        {
                            tmp = (UInt16)((CmdTestModule[curr_index].data[i] << 8) & 0xff00 | (CmdTestModule[curr_index].data[i + 1]) & 0xff);
                            // The word value goes in column index 8, the column after the eight
                            // hidden bit columns.
                            this.CmdTest_DGV.Rows[i / 2].Cells[
                                8].Value = tmp.ToString("X4");
                            this.CmdTest_DGV.Rows[i / 2].HeaderCell.Value = "Word " + (i / 2 + 1).ToString();
                        }
                        break;
#endregion
                }
            }
        }
        /// <summary>
        /// Toggles one bit of a writable digital command when one of bit columns 0 to 7 is
        /// double-clicked. Only Master WC_type or Slave DO_type modules qualify. A "1" cell
        /// subtracts 2^(7 - column) from the byte and a "0" cell adds it, so column 2 changes the
        /// byte by 32 (0x20). "N/A" cells match neither test and change nothing. The grid is then
        /// redrawn in place (mode 0).
        /// </summary>
        private void CmdTest_DGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (get_ADIO_type() == (int)ADIO_Type.digital)
            {
                if(e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex <= 7)
                {
                    if ((ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master &&
                     ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.WC_type) ||
                     (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave &&
                     ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DO_type))
                     {
                        if (this.CmdTest_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "1")
                        {
                            CmdTestModule[this.CmdList_DGV.CurrentRow.Index].data[e.RowIndex] -=
                                (byte)Math.Pow(2, 8 - e.ColumnIndex - 1);
                        }
                        else if (this.CmdTest_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "0")
                        {
                            CmdTestModule[this.CmdList_DGV.CurrentRow.Index].data[e.RowIndex] +=
                                (byte)Math.Pow(2, 8 - e.ColumnIndex - 1);
                        }
                        Set_CmdTest_DGV(0);
                    }
                }
            }
        }
        private void CmdTest_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            // An emptied cell disables sending and leaves the buffer unchanged.
            if (Dgv.CurrentCell.Value == null)
            {
                this.Mtest_Send_BTN.Enabled = false;
                MessageBox.Show("Can not Empty !!");
                return;
            }
            else
                this.Mtest_Send_BTN.Enabled = true;

            if (get_ADIO_type() == (int)ADIO_Type.digital)
            {
                if ((ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master &&
                    ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.WC_type) || 
                    (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave &&
                    ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DO_type))
                {
                    // The typed text is read as hex, so "1F" gives 31. Convert.ToByte throws on
                    // text that is not valid hex for a byte.
                    byte data = Convert.ToByte(Dgv.CurrentCell.Value.ToString(), 16);
                    // In the last byte row, the value is masked to the bits that are real points,
                    // using the mask 2^(points - (Data_length - 1) * 8) - 1. With 10 points and
                    // Data_length 2 the mask is 2^2 - 1 = 3, so typing "FF" stores 0x03. With 16
                    // points the mask is 255 and nothing is cleared.
                    if (e.RowIndex == this.CmdTest_DGV.Rows.Count - 1) //Must be "AND" of existing number
                    {
                        byte IO_Num = (byte)(Math.Pow(2, ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].NO_of_point - 
                                            (ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].Data_length - 1) * 8) - 1);
                        data &= IO_Num;
                    }
                    // The byte is stored in the buffer and the cell is rewritten as two-digit hex.
                    // Then mode 0 redraws the bit columns from the new value.
                    CmdTestModule[this.CmdList_DGV.CurrentRow.Index].data[e.RowIndex] = data;
                    Dgv.CurrentCell.Value = data.ToString("X2");

                    Set_CmdTest_DGV(0);
                }
            }
            else if (get_ADIO_type() == (int)ADIO_Type.analog)
            {
                if ((ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master &&
                    ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.WR_type) ||
                    (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave &&
                    ModbusPrm.module[this.CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AO_type))
                {
                    // A hex word is split high byte first into the two buffer bytes of its row:
                    // "1A2" gives 0x01A2, stored as 0x01 at index row * 2 and 0xA2 at row * 2 + 1,
                    // and shown as "01A2".
                    UInt16 data = Convert.ToUInt16(Dgv.CurrentCell.Value.ToString(), 16);
                    CmdTestModule[this.CmdList_DGV.CurrentRow.Index].data[e.RowIndex * 2] =
                        (byte)((data & 0xff00) >> 8);
                    CmdTestModule[this.CmdList_DGV.CurrentRow.Index].data[e.RowIndex * 2 + 1] = (byte)(data & 0xff);
                    Dgv.CurrentCell.Value = data.ToString("X4");
                }
            }
        }
        /// <summary>
        /// Hooks the key filter onto the grid's text editing control only while the CmdTest_Val
        /// column is being edited. The editing control is reused from cell to cell, so the handler
        /// is removed first, which prevents duplicate subscriptions and keeps the filter off the
        /// other columns. Nothing is hooked when get_ADIO_type returns a value other than digital
        /// or analog.
        /// </summary>
        private void CmdTest_DGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (get_ADIO_type() == (int)ADIO_Type.digital || get_ADIO_type() == (int)ADIO_Type.analog)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    DataGridView Dgv = (DataGridView)sender;
                    DataGridViewTextBoxEditingControl TB = (DataGridViewTextBoxEditingControl)e.Control;
                    TB.KeyPress -= new KeyPressEventHandler(CmdTest_Val_TextBox_KeyPress);
                    if (Dgv.CurrentCell.OwningColumn.Name == "CmdTest_Val")
                    {
                        TB.KeyPress += new KeyPressEventHandler(CmdTest_Val_TextBox_KeyPress);
                    }
                }
            }
        }
    }
}
