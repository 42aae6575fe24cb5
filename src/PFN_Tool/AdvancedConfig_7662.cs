/*
 * Handlers for the Modbus request-command part of the configuration form. Text boxes and combo
 * boxes are checked against limits that depend on the master/slave type and the function-code
 * index, and the word-order checkbox is enabled only for even word counts. The grid rows mirror
 * the ModbusPrm.module array by index. After each add, modify or delete, Adjust_Pfn_Address lays
 * out input and output offsets, and only then does Set_ReqCmd_DGV redraw the grid. Any running
 * test is stopped before the command list changes.
 */
using System;
using System.Collections.Generic; 
using System.Drawing;
using System.Windows.Forms;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : Form
    {
        /// <summary>
        /// Runs on every edit, but only in Master mode. Empty text is accepted so the user can
        /// clear the box and type again.
        /// </summary>
        private void ReqcmdAddr_TB_TextChanged(object sender, EventArgs e)
        {
            // 65535 is the largest value a UInt16 holds, which matches the later Convert.ToUInt16
            // of this box when a command is added or modified.
            int minvalue = 0, maxvalue = 65535;
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                if (ReqcmdAddr_TB.Text != "")
                {
                    // Non-numeric text and values outside 0..65535 both fall back to "0". Setting
                    // Text raises this handler again, but "0" passes, so it does not loop. For
                    // example, "70000" becomes "0" and shows "Range: 0~65535".
                    if (!Int32.TryParse(ReqcmdAddr_TB.Text, out int addr) || addr < minvalue || addr > maxvalue)
                    {
                        ReqcmdAddr_TB.Text = minvalue.ToString();
                        MessageBox.Show("Range: " + minvalue.ToString() + "~" + maxvalue.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Shows a hint for the selected function-code index: how the start address relates to the
        /// usual Modbus register numbering.
        /// </summary>
        private void ReqcmdAddr_TB_Enter(object sender, EventArgs e)
        {
            string tip = "";
            // An index outside 0..7, or no selection (-1), leaves the tip empty.
            switch (ReqcmdFC_CB.SelectedIndex)
            {
                case 0:
                case 4:
                case 6:
                    tip = "Start Addr. = 0xxxx - 1";
                    break;

                case 2:
                case 5:
                case 7:
                    tip = "Start Addr. = 4xxxx - 40001";
                    break;

                case 1:
                    tip = "Start Addr. = 1xxxx - 10001";
                    break;

                case 3:
                    tip = "Start Addr. = 3xxxx - 30001";
                    break;
            }
            TextBox tb = (TextBox)sender;
            // The tooltip stays for 5000 ms, which is five seconds.
            int show_time = 5000;
            toolTip1.Show(tip, tb, show_time);
        }

        /// <summary>
        /// Lets through only digits and control keys such as backspace. KeyPress does not see
        /// pasted text, so ReqcmdCount_TB_TextChanged still checks the range and parses the value.
        /// </summary>
        private void ReqcmdCount_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))      //这是允许输入退格键  
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Finds the allowed count range for the current type and function-code index, enforces it,
        /// and decides whether word order may be chosen. Word order needs a word-type code
        /// (Checkwordorder) and an even count.
        /// </summary>
        private void ReqcmdCount_TB_TextChanged(object sender, EventArgs e)
        {
            // 8128 stays the upper limit for any index that none of the branches below matches.
            int minvalue = 1, maxvalue = 8128;
            bool Checkwordorder = false;
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                // Indices 0, 1 and 6 are counted in bits (up to 1024). Indices 2, 3 and 7 are
                // counted in words (up to 64), and only these allow word swapping.
                if (ReqcmdFC_CB.SelectedIndex == 0 ||
                    ReqcmdFC_CB.SelectedIndex == 1 ||
                    ReqcmdFC_CB.SelectedIndex == 6)
                {
                    maxvalue = 1024;

                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||
                        ReqcmdFC_CB.SelectedIndex == 3 ||
                        ReqcmdFC_CB.SelectedIndex == 7)
                {

                    maxvalue = 64;
                    Checkwordorder = true;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 4)
                {

                    maxvalue = 1;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 5)
                {

                    maxvalue = 1;
                }


                // The checkbox is cleared on every text change. So a checkbox value loaded from a
                // module must be set after the count text, as ReqCmd_DGV_CurrentCellChanged does.
                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "")
                {
                    // An out-of-range or unparsable count resets to minvalue. For example, in
                    // Master with index 2, "65" becomes "1" and "Range: 1~64" is shown. Since 1 is
                    // odd, the checkbox stays disabled.
                    if (!Int32.TryParse(ReqcmdCount_TB.Text, out int count) || count < minvalue || count > maxvalue)
                    {
                        ReqcmdCount_TB.Text = minvalue.ToString();
                        MessageBox.Show("Range: " + minvalue.ToString() + "~" + maxvalue.ToString());
                    }
                    // The line above guarantees numeric text here, so Convert.ToInt32 cannot fail.
                    // For example, "10" with index 2 enables the checkbox.
                    if (Convert.ToInt32(ReqcmdCount_TB.Text) % 2 == 0)
                    {
                        if (Checkwordorder == true)
                        {
                            ReqcmdWOrder_CkB.Enabled = true;
                        }
                    }
                }
            }
            else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 ||
                    ReqcmdFC_CB.SelectedIndex == 1)
                {
                    maxvalue = 4032;

                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||
                        ReqcmdFC_CB.SelectedIndex == 3)
                {

                    maxvalue = 252;
                    Checkwordorder = true;
                }


                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "")
                {
                    if (!Int32.TryParse(ReqcmdCount_TB.Text, out int count) || count < minvalue || count > maxvalue)
                    {
                        ReqcmdCount_TB.Text = minvalue.ToString();
                        MessageBox.Show("Range: " + minvalue.ToString() + "~" + maxvalue.ToString());
                    }
                    if (Convert.ToInt32(ReqcmdCount_TB.Text) % 2 == 0)
                    {
                        if (Checkwordorder == true)
                        {
                            ReqcmdWOrder_CkB.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the count hint label and the count box's MaxLength for the new function code,
        /// then rechecks whether word order may be chosen. MaxLength matches the digit count of the
        /// upper limit, for example 4 digits for 1024 and 2 for 64.
        /// </summary>
        private void ReqcmdFC_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Checkwordorder = false;
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 ||
                    ReqcmdFC_CB.SelectedIndex == 1 ||
                    ReqcmdFC_CB.SelectedIndex == 6)
                {
                    ReqcmdCount_LB.Text = "(1~1024 Bits)";
                    ReqcmdCount_TB.MaxLength = 4;

                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||
                        ReqcmdFC_CB.SelectedIndex == 3 ||
                        ReqcmdFC_CB.SelectedIndex == 7)
                {

                    ReqcmdCount_LB.Text = "(1~64 Words)";
                    ReqcmdCount_TB.MaxLength = 2;
                    Checkwordorder = true;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 4)
                {
                    // Indices 4 and 5 force the count to "1". Changing Text raises
                    // ReqcmdCount_TB_TextChanged, which applies its own maximum of 1.
                    ReqcmdCount_TB.Text = "1";
                    ReqcmdCount_LB.Text = "(1~8 Bits)";
                    ReqcmdCount_TB.MaxLength = 1;

                }
                else if (ReqcmdFC_CB.SelectedIndex == 5)
                {
                    ReqcmdCount_TB.Text = "1";
                    ReqcmdCount_LB.Text = "(1 Words)";
                    ReqcmdCount_TB.MaxLength = 1;
                }

                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                // The && short-circuit skips Convert.ToInt32 when the box is empty. Word order is
                // offered only when the current count is even and the code is word-based.
                if (ReqcmdCount_TB.Text != "" && Convert.ToInt32(ReqcmdCount_TB.Text) % 2 == 0)
                {
                    if (Checkwordorder == true)
                    {
                        ReqcmdWOrder_CkB.Enabled = true;
                    }
                }
            }
            else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 ||
                     ReqcmdFC_CB.SelectedIndex == 1)
                {
                    ReqcmdCount_LB.Text = "(1~4032 Bits)";
                    ReqcmdCount_TB.MaxLength = 4;

                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||
                        ReqcmdFC_CB.SelectedIndex == 3)
                {

                    ReqcmdCount_LB.Text = "(1~252 Words)";
                    // 3 digits allow "252". Values from 253 up to 999 pass MaxLength and are then
                    // reset by the TextChanged range check.
                    ReqcmdCount_TB.MaxLength = 3;
                    Checkwordorder = true;
                }

                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "" && Convert.ToInt32(ReqcmdCount_TB.Text) % 2 == 0)
                {
                    if (Checkwordorder == true)
                    {
                        ReqcmdWOrder_CkB.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Grid cell tooltips, which invite a double click for safe values, appear only when stop
        /// mode index 1 is selected. This is the same condition under which
        /// ReqCmd_DGV_CellDoubleClick opens the safe-value dialog.
        /// </summary>
        private void MPrmStopmode_CB_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (MPrmStopmode_CB.SelectedIndex == 1)
            {
                ReqCmd_DGV.ShowCellToolTips = true;
            }
            else
            {
                ReqCmd_DGV.ShowCellToolTips = false;
            }
        }

        /// <summary>
        /// Maps the type selection to the view mode. 0 is passed for Master and 1 for Slave. Any
        /// other index leaves the view unchanged.
        /// </summary>
        private void MPrmType_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                SwitchModbusView(0);

            }
            else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                SwitchModbusView(1);
            }
        }

        /// <summary>
        /// Change DGV setting
        /// </summary>
        /// <param name="mode">0:TCP Mode;1:Slave modue </param>
        private void SwitchModbusView(int mode)
        {

            // Changing mode discards all commands. The grid, the I/O totals and total_module_cnt
            // are all reset, so the module array and the grid stay in step at zero entries.
            ReqCmd_DGV.Rows.Clear();

            switch (mode)
            {
                case 0:
                    // In Master mode the command list is polled, so polling, timeout, stop mode
                    // and output mode apply. The form's own slave ID does not.
                    MPrmStopmode_CB.Enabled = true;
                    MPrmSlaveID_TB.Enabled = false;
                    MPrmPolling_TB.Enabled = true;
                    MPrmTimeout_TB.Enabled = true;
                    MPrmOutputmode_CB.Enabled = true;

                    PFN_TOTAL_INPUT = 0;
                    PFN_TOTAL_OUTPUT = 0;
                    ModbusPrm.user_paras.total_module_cnt = 0;

                    ReqCmd_DGV.Rows.Clear();
                    ReqcmdFC_CB.Items.Clear();
                    // Refilling the combo and setting SelectedIndex to 0 raises
                    // ReqcmdFC_CB_SelectedIndexChanged. That updates the count label and MaxLength
                    // for the first code in the new list.
                    ReqcmdFC_CB.Items.AddRange(Funcodelist);
                    ReqcmdFC_CB.SelectedIndex = 0;

                    label33.Visible = true;
                    label36.Visible = true;
                    label35.Text = "Function Code :";
                    label37.Text = "Count (dec) :";
                    // These coordinates put the count row back below the ID and address rows after
                    // the Slave layout has moved it up.
                    label37.Location = new System.Drawing.Point(6, 96);
                    ReqcmdCount_TB.Location = new System.Drawing.Point(132, 93);
                    ReqcmdCount_LB.Location = new System.Drawing.Point(197, 96);

                    ReqcmdID_TB.Visible = true;
                    ReqcmdAddr_TB.Visible = true;
                    label29.Visible = true;
                    label30.Visible = true;
                    ReqCmd_DGV.Columns[2].HeaderText = "Start Addr.";

                    break;
                case 1:
                    // Stop mode is forced to index 0. Its handler then turns grid tooltips off,
                    // which matches the safe-value dialog being unavailable in Slave mode.
                    MPrmStopmode_CB.Enabled = false;
                    MPrmStopmode_CB.SelectedIndex = 0;
                    MPrmSlaveID_TB.Enabled = true;
                    MPrmPolling_TB.Enabled = false;
                    MPrmTimeout_TB.Enabled = false;
                    MPrmOutputmode_CB.Enabled = false;

                    PFN_TOTAL_INPUT = 0;
                    PFN_TOTAL_OUTPUT = 0;
                    ModbusPrm.user_paras.total_module_cnt = 0;

                    ReqCmd_DGV.Rows.Clear();
                    ReqcmdFC_CB.Items.Clear();
                    ReqcmdFC_CB.Items.AddRange(Slavetypelist);
                    ReqcmdFC_CB.SelectedIndex = 0;

                    label33.Visible = false;
                    label36.Visible = false;
                    label35.Text = "Slave Type :";
                    label37.Text = "Count (dec) :";

                    ReqcmdID_TB.Visible = false;
                    ReqcmdAddr_TB.Visible = false;
                    label29.Visible = false;
                    label30.Visible = false;
                    // The positions are read from the controls hidden just above, so the count row
                    // moves into the place of the ID row.
                    label37.Location = label33.Location;
                    ReqcmdCount_TB.Location = ReqcmdID_TB.Location;
                    ReqcmdCount_LB.Location = label29.Location;
                    // Column 2 holds start addresses in Master mode and the text from
                    // get_mapping_table in Slave mode.
                    ReqCmd_DGV.Columns[2].HeaderText = "Mapping Table";
                    break;
            }



        }
        /// <summary>
        /// Change form UI depend index of PFN037M
        /// </summary>
        /// <param name="mode">0:Disable;1:Enable</param> 
        private void MPrmUI(int mode)
        {
            // Mode 0 disables every parameter control. Mode 1 enables the common ones and enables
            // the rest according to the current type.
            if (mode == 0)
            {
                MPrmFormat_CB.Enabled = false;
                MPrmType_CB.Enabled = false;
                MPrmBaud_CB.Enabled = false;
                MPrmLineCTL_CB.Enabled = false;
                MPrmBtOrder_CB.Enabled = false;
                MPrmStopmode_CB.Enabled = false;
                MPrmOutputmode_CB.Enabled = false;
                MPrmSlaveID_TB.Enabled = false;
                MPrmPolling_TB.Enabled = false;
                MPrmTimeout_TB.Enabled = false;
            }
            else if (mode == 1)
            {
                MPrmFormat_CB.Enabled = true;
                MPrmType_CB.Enabled = true;
                MPrmBaud_CB.Enabled = true;
                MPrmLineCTL_CB.Enabled = true;
                MPrmBtOrder_CB.Enabled = true;
                MPrmStopmode_CB.Enabled = MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master;
                MPrmOutputmode_CB.Enabled = MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master;

                if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    MPrmPolling_TB.Enabled = true;
                    MPrmTimeout_TB.Enabled = true;
                    MPrmSlaveID_TB.Enabled = false;
                }
                else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {
                    MPrmPolling_TB.Enabled = false;
                    MPrmTimeout_TB.Enabled = false;
                    MPrmSlaveID_TB.Enabled = true;
                }
            }

        }



        /// <summary>
        /// Change form UI depend index of PFN037M
        /// </summary>
        /// <param name="mode">0:Disable;1:Enable</param>
        private void ReqCmdUI(int mode)
        {

            // Has an effect only in Master mode. In Slave mode the command editors keep whatever
            // enabled state they have.
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                if (mode == 0)
                {
                    ReqcmdFC_CB.Enabled = false;
                    ReqcmdID_TB.Enabled = false;
                    ReqcmdAddr_TB.Enabled = false;
                    ReqcmdCount_TB.Enabled = false;
                }
                else if (mode == 1)
                {
                    ReqcmdFC_CB.Enabled = true;
                    ReqcmdID_TB.Enabled = true;
                    ReqcmdAddr_TB.Enabled = true;
                    ReqcmdCount_TB.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Copies the selected row's stored module into the editors so it can be modified. The
        /// empty catch absorbs exceptions from the handler body, for example when CurrentRow is
        /// null because the grid has no rows.
        /// </summary>
        private void ReqCmd_DGV_CurrentCellChanged(object sender, EventArgs e)
        {
            int index = 0;
            try
            {
                index = ReqCmd_DGV.CurrentRow.Index;
                if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    if (ModbusPrm.user_paras.total_module_cnt > 0)
                    {
                        // Setting the function code first lets its handler apply limits and
                        // MaxLength before the count is written. The count's TextChanged clears
                        // the word-order checkbox, so Checked is restored last.
                        ReqcmdFC_CB.SelectedIndex = ModbusPrm.module[index].FC_idx;
                        ReqcmdID_TB.Text = ModbusPrm.module[index].Device_ID.ToString();
                        ReqcmdAddr_TB.Text = ModbusPrm.module[index].Start_addr.ToString();
                        ReqcmdCount_TB.Text = ModbusPrm.module[index].NO_of_point.ToString();
                        ReqcmdWOrder_CkB.Checked = ModbusPrm.module[index].Change_word_order == 1 ? true : false;
                    }
                }
                else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {

                    if (ModbusPrm.user_paras.total_module_cnt > 0)
                    {
                        // In Slave mode there is no per-row device ID or start address to load, so
                        // only the type, count and word order are copied.
                        ReqcmdFC_CB.SelectedIndex = ModbusPrm.module[index].FC_idx;
                        ReqcmdCount_TB.Text = ModbusPrm.module[index].NO_of_point.ToString();
                        ReqcmdWOrder_CkB.Checked = ModbusPrm.module[index].Change_word_order == 1 ? true : false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the safe-value dialog for the double-clicked row, only in Master mode with stop
        /// mode index 1. Header clicks give a negative row or column index and are ignored.
        /// </summary>
        private void ReqCmd_DGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master && MPrmStopmode_CB.SelectedIndex == 1)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {

                    this.Cursor = Cursors.AppStarting;
                    ModuleParameter_7662 SafeVal_Inf;
                    SafeVal_Inf = new ModuleParameter_7662();
                    // The dialog works on a copy sized to Data_length. Safe values go back into
                    // the module only when the dialog returns OK, so Cancel leaves the module
                    // unchanged.
                    SafeVal_Inf.Data_length = ModbusPrm.module[e.RowIndex].Data_length;
                    SafeVal_Inf.Device_ID = ModbusPrm.module[e.RowIndex].Device_ID;
                    SafeVal_Inf.FC_type = ModbusPrm.module[e.RowIndex].FC_type;
                    SafeVal_Inf.NO_of_point = ModbusPrm.module[e.RowIndex].NO_of_point;
                    SafeVal_Inf.safeval = new byte[SafeVal_Inf.Data_length];
                    Array.Copy(ModbusPrm.module[e.RowIndex].safeval, 0, SafeVal_Inf.safeval, 0, SafeVal_Inf.Data_length);

                    SafeValConfig TempForm = new SafeValConfig(SafeVal_Inf, e.RowIndex);

                    if (TempForm.ShowDialog() == DialogResult.OK)
                    {
                        Array.Copy(SafeVal_Inf.safeval, 0, ModbusPrm.module[e.RowIndex].safeval, 0, SafeVal_Inf.Data_length);
                        TempForm.Close();
                    }
                    TempForm.Dispose();

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Adds a command from the editor fields. In Slave mode it instead overwrites an existing
        /// row that has the same type. The editors are disabled while the add runs and enabled
        /// again at the end.
        /// </summary>
        private void ReqcmdAdd_BTN_Click(object sender, EventArgs e)
        {

            int index = 0;

            //Stop Test First
            if (StartModbusTest == true)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            ReqCmdUI(0);
            // check_IO_length(0) and check_Command_amount decide whether the new command fits.
            // check_Command_amount refuses once the row count has reached Max_Module.
            if (check_IO_length(0) == true)
            {
                if (check_Command_amount() == false)
                {
                    ReqCmdUI(1);
                    return;
                }
                if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    // The new grid row index is also the module array slot. Rows.Add returns the
                    // next index because rows and modules are kept in the same order.
                    index = ReqCmd_DGV.Rows.Add();
                    ModbusPrm.module[index].Device_ID = Convert.ToByte(ReqcmdID_TB.Text);
                    ModbusPrm.module[index].FC_type = get_fc_code();
                    ModbusPrm.module[index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
                    ModbusPrm.module[index].Start_addr = Convert.ToUInt16(ReqcmdAddr_TB.Text);
                    ModbusPrm.module[index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
                    ModbusPrm.module[index].Data_length = get_IO_length();
                    // Multiple_Write is 1 only for function-code indices 6 and 7 with a single
                    // point. Every other add stores 0.
                    if ((ReqcmdFC_CB.SelectedIndex == 6 || ReqcmdFC_CB.SelectedIndex == 7) && ModbusPrm.module[index].NO_of_point == 1)
                        ModbusPrm.module[index].Multiple_Write = (byte)1;
                    else
                        ModbusPrm.module[index].Multiple_Write = (byte)0;
                    ModbusPrm.module[index].Change_word_order = ReqcmdWOrder_CkB.Checked ? (byte)1 : (byte)0;

                    // Adjust_Pfn_Address sets total_module_cnt from the grid and assigns offsets.
                    // Set_ReqCmd_DGV then redraws every row from the module array, and selecting
                    // the new row loads it back into the editors.
                    Adjust_Pfn_Address(0);
                    Set_ReqCmd_DGV(0);
                    ReqCmd_DGV.CurrentCell = ReqCmd_DGV[0, index];
                }
                else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {
                    // This returns when more than 4 rows exist, so at most 5 slave rows are added
                    // this way.
                    if (ReqCmd_DGV.Rows.Count > 4)
                    {
                        return;
                    }

                    // If a row with the same type index exists, index points to it and that row is
                    // overwritten. Otherwise a new row is appended.
                    if (Check_Duplicate_Module(ref index) == false)
                    {
                        index = ReqCmd_DGV.Rows.Add();
                    }

                    // Slave entries take their ID from the form's slave ID box and always store
                    // start address 0.
                    ModbusPrm.module[index].Device_ID = Convert.ToByte(MPrmSlaveID_TB.Text);
                    ModbusPrm.module[index].FC_type = get_fc_code();
                    ModbusPrm.module[index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
                    ModbusPrm.module[index].Start_addr = 0;
                    ModbusPrm.module[index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
                    ModbusPrm.module[index].Data_length = get_IO_length();
                    ModbusPrm.module[index].Multiple_Write = 0;
                    ModbusPrm.module[index].Change_word_order = ReqcmdWOrder_CkB.Checked ? (byte)1 : (byte)0;

                    Adjust_Pfn_Address(0);
                    Set_ReqCmd_DGV(0);
                    ReqCmd_DGV.CurrentCell = ReqCmd_DGV[0, index];
                }
            }
            ReqCmdUI(1);

        }

        /// <summary>
        /// Removes the selected command. The module array is shifted before the grid row is
        /// removed, because Move_StruceModulePrm uses the current row count as its loop bound.
        /// </summary>
        private void ReqcmdDel_BTN_Click(object sender, EventArgs e)
        {

            // Stop Test Frist
            if (StartModbusTest == true)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            if (ReqCmd_DGV.Rows.Count > 0)
            {
                int del_index = 0;
                ReqCmdUI(0);

                del_index = ReqCmd_DGV.CurrentRow.Index;
                Move_StruceModulePrm(del_index);
                ReqCmd_DGV.Rows.Remove(ReqCmd_DGV.CurrentRow);

                // Offsets and total_module_cnt are recomputed from the shorter grid, so later
                // modules move down to close the gap.
                Adjust_Pfn_Address(0);
                Set_ReqCmd_DGV(0);
                ReqCmdUI(1);
            }
        }

        /// <summary>
        /// Rewrites the module behind the current row from the editors. check_IO_length(1) checks
        /// that the edited command still fits before anything is stored.
        /// </summary>
        private void ReqcmdModify_BTN_Click(object sender, EventArgs e)
        {
            //Stop Test First
            if (StartModbusTest == true)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            if (ReqCmd_DGV.Rows.Count > 0)
            {
                int modify_index = 0;
                ReqCmdUI(0);
                if (check_IO_length(1) == false)
                {
                    ReqCmdUI(1);
                    return;
                }

                if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    modify_index = ReqCmd_DGV.CurrentRow.Index;
                    ModbusPrm.module[modify_index].Device_ID = Convert.ToByte(ReqcmdID_TB.Text);
                    ModbusPrm.module[modify_index].FC_type = get_fc_code();
                    ModbusPrm.module[modify_index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
                    ModbusPrm.module[modify_index].Start_addr = Convert.ToUInt16(ReqcmdAddr_TB.Text);
                    ModbusPrm.module[modify_index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
                    ModbusPrm.module[modify_index].Data_length = get_IO_length();
                    if ((ReqcmdFC_CB.SelectedIndex == 6 || ReqcmdFC_CB.SelectedIndex == 7) && ModbusPrm.module[modify_index].NO_of_point == 1)
                        ModbusPrm.module[modify_index].Multiple_Write = (byte)1;
                    else
                        ModbusPrm.module[modify_index].Multiple_Write = (byte)0;
                    ModbusPrm.module[modify_index].Change_word_order = ReqcmdWOrder_CkB.Checked ? (byte)1 : (byte)0;


                    Adjust_Pfn_Address(0);
                    Set_ReqCmd_DGV(0);
                }
                else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {
                    modify_index = ReqCmd_DGV.CurrentRow.Index;
                    ModbusPrm.module[modify_index].Device_ID = Convert.ToByte(MPrmSlaveID_TB.Text);
                    ModbusPrm.module[modify_index].FC_type = get_fc_code();
                    ModbusPrm.module[modify_index].FC_idx = (byte)ReqcmdFC_CB.SelectedIndex;
                    ModbusPrm.module[modify_index].Start_addr = 0;
                    ModbusPrm.module[modify_index].NO_of_point = Convert.ToUInt16(ReqcmdCount_TB.Text);
                    ModbusPrm.module[modify_index].Data_length = get_IO_length();
                    ModbusPrm.module[modify_index].Multiple_Write = 0;
                    ModbusPrm.module[modify_index].Change_word_order = ReqcmdWOrder_CkB.Checked ? (byte)1 : (byte)0;

                    Adjust_Pfn_Address(0);
                    Set_ReqCmd_DGV(0);
                }
                ReqCmdUI(1);
            }

        }

        /// <summary>
        /// Mode 0 takes the module count from the grid rows and refreshes the existing rows. Mode 1
        /// first adds rows for total_module_cnt stored modules, so a loaded configuration can be
        /// drawn into an empty grid.
        /// </summary>
        private void Set_ReqCmd_DGV(int mode)
        {
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                if (mode == 0)
                {
                    ModbusPrm.user_paras.total_module_cnt = (UInt16)ReqCmd_DGV.Rows.Count;
                }
                else if (mode == 1)
                {
                    ReqCmd_DGV.Rows.Add(ModbusPrm.user_paras.total_module_cnt);
                }

                for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                {
                    int j = 0;
                    // Rows with an odd index (1, 3, 5 …) get a WhiteSmoke background and the
                    // others use the default, which gives alternating shading.
                    if ((i + 1) % 2 == 0)
                        ReqCmd_DGV.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    else
                        ReqCmd_DGV.Rows[i].DefaultCellStyle.BackColor = Color.Empty;

                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    // Column order is ID, function info, start address, count, word order, then
                    // the text from get_pfnaddr_info with 1 and with 0. The j++ post-increment
                    // moves to the next column after each value.
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].Device_ID.ToString();
                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_fc_info(i);
                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].Start_addr.ToString();
                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].NO_of_point.ToString();
                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].Change_word_order == 1 ? "Yes" : "No";
                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 1);
                    ReqCmd_DGV.Rows[i].Cells[j].ToolTipText = "Double Click to open \"Set Safe Value window\"! ";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 0);

                    ReqCmd_DGV.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            }
            else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                if (mode == 0)
                {
                    ModbusPrm.user_paras.total_module_cnt = (UInt16)ReqCmd_DGV.Rows.Count;
                }
                // In mode 1 this branch adds one row per module inside the loop, before writing
                // row i. Master mode adds them all at once before its loop.
                for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                {
                    int j = 0;
                    if (mode == 1)
                    {
                        ReqCmd_DGV.Rows.Add();
                    }

                    // Every slave row shows the form's current slave ID text rather than the value
                    // stored in the module.
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = MPrmSlaveID_TB.Text;
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_fc_info(i);
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_mapping_table(i);
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].NO_of_point.ToString();
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = ModbusPrm.module[i].Change_word_order == 1 ? "Yes" : "No";
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 1);
                    ReqCmd_DGV.Rows[i].Cells[j++].Value = get_pfnaddr_info(i, 0);

                    ReqCmd_DGV.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            }

            ReqCmd_DGV.Refresh();
        }

        /// <summary>
        /// Removes slot index by copying each later module one slot down, field by field, including
        /// Max_Length bytes of safe values. For example, with 4 rows and index 1, slots 2 and 3
        /// move to 1 and 2. Slot 3 keeps its old contents, but it is past the count once the row is
        /// removed.
        /// </summary>
        private void Move_StruceModulePrm(int index)
        {
            for (int i = index; i < ReqCmd_DGV.Rows.Count - 1; i++)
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
                Array.Copy(ModbusPrm.module[i + 1].safeval, ModbusPrm.module[i].safeval, Max_Length);
            }
        }
        /// <summary>
        /// Lays out the data areas in row order. Each module gets a base equal to the running total
        /// for its area, and the total then grows by its Data_length. Master write codes (FC_type
        /// up to WR_type) go to the output area, and read codes (RD_type and above) go to the input
        /// area. For example, writes of length 4 and 2 get output bases 0 and 4, and a following
        /// read of length 8 gets input base 0.
        /// </summary>
        private void Adjust_Pfn_Address(int mode)
        {
            // The totals are rebuilt from zero on every call, so the offsets always follow the
            // current row order.
            PFN_TOTAL_OUTPUT = 0;
            PFN_TOTAL_INPUT = 0;

            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
                if (mode == 0)
                {
                    ModbusPrm.user_paras.total_module_cnt = (UInt16)ReqCmd_DGV.Rows.Count;
                }
                for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                {
                    if (ModbusPrm.module[i].FC_type <= (int)UartPrm.FC_Select.WR_type)
                    {
                        ModbusPrm.module[i].Pfn_base_inaddr = 0;
                        ModbusPrm.module[i].Pfn_base_outaddr = PFN_TOTAL_OUTPUT;
                        PFN_TOTAL_OUTPUT += ModbusPrm.module[i].Data_length;

                    }
                    else if (ModbusPrm.module[i].FC_type >= (int)UartPrm.FC_Select.RD_type)
                    {
                        ModbusPrm.module[i].Pfn_base_outaddr = 0;
                        ModbusPrm.module[i].Pfn_base_inaddr = PFN_TOTAL_INPUT;
                        PFN_TOTAL_INPUT += ModbusPrm.module[i].Data_length;
                    }

                }

            }
            else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
                if (mode == 0)
                {
                    ModbusPrm.user_paras.total_module_cnt = (UInt16)ReqCmd_DGV.Rows.Count;
                }

                for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                {
                    // In Slave mode the area is chosen by type index. DI and AI types add to the
                    // output total, and DO and AO types add to the input total.
                    if (ModbusPrm.module[i].FC_idx == (int)UartPrm.FC_idx_Select.DI_type || ModbusPrm.module[i].FC_idx == (int)UartPrm.FC_idx_Select.AI_type)
                    {
                        ModbusPrm.module[i].Pfn_base_inaddr = 0;
                        ModbusPrm.module[i].Pfn_base_outaddr = PFN_TOTAL_OUTPUT;
                        PFN_TOTAL_OUTPUT += ModbusPrm.module[i].Data_length;

                    }
                    else if (ModbusPrm.module[i].FC_idx == (int)UartPrm.FC_idx_Select.DO_type || ModbusPrm.module[i].FC_idx == (int)UartPrm.FC_idx_Select.AO_type)
                    {
                        ModbusPrm.module[i].Pfn_base_outaddr = 0;
                        ModbusPrm.module[i].Pfn_base_inaddr = PFN_TOTAL_INPUT;
                        PFN_TOTAL_INPUT += ModbusPrm.module[i].Data_length;
                    }
                }

            }
        }

        /// <summary>
        /// Looks for the first row whose stored type index equals the selected one. If found, it
        /// writes that row number to index and returns true. Otherwise index is left unchanged and
        /// false is returned.
        /// </summary>
        private bool Check_Duplicate_Module(ref int index)
        {
            bool temp = false;
            for (int i = 0; i < ReqCmd_DGV.Rows.Count; i++)
            {
                if (ModbusPrm.module[i].FC_idx == ReqcmdFC_CB.SelectedIndex)
                {
                    index = i;
                    temp = true;
                    break;
                }
            }
            return temp;
        }

        private bool check_Command_amount()
        {
            bool result = true;

            // For example, with Max_Module 10 and 10 rows present, 11 > 10 refuses the add and
            // shows the error message.
            if (ReqCmd_DGV.Rows.Count + 1 > Max_Module)
            {
                result = false;
                MessageBox.Show("Maximum allowed amount of commands already reached", "Command Error!!", MessageBoxButtons.OK);
            }

            return result;
        }

    
    }


}
