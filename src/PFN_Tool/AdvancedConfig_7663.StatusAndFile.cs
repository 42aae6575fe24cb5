/*
 * Reads the device's event log into Log_dataGridView and the Logfile text, refreshes the rotary
 * switch, connection and module status, runs three timer ticks, and moves Modbus settings between
 * the form, the shared ModbusPrm structure, INI files and the device. Log entries come from
 * cmd_send_recv, one reply per index, and each reply is decoded at fixed byte offsets. The timers
 * share flags with the rest of the form: StartModbusTest and ModbusTestErrCnt drive the test tick,
 * plc_status gates module queries, and IsDeviceRestart pauses connection polling. Each file or
 * device handler first clears StartModbusTest and calls Mtest_StopTest if a test is running.
 * Loading ends with Get_Settings, and saving starts with Set_Settings.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace PFN_Tool
{
    public partial class AdvancedConfig_7663 : Form
    {
        /// <summary>
        /// Asks the device for the log window with command 0xB001, whose reply holds a start index
        /// in byte 0 and an end index in byte 1. It then requests each entry with 0xB002, passing
        /// the index as the second argument. Indexes end+2 up to start-1 are read first, then 0 up
        /// to end-1. With start 10 and end 3 the order is 5, 6, 7, 8, 9, 0, 1, 2. If end+2 is not
        /// below start, the first loop does nothing.
        /// </summary>
        private void get_log_info()
        {
            // len receives the reply length from cmd_send_recv, and below it decides whether a
            // reply is an error record.
            int i, d, count, sindex, e, len = 0;
            byte[] recv_buf = new byte[1024];
            String str;
            byte start, end;
            byte temp;
            UInt64 val64;
            UInt32 val32;
            String s;
            byte[] val8 = new byte[1024];
            // Indexed by the code byte of a 15-byte reply. Entries 1 to 8, 10 and 11 follow the
            // Modbus exception code numbering. Codes of 14 or more are shown as hex instead.
            String[] error_msg = { "", "Illegal Function", "Illegal Data Address", "Illegal Data Value", "Slave Device Failure", "Acknowledge", "Slave Device Busy", "Negative Acknowledge", "Memory Parity Error", "Modbus Not Defined Error", "Gateway Path Unavailable", "Device Failed to Respond", "Response Message Timeout", "Connection Error" };

            // Only the rows are cleared, not Logfile, so repeated calls keep adding text to
            // Logfile.
            Log_dataGridView.Rows.Clear();

            // If the count request fails, the user sees only the error box and the now empty grid.
            if (!cmd_send_recv(0xB001, 0, null, 0, ref recv_buf, ref len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Error replies are recognised as text: the whole buffer is decoded with the system
            // default encoding and searched without regard to case.
            str = System.Text.Encoding.Default.GetString(recv_buf);
            if (str.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Have an unsupported command (Get log count) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (str.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Command failed (Get log count) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            start = recv_buf[0];
            end = recv_buf[1];


            d = end + 2;
            for (; d < start; d++)
            {
                // The row is added before the request. When a request fails and the loop
                // continues, that row stays in the grid with no values, yet it still counts toward
                // the row numbers of later entries.
                i = Log_dataGridView.Rows.Add();
                if ((i + 1) % 2 == 0) Log_dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.LightCyan;
                // The entry index is sent as the 16-bit argument. d never exceeds 254, because
                // both loop bounds come from single bytes.
                if (!cmd_send_recv(0xB002, (ushort)d, null, 0, ref recv_buf, ref len))
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !! index = " + d.ToString(), "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                str = System.Text.Encoding.Default.GetString(recv_buf);
                if (str.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get log information) !! index = " + d.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                if (str.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get log information) !! index = " + d.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }


                // The grid header and the Logfile line both use the 1-based row position, not the
                // device index d. Logfile columns are padded to fixed widths of 5, 20, 10 and 10
                // characters.
                Log_dataGridView.Rows[i].HeaderCell.Value = (i + 1).ToString();
                Logfile = Logfile + (i + 1).ToString().PadRight(5);

                sindex = 0;

                // Bytes 0-3 and 4-7 are two big-endian 32-bit values. Their sum is cast to 32 bits
                // before display, so it wraps: 0x00000001 plus 0xFFFFFFFF shows 0.
                count = recv_buf[sindex++] << 24 | recv_buf[sindex++] << 16 | recv_buf[sindex++] << 8 | recv_buf[sindex++];
                val32 = (UInt32)recv_buf[sindex++] << 24;
                val32 |= (UInt32)recv_buf[sindex++] << 16;
                val32 |= (UInt32)recv_buf[sindex++] << 8;
                val32 |= recv_buf[sindex++];
                val64 = (UInt32)(count + val32);
                Log_dataGridView.Rows[i].Cells[0].Value = val64.ToString();
                Logfile = Logfile + val64.ToString().PadRight(20);
                // Byte 8 carries the Modbus function code in its low five bits and the direction
                // in bit 7. Codes 1 to 6, 15 and 16 map to names, with 15 and 16 shown the same as
                // 5 and 6. Any other code leaves cell 1 unset, which Convert.ToString turns into
                // an empty padded column in Logfile.
                temp = (byte)(recv_buf[sindex] & 0x1f);
                if (temp == 1) Log_dataGridView.Rows[i].Cells[1].Value = "RDO";
                else if (temp == 2) Log_dataGridView.Rows[i].Cells[1].Value = "RDI";
                else if (temp == 3) Log_dataGridView.Rows[i].Cells[1].Value = "RAO";
                else if (temp == 4) Log_dataGridView.Rows[i].Cells[1].Value = "RAI";
                else if (temp == 5) Log_dataGridView.Rows[i].Cells[1].Value = "WDO";
                else if (temp == 6) Log_dataGridView.Rows[i].Cells[1].Value = "WAO";
                else if (temp == 15) Log_dataGridView.Rows[i].Cells[1].Value = "WDO";
                else if (temp == 16) Log_dataGridView.Rows[i].Cells[1].Value = "WAO";
                Logfile = Logfile + Convert.ToString(Log_dataGridView.Rows[i].Cells[1].Value).PadRight(10);

                // sindex moves past byte 8 only here, after both fields have been taken from it. A
                // clear bit 7 marks Tx and a set one marks Rx.
                if ((recv_buf[sindex++] & 0x80) == 0) Log_dataGridView.Rows[i].Cells[2].Value = "Tx";
                else Log_dataGridView.Rows[i].Cells[2].Value = "Rx";
                Logfile = Logfile + Log_dataGridView.Rows[i].Cells[2].Value.ToString().PadRight(10);

                // Bytes 9-12 give the payload length as a big-endian value; the payload itself
                // starts at byte 13.
                val32 = (UInt32)recv_buf[sindex++] << 24;
                val32 |= (UInt32)recv_buf[sindex++] << 16;
                val32 |= (UInt32)recv_buf[sindex++] << 8;
                val32 |= recv_buf[sindex++];

                // A reply of exactly 15 bytes is treated as an error record: byte 13 is looked up
                // in error_msg, so 2 shows "Illegal Data Address" and 0x20 shows "20".
                if (len == 15) s = (recv_buf[sindex] < error_msg.Length) ? error_msg[recv_buf[sindex]] : recv_buf[sindex].ToString("X2");
                else
                {
                    // Otherwise the length is clamped to what remains in recv_buf and to the
                    // 1024-byte val8. With a 1024-byte recv_buf, a length of 5000 becomes 1011
                    // (1024 minus 13). The bytes are then listed as space-separated hex, for
                    // example "01 0A FF", and a length of zero gives an empty string.
                    if (val32 > (UInt32)Math.Max(recv_buf.Length - sindex, 0)) val32 = (UInt32)Math.Max(recv_buf.Length - sindex, 0);
                    if (val32 > (UInt32)val8.Length) val32 = (UInt32)val8.Length;
                    Array.Copy(recv_buf, sindex, val8, 0, (int)val32);
                    s = "";
                    if (val32 > 0)
                    {
                        // The last byte is added outside the loop, so no trailing space is
                        // written. The val32 > 0 check is needed because at 0 the unsigned val32 -
                        // 1 would wrap to its maximum.
                        for (e = 0; e < val32 - 1; e++)
                        {
                            s = s + val8[e].ToString("X2") + " ";
                        }
                        s = s + val8[val32 - 1].ToString("X2");
                    }
                }
                Log_dataGridView.Rows[i].Cells[3].Value = s;
                Logfile = Logfile + s + "\r\n";

            }

            // Second pass over indexes 0 to end-1, decoded exactly as in the first loop. Row
            // numbers continue from the first pass instead of restarting.
            d = 0;
            for (; d < end; d++)
            {
                i = Log_dataGridView.Rows.Add();
                if ((i + 1) % 2 == 0) Log_dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.LightCyan;

                if (!cmd_send_recv(0xB002, (ushort)d, null, 0, ref recv_buf, ref len))
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !! index = " + d.ToString(), "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                str = System.Text.Encoding.Default.GetString(recv_buf);
                if (str.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get log information) !! index = " + d.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                if (str.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get log information) !! index = " + d.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                Log_dataGridView.Rows[i].HeaderCell.Value = (i + 1).ToString();
                Logfile = Logfile + (i + 1).ToString().PadRight(5);

                sindex = 0;

                count = recv_buf[sindex++] << 24 | recv_buf[sindex++] << 16 | recv_buf[sindex++] << 8 | recv_buf[sindex++];
                val32 = (UInt32)recv_buf[sindex++] << 24;
                val32 |= (UInt32)recv_buf[sindex++] << 16;
                val32 |= (UInt32)recv_buf[sindex++] << 8;
                val32 |= recv_buf[sindex++];
                val64 = (UInt32)(count + val32);
                Log_dataGridView.Rows[i].Cells[0].Value = val64.ToString();
                Logfile = Logfile + val64.ToString().PadRight(20);
                temp = (byte)(recv_buf[sindex] & 0x1f);
                if (temp == 1) Log_dataGridView.Rows[i].Cells[1].Value = "RDO";
                else if (temp == 2) Log_dataGridView.Rows[i].Cells[1].Value = "RDI";
                else if (temp == 3) Log_dataGridView.Rows[i].Cells[1].Value = "RAO";
                else if (temp == 4) Log_dataGridView.Rows[i].Cells[1].Value = "RAI";
                else if (temp == 5) Log_dataGridView.Rows[i].Cells[1].Value = "WDO";
                else if (temp == 6) Log_dataGridView.Rows[i].Cells[1].Value = "WAO";
                else if (temp == 15) Log_dataGridView.Rows[i].Cells[1].Value = "WDO";
                else if (temp == 16) Log_dataGridView.Rows[i].Cells[1].Value = "WAO";
                Logfile = Logfile + Convert.ToString(Log_dataGridView.Rows[i].Cells[1].Value).PadRight(10);

                if ((recv_buf[sindex++] & 0x80) == 0) Log_dataGridView.Rows[i].Cells[2].Value = "Tx";
                else Log_dataGridView.Rows[i].Cells[2].Value = "Rx";
                Logfile = Logfile + Log_dataGridView.Rows[i].Cells[2].Value.ToString().PadRight(10);

                val32 = (UInt32)recv_buf[sindex++] << 24;
                val32 |= (UInt32)recv_buf[sindex++] << 16;
                val32 |= (UInt32)recv_buf[sindex++] << 8;
                val32 |= recv_buf[sindex++];


                if (len == 15) s = (recv_buf[sindex] < error_msg.Length) ? error_msg[recv_buf[sindex]] : recv_buf[sindex].ToString("X2");
                else
                {
                    if (val32 > (UInt32)Math.Max(recv_buf.Length - sindex, 0)) val32 = (UInt32)Math.Max(recv_buf.Length - sindex, 0);
                    if (val32 > (UInt32)val8.Length) val32 = (UInt32)val8.Length;
                    Array.Copy(recv_buf, sindex, val8, 0, (int)val32);
                    s = "";
                    if (val32 > 0)
                    {
                        for (e = 0; e < val32 - 1; e++)
                        {
                            s = s + val8[e].ToString("X2") + " ";
                        }
                        s = s + val8[val32 - 1].ToString("X2");
                    }
                }
                Log_dataGridView.Rows[i].Cells[3].Value = s;
                Logfile = Logfile + s + "\r\n";
            }
        }

        /// <summary>
        /// The button is disabled for the duration of the refresh. The module selection is queried
        /// only when Get_PLC_Connection_Status has left plc_status true. ShowListview then shows
        /// whatever rsw_value, plc_status and module_select currently hold.
        /// </summary>
        private void updateInfo_BTN_Click(object sender, EventArgs e)
        {
            updateInfo_BTN.Enabled = false;
            Get_Rotary_Switch_Value();
            Get_PLC_Connection_Status();
            if (plc_status) Get_ModuleSelect();
            ShowListview();

            updateInfo_BTN.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the list from scratch. It adds a rotary switch row, where 0xFF shows "Error!!",
        /// and a PROFINET state row. Only when online does it add a module selection row, with
        /// values 0 to 5 mapped to sizes and anything else shown as "Error Module!!".
        /// </summary>
        private void ShowListview()
        {

            ListViewItem Item = new ListViewItem();
            Info_listView.Items.Clear();

            Item = Info_listView.Items.Add("Rotary Switch");
            if (rsw_value != 0xff) Item.SubItems.Add(rsw_value.ToString());
            else Item.SubItems.Add("Error!!"); // Subitem1
            Item = Info_listView.Items.Add("PROFINET Connection");
            if (plc_status) Item.SubItems.Add("ONLINE"); // Subitem1
            else Item.SubItems.Add("OFFLINE"); // Subitem1

            if (plc_status)
            {
                String str = "";
                switch (module_select)
                {
                    case 0: str = "RSW:0 Input:32Byte Output:32Byte"; break;
                    case 1: str = "RSW:1 Input:64Byte Output:64Byte"; break;
                    case 2: str = "RSW:2 Input:128Byte Output:128Byte"; break;
                    case 3: str = "RSW:3 Input:256Byte Output:256Byte"; break;
                    case 4: str = "RSW:4 Input:384Byte Output:384Byte"; break;
                    case 5: str = "RSW:5 Input:512Byte Output:512Byte"; break;
                    default: str = "Error Module!!"; break;
                }
                Item = Info_listView.Items.Add("Module Selected");
                Item.SubItems.Add(str); // Subitem1
            }

        }

        /// <summary>
        /// Refreshes the input and output totals, keeps the save buttons in step with the command
        /// list, and enforces the polling, timeout and reconnect ranges. Each total adds the PFN
        /// value to the Sys length; for example, 100 input plus 8 shows 108.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ReqcmdTotalIN_TB.Text = (PFN_TOTAL_INPUT + Sys_In_Len).ToString();
            ReqcmdTotalOUT_TB.Text = (PFN_TOTAL_OUTPUT + Sys_Out_Len).ToString();
            Set_suggest_module();

            if (MPrmType_CB.SelectedIndex == 0) //Modbus/TCP
            {
                // Saving to file or to the device is enabled only while at least one request
                // command row exists.
                if (ReqCmd_DGV.Rows.Count > 0)
                {
                    Sfile_BTN.Enabled = true;
                    Sdev_BTN.Enabled = true;
                }
                else
                {
                    Sfile_BTN.Enabled = false;
                    Sdev_BTN.Enabled = false;
                }

                // A field is checked only once it has lost focus and is not empty, so partial
                // typing is left alone. A non-number or a value below the low bound is replaced by
                // the low bound first, which makes the int.Parse on the next check safe to call.
                // With bounds 10 and 1000, "abc" becomes 10 and "5000" becomes 1000.
                if (!MPrmPolling_TB.Focused && MPrmPolling_TB.Text != "")
                {
                    if (!int.TryParse(MPrmPolling_TB.Text, out int polling) || polling < MPrmPolling_lowbound)
                    {
                        // The text is corrected before the modal box opens. A tick that runs while
                        // the box is shown therefore finds a valid value and raises no second box.
                        MPrmPolling_TB.Text = MPrmPolling_lowbound.ToString();
                        MessageBox.Show("Range: " + MPrmPolling_lowbound.ToString() + "~" + MPrmPolling_upbound.ToString(), "Polling Interval", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (int.Parse(MPrmPolling_TB.Text) > MPrmPolling_upbound)
                    {
                        MPrmPolling_TB.Text = MPrmPolling_upbound.ToString();
                        MessageBox.Show("Range: " + MPrmPolling_lowbound.ToString() + "~" + MPrmPolling_upbound.ToString(), "Polling Interval", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!MPrmTimeout_TB.Focused && MPrmTimeout_TB.Text != "")
                {
                    if (!int.TryParse(MPrmTimeout_TB.Text, out int timeout) || timeout < MPrmTimeout_lowbound)
                    {
                        MPrmTimeout_TB.Text = MPrmTimeout_lowbound.ToString();
                        MessageBox.Show("Range: " + MPrmTimeout_lowbound.ToString() + "~" + MPrmTimeout_upbound.ToString(), "Query Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (int.Parse(MPrmTimeout_TB.Text) > MPrmTimeout_upbound)
                    {
                        MPrmTimeout_TB.Text = MPrmTimeout_upbound.ToString();
                        MessageBox.Show("Range: " + MPrmTimeout_lowbound.ToString() + "~" + MPrmTimeout_upbound.ToString(), "Query Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (!MPrmReconn_TB.Focused && MPrmReconn_TB.Text != "")
                {
                    if (!int.TryParse(MPrmReconn_TB.Text, out int reconn) || reconn < MPrmReconn_lowbound)
                    {
                        MPrmReconn_TB.Text = MPrmReconn_lowbound.ToString();
                        MessageBox.Show("Range: " + MPrmReconn_lowbound.ToString() + "~" + MPrmReconn_upbound.ToString(), "Query Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (int.Parse(MPrmReconn_TB.Text) > MPrmReconn_upbound)
                    {
                        MPrmReconn_TB.Text = MPrmReconn_upbound.ToString();
                        MessageBox.Show("Range: " + MPrmReconn_lowbound.ToString() + "~" + MPrmReconn_upbound.ToString(), "Query Timeout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Empty fields pull focus back on every tick. Each Focus call overrides the one
                // before, so when several fields are empty the last one checked, ReqcmdCount_TB,
                // ends up focused.
                if (MPrmReconn_TB.Text == "")
                {
                    MPrmReconn_TB.Focus();
                }
                if (MPrmPolling_TB.Text == "")
                {
                    MPrmPolling_TB.Focus();
                }
                if (MPrmTimeout_TB.Text == "")
                {
                    MPrmTimeout_TB.Focus();
                }
                if (ReqcmdID_TB.Text == "")
                {
                    ReqcmdID_TB.Focus();
                }
                if (ReqcmdAddr_TB.Text == "")
                {
                    ReqcmdAddr_TB.Focus();
                }
                if (ReqcmdCount_TB.Text == "")
                {
                    ReqcmdCount_TB.Focus();
                }

            }
            else if (MPrmType_CB.SelectedIndex == 1)  //Only Serial /I(TCP)
            {
                // In the serial mode only the slave ID and count fields are watched; no range
                // checks run in this branch.
                if (ReqCmd_DGV.Rows.Count > 0)
                {
                    Sfile_BTN.Enabled = true;
                    Sdev_BTN.Enabled = true;
                }
                else
                {
                    Sfile_BTN.Enabled = false;
                    Sdev_BTN.Enabled = false;
                }
                if (MPrmSlaveID_TB.Text == "")
                {
                    MPrmSlaveID_TB.Focus();
                }
                if (ReqcmdCount_TB.Text == "")
                {
                    ReqcmdCount_TB.Focus();
                }
            }

        }


        /// <summary>
        /// While StartModbusTest is set, the test is stopped through Mtest_StopTest as soon as
        /// plc_status is true. Once ModbusTestErrCnt exceeds 3, the counter is reset to 0 and the
        /// flag cleared without calling Mtest_StopTest. Otherwise reply data is collected for the
        /// command selected in CmdList_DGV, which must have a current row. For Modbus TCP this
        /// happens when its FC_type is 3 or more; for serial, only when FC_type is 7 or 8.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (StartModbusTest)
            {
                if (plc_status)
                {
                    StartModbusTest = false;
                    Mtest_StopTest();
                }
                else if (ModbusTestErrCnt > 3)
                {
                    ModbusTestErrCnt = 0;
                    StartModbusTest = false;
                }
                else
                {
                    if (ModbusPrm.user_paras.Modbus_type == 0)      //Modbus TCP
                    {
                        if (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type >= 3)
                        {
                            Mtest_Recv_Cmd_Data();
                        }
                    }
                    else if (ModbusPrm.user_paras.Modbus_type == 1)      //Only Serial
                    {
                        if (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 7 ||
                            ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == 8)
                        {
                            Mtest_Recv_Cmd_Data();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polls the connection status unless a device restart is under way, with
        /// Poll_Get_PLC_Connection true only for the duration of the call. On failure the timer is
        /// switched off before the message box opens, so ticks during the modal box do not repeat
        /// the error. Polling then stays off.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (!IsDeviceRestart)
            {
                Poll_Get_PLC_Connection = true;
                if (!Get_PLC_Connection_Status())
                {
                    timer3.Enabled = false;
                    MessageBox.Show("Connection with Device Error !!\r\nPlease close this form and wait a moment and try again", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Poll_Get_PLC_Connection = false;
            }
        }

        /// <summary>
        /// Loads settings from an INI file into ModbusPrm. Get_Settings runs only if every read and
        /// conversion succeeded.
        /// </summary>
        private void Lfile_BTN_Click(object sender, EventArgs e)
        {
            if (StartModbusTest == true)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            // The dialog opens in the process's current directory each time.
            openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Any conversion failure, such as a non-numeric value or a count larger than
                    // the ip or module arrays, lands in the catch below. Values read before the
                    // failure stay in ModbusPrm, and Get_Settings is skipped.
                    Ini.IniFile Setting_ini = new Ini.IniFile(openFileDialog1.FileName);

                    ModbusPrm.user_paras.Modbus_type = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "type"));
                    ModbusPrm.user_paras.Byte_Order = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "byteorder"));

                    ModbusPrm.user_paras.Stop_mode = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "stopmode"));
                    ModbusPrm.user_paras.Output_mode = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "outputmode"));
                    ModbusPrm.user_paras.Modbus_Device_ID = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "slaveid"));
                    ModbusPrm.user_paras.Polling_interval_time = Convert.ToUInt16(Setting_ini.IniReadValue("CommonPrm", "pollingtime"));
                    ModbusPrm.user_paras.Timeout_value = Convert.ToUInt16(Setting_ini.IniReadValue("CommonPrm", "querytimeout"));
                    ModbusPrm.user_paras.total_module_cnt = Convert.ToUInt16(Setting_ini.IniReadValue("CommonPrm", "totalcommandcnt"));
                    ModbusPrm.user_paras.TCP_Connect_Num = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "tcpconnectnum"));

                    // One server entry per TCP connection: four address bytes, a reconnect time,
                    // and an optional port. When the port key is empty, the port keeps its current
                    // value.
                    for (int i = 0; i < ModbusPrm.user_paras.TCP_Connect_Num; i++)
                    {
                        for (int j = 0; j < 4; j++)
                            ModbusPrm.ip[i].addr[j] = Convert.ToByte(Setting_ini.IniReadValue("CommonPrm", "server_" + i.ToString() + "_addr" + j.ToString()));
                        ModbusPrm.ip[i].reconntime = Convert.ToUInt16(Setting_ini.IniReadValue("CommonPrm", "server_" + i.ToString() + "_reconntime"));
                        if (Setting_ini.IniReadValue("CommonPrm", "server_" + i.ToString() + "_port") != "")
                            ModbusPrm.ip[i].port = Convert.ToUInt16(Setting_ini.IniReadValue("CommonPrm", "server_" + i.ToString() + "_port"));
                    }

                    // TCP command keys use the cmd_ prefix and carry their own device ID, start
                    // address, multiple-write flag and TCP index.
                    if (ModbusPrm.user_paras.Modbus_type == 0)      //Modbus TCP
                    {
                        for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                        {
                            ModbusPrm.module[i].Device_ID = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_id"));
                            ModbusPrm.module[i].FC_idx = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_fcidx"));
                            ModbusPrm.module[i].FC_type = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_fctype"));
                            ModbusPrm.module[i].Start_addr = Convert.ToUInt16(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_saddr"));
                            ModbusPrm.module[i].NO_of_point = Convert.ToUInt16(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_count"));
                            ModbusPrm.module[i].Data_length = Convert.ToUInt16(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_Dlen"));
                            ModbusPrm.module[i].Multiple_Write = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_multiwt"));
                            ModbusPrm.module[i].Change_word_order = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_wordorder"));
                            ModbusPrm.module[i].TCP_Idx = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_tcpidx"));

                            // Safe values are zeroed over Max_Length first, so with Stop_mode
                            // other than 1 a command is left with zeroed safe values. With
                            // Stop_mode 1, Data_length entries are read as base-16 text, matching
                            // the X2 format the save handler writes.
                            Array.Clear(ModbusPrm.module[i].safeval, 0, Max_Length);
                            if (ModbusPrm.user_paras.Stop_mode == 1)
                            {
                                for (int j = 0; j < ModbusPrm.module[i].Data_length; j++)
                                {
                                    ModbusPrm.module[i].safeval[j] = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_sf" + j.ToString()), 16);
                                }
                            }
                        }
                    }
                    else if (ModbusPrm.user_paras.Modbus_type == 1)      //Only Serial
                    {
                        // Serial commands use the s_ prefix. Every command gets the common slave
                        // ID, start address 0 and multiple write 0, which is why the save handler
                        // writes none of those keys for this mode.
                        for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                        {
                            ModbusPrm.module[i].Device_ID = ModbusPrm.user_paras.Modbus_Device_ID;
                            ModbusPrm.module[i].FC_idx = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_fcidx"));
                            ModbusPrm.module[i].FC_type = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_fctype"));
                            ModbusPrm.module[i].Start_addr = 0;
                            ModbusPrm.module[i].NO_of_point = Convert.ToUInt16(Setting_ini.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_count"));
                            ModbusPrm.module[i].Data_length = Convert.ToUInt16(Setting_ini.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_Dlen"));
                            ModbusPrm.module[i].Multiple_Write = 0;
                            ModbusPrm.module[i].Change_word_order = Convert.ToByte(Setting_ini.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_wordorder"));

                        }
                    }

                    Get_Settings();
                }
                catch (Exception)
                {
                    MessageBox.Show("File Corruption!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }        

        /// <summary>
        /// Saves the current settings to an INI file in the same key layout the load handler reads.
        /// </summary>
        private void Sfile_BTN_Click(object sender, EventArgs e)
        {
            // Slave ID and connection count must parse as bytes, and polling and timeout as 16-bit
            // values, before anything else happens. A failed check therefore also leaves a running
            // test and the UI sections as they are.
            if (!Byte.TryParse(MPrmSlaveID_TB.Text, out _) || !UInt16.TryParse(MPrmPolling_TB.Text, out _) || !UInt16.TryParse(MPrmTimeout_TB.Text, out _) || !Byte.TryParse(MPrmConnnum_TB.Text, out _))
            {
                return;     // a setting left empty or not a number: nothing is saved
            }

            if (StartModbusTest == true)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            // Both UI sections are set to 0 around the dialog and set back to 1 at the end,
            // whether the dialog is confirmed or cancelled.
            MPrmUI(0);
            ReqCmdUI(0);

            saveFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();


            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Set_Settings runs before the file is opened. Every value written below comes
                // from ModbusPrm, not directly from the controls.
                Set_Settings();

                Ini.IniFile Setting_ini = new Ini.IniFile(saveFileDialog1.FileName);

                Setting_ini.IniWriteValue("CommonPrm", "type", ModbusPrm.user_paras.Modbus_type.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "byteorder", ModbusPrm.user_paras.Byte_Order.ToString());

                Setting_ini.IniWriteValue("CommonPrm", "stopmode", ModbusPrm.user_paras.Stop_mode.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "outputmode", ModbusPrm.user_paras.Output_mode.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "slaveid", ModbusPrm.user_paras.Modbus_Device_ID.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "pollingtime", ModbusPrm.user_paras.Polling_interval_time.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "querytimeout", ModbusPrm.user_paras.Timeout_value.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "totalcommandcnt", ModbusPrm.user_paras.total_module_cnt.ToString());
                Setting_ini.IniWriteValue("CommonPrm", "tcpconnectnum", ModbusPrm.user_paras.TCP_Connect_Num.ToString());

                for (int i = 0; i < ModbusPrm.user_paras.TCP_Connect_Num; i++)
                {
                    for (int j = 0; j < 4; j++)
                        Setting_ini.IniWriteValue("CommonPrm", "server_" + i.ToString() + "_addr" + j.ToString(), ModbusPrm.ip[i].addr[j].ToString());
                    Setting_ini.IniWriteValue("CommonPrm", "server_" + i.ToString() + "_reconntime", ModbusPrm.ip[i].reconntime.ToString());
                    Setting_ini.IniWriteValue("CommonPrm", "server_" + i.ToString() + "_port", ModbusPrm.ip[i].port.ToString());
                }

                // The command layout is chosen from MPrmType_CB: index 0 writes cmd_ keys and
                // index 1 writes s_ keys.
                if (MPrmType_CB.SelectedIndex == 0)     //Modbus TCP
                {
                    for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                    {
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_id", ModbusPrm.module[i].Device_ID.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_fcidx", ModbusPrm.module[i].FC_idx.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_fctype", ModbusPrm.module[i].FC_type.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_saddr", ModbusPrm.module[i].Start_addr.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_count", ModbusPrm.module[i].NO_of_point.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_Dlen", ModbusPrm.module[i].Data_length.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_multiwt", ModbusPrm.module[i].Multiple_Write.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_wordorder", ModbusPrm.module[i].Change_word_order.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_tcpidx", ModbusPrm.module[i].TCP_Idx.ToString());

                        // Safe values are written as two-digit hex, one key per byte up to
                        // Data_length, and only in Stop_mode 1. That is also the only mode in
                        // which the load handler reads them back.
                        if (ModbusPrm.user_paras.Stop_mode == 1)
                        {
                            for (int j = 0; j < ModbusPrm.module[i].Data_length; j++)
                            {
                                Setting_ini.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_sf" + j.ToString(), ModbusPrm.module[i].safeval[j].ToString("X2"));
                            }
                        }
                    }
                }
                else if (MPrmType_CB.SelectedIndex == 1)     //Only Serial /I(TCP)
                {
                    for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                    {
                        Setting_ini.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_fcidx", ModbusPrm.module[i].FC_idx.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_fctype", ModbusPrm.module[i].FC_type.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_count", ModbusPrm.module[i].NO_of_point.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_Dlen", ModbusPrm.module[i].Data_length.ToString());
                        Setting_ini.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_wordorder", ModbusPrm.module[i].Change_word_order.ToString());
                    }
                }
            }
            MPrmUI(1);
            ReqCmdUI(1);
        }
        /// <summary>
        /// Reads the settings from the device rather than from a file. The tab control is disabled
        /// during the transfer and re-enabled on each return path. Load_Dev_Settings reports
        /// success with 1. For Modbus TCP with the first tab selected, Load_SafeValue is then
        /// called for indexes 0 to 3, and the first failure ends the handler without Get_Settings.
        /// The confirmation box is suppressed when tab 3 is selected.
        /// </summary>
        private void Ldev_BTN_Click(object sender, EventArgs e)
        {
            if (StartModbusTest == true)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            tabControl1.Enabled = false;

            if (Load_Dev_Settings() == 1)
            {
                if (ModbusPrm.user_paras.Modbus_type == 0 && tabControl1.SelectedIndex == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (!Load_SafeValue(i))
                        {
                            tabControl1.Enabled = true;
                            return;
                        }
                    }
                }

                Get_Settings();
                if (tabControl1.SelectedIndex != 3)
                    MessageBox.Show("Download Settings OK!!");
            }
            tabControl1.Enabled = true;
        }

    }//public partial class AdvancedConfig_7663 : Form
}//namespace PFN_Tool
