/*
 * Builds configuration frames from the shared ModbusPrm state, sends them through cmd_send_recv,
 * and reads back a diagnostic history for display. Send_Dev_Settings packs the serial-line
 * settings, the Modbus settings and a 9-byte record per module into a frame sent as command
 * 0xC001. Send_SafeValue packs the safe values of the modules that match its mode into a frame
 * sent as command 0xC00A. Both frames start with a 2-byte big-endian total length and end with an
 * XOR checksum, and both judge success by searching the reply text. Update_HisDiag_BTN_Click
 * requests byte pairs with 0xAFFC and turns each pair into a list view row.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : Form
    {
        bool Send_Dev_Settings(int mode)
        {
            bool ret = true;
            byte[] RetCmdData = new byte[100];
            int RetLen = 0;

            // Frame size is 2 length bytes, 8 header bytes, 9 bytes per module and 1 checksum
            // byte; for 3 modules that is 2 + 8 + 27 + 1 = 38.
            ushort Dev_Settings_len =
            (ushort)(ModbusPrm.user_paras.total_module_cnt * 9 + 8 + 1 + 2);

            byte[] Dev_Setting_Data = new byte[Dev_Settings_len];
            int idx = 0;

            // Called before any header field below is read from ModbusPrm.
            Set_Settings();

            // The total length, which counts these two bytes and the checksum, goes in big-endian
            // order.
            Dev_Setting_Data[0] = (byte)((Dev_Settings_len & 0xFF00) >> 8);
            Dev_Setting_Data[1] = (byte)(Dev_Settings_len & 0x00FF);
            idx = 2;
            Get_LineControl_Info();

            // Bits 0-3 hold baudidx, bits 4-5 parity, bit 6 databit and bit 7 stopbit, and the
            // masks drop any extra bits; for example baudidx 5, parity 2, databit 1 and stopbit 0
            // give 0x05 | 0x20 | 0x40 = 0x65.
            Dev_Setting_Data[idx] = (byte)((ModbusPrm.comport.baudidx & 0x0F) |
                                        ((ModbusPrm.comport.parity << 4) & 0x30) |
                                        ((ModbusPrm.comport.databit << 6) & 0x40) |
                                        ((ModbusPrm.comport.stopbit << 7) & 0x80));
            // Bit 0 holds Modbus_type, bit 1 Modbus_Format, bit 2 Stop_mode, bit 3 Byte_Order and
            // bits 4-5 Output_mode.
            Dev_Setting_Data[idx + 1] = (byte)((ModbusPrm.user_paras.Modbus_type & 0x01) |
                                            ((ModbusPrm.user_paras.Modbus_Format << 1) & 0x02) |
                                            ((ModbusPrm.user_paras.Stop_mode << 2) & 0x04) |
                                            ((ModbusPrm.user_paras.Byte_Order << 3) & 0x08) |
                                             ((ModbusPrm.user_paras.Output_mode << 4) & 0x30));
            // Only the low byte of the device ID is sent, while the polling interval and timeout
            // go as 16-bit big-endian values.
            Dev_Setting_Data[idx + 2] = (byte)(ModbusPrm.user_paras.Modbus_Device_ID & 0x00FF);
            Dev_Setting_Data[idx + 3] = (byte)((ModbusPrm.user_paras.Polling_interval_time & 0xFF00) >> 8);
            Dev_Setting_Data[idx + 4] = (byte)(ModbusPrm.user_paras.Polling_interval_time & 0x00FF);
            Dev_Setting_Data[idx + 5] = (byte)((ModbusPrm.user_paras.Timeout_value & 0xFF00) >> 8);
            Dev_Setting_Data[idx + 6] = (byte)(ModbusPrm.user_paras.Timeout_value & 0x00FF);

            // The count is cut to its low byte here, but the frame length and the loop use the
            // full count.
            Dev_Setting_Data[idx + 7] = (byte)(
            ModbusPrm.user_paras.total_module_cnt & 0x00FF);

            //------ Modules Settings ---------------------------------------		 
            for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
            {
                // Module records start at offset 10, after the length bytes and the 8 header
                // bytes, so module 1 starts at 19.
                idx = 8 + i * 9 + 2;
                Dev_Setting_Data[idx] = ModbusPrm.module[i].FC_type;
                Dev_Setting_Data[idx + 1] = ModbusPrm.module[i].Device_ID;
                Dev_Setting_Data[idx + 2] = (byte)((ModbusPrm.module[i].Start_addr & 0xFF00) >> 8);
                Dev_Setting_Data[idx + 3] = (byte)(ModbusPrm.module[i].Start_addr & 0x00FF);
                Dev_Setting_Data[idx + 4] = (byte)((ModbusPrm.module[i].NO_of_point & 0xFF00) >> 8);
                Dev_Setting_Data[idx + 5] = (byte)(ModbusPrm.module[i].NO_of_point & 0x00FF);

                // Bytes 6-7 carry the output or the input base address depending on the role. In
                // master mode FC_type is compared by order against WR_type and RD_type, and in
                // slave mode it must equal one of four types. When no branch matches, the bytes
                // stay zero from the array allocation.
                if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master)
                {
                    if (ModbusPrm.module[i].FC_type <= (int)UartPrm.FC_Select.WR_type)
                    {
                        Dev_Setting_Data[idx + 6] = (byte)((ModbusPrm.module[i].Pfn_base_outaddr & 0xFF00) >> 8);
                        Dev_Setting_Data[idx + 7] = (byte)(ModbusPrm.module[i].Pfn_base_outaddr & 0x00FF);

                    }

                    else if (ModbusPrm.module[i].FC_type >= (int)UartPrm.FC_Select.RD_type)
                    {
                        Dev_Setting_Data[idx + 6] = (byte)((ModbusPrm.module[i].Pfn_base_inaddr & 0xFF00) >> 8);
                        Dev_Setting_Data[idx + 7] = (byte)(ModbusPrm.module[i].Pfn_base_inaddr & 0x00FF);
                    }
                }
                else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave)
                {
                    if (ModbusPrm.module[i].FC_type == (int)UartPrm.FC_Select.DO_type || ModbusPrm.module[i].FC_type == (int)UartPrm.FC_Select.AO_type)
                    {
                        Dev_Setting_Data[idx + 6] = (byte)((ModbusPrm.module[i].Pfn_base_outaddr & 0xFF00) >> 8);
                        Dev_Setting_Data[idx + 7] = (byte)(ModbusPrm.module[i].Pfn_base_outaddr & 0x00FF);

                    }

                    else if (ModbusPrm.module[i].FC_type == (int)UartPrm.FC_Select.DI_type || ModbusPrm.module[i].FC_type == (int)UartPrm.FC_Select.AI_type)
                    {
                        Dev_Setting_Data[idx + 6] = (byte)((ModbusPrm.module[i].Pfn_base_inaddr & 0xFF00) >> 8);
                        Dev_Setting_Data[idx + 7] = (byte)(ModbusPrm.module[i].Pfn_base_inaddr & 0x00FF);
                    }
                }
                // Bit 0 holds Multiple_Write and bit 1 Change_word_order.
                Dev_Setting_Data[idx + 8] =
                (byte)((ModbusPrm.module[i].Multiple_Write & 0x01) |
                       ((ModbusPrm.module[i].Change_word_order << 1) & 0x02));
            }
            // The last byte starts at zero and takes the XOR of every byte before it, so XOR over
            // the whole frame gives zero.
            for (int i = 0; i < (Dev_Settings_len - 1); i++)
                Dev_Setting_Data[Dev_Settings_len - 1] ^= Dev_Setting_Data[i];

            // mode is passed as the command's second parameter. After a failed send the error is
            // shown, but the result is still settled by the reply check below.
            if (cmd_send_recv(0xC001, (ushort)mode, Dev_Setting_Data, Dev_Settings_len, ref RetCmdData, ref RetLen) == false)
            {
                ret = false;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // The result is true only if the reply is non-empty and contains "command ok" in any
            // letter case; an empty reply returns false.
            if (RetLen > 0)
            {
                if (System.Text.Encoding.Default.GetString(RetCmdData).IndexOf("command ok",
                    StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Safe values are gathered only when Stop_mode is 1; otherwise a 3-byte frame with just
        /// the length and the checksum is sent.
        /// </summary>
        bool Send_SafeValue(int mode)
        {
            int j, k;
            // Holds the safe values of the matching modules, joined in module order.
            byte[] value = new byte[1024];
            int total_len = 0;

            byte[] RetCmdData = new byte[100];
            int RetLen = 0;

            bool ret = true;

            if (ModbusPrm.user_paras.Stop_mode == 1)
            {
                for (j = 0; j < ModbusPrm.user_paras.total_module_cnt; j++)
                {

                    // mode picks which FC_type values are sent: 0 takes 1, 1 takes 3 or 5, 2 takes
                    // 2, and 3 takes 4 or 6. Any other mode gathers nothing. Each match appends
                    // Data_length bytes from safeval.
                    switch (mode)
                    {
                        case 0/*mode_no_alignment*/:
                            if (ModbusPrm.module[j].FC_type == 1/*coil*/)
                            {
                                for (k = 0; k < ModbusPrm.module[j].Data_length; k++)
                                {
                                    value[total_len + k] = ModbusPrm.module[j].safeval[k];
                                }
                                total_len += ModbusPrm.module[j].Data_length;
                            }
                            break;
                        case 1/*16bit_alignment*/:
                            if ((ModbusPrm.module[j].FC_type == 3) ||
                                (ModbusPrm.module[j].FC_type == 5))/*reg*/
                            {
                                for (k = 0; k < ModbusPrm.module[j].Data_length; k++)
                                {
                                    value[total_len + k] = ModbusPrm.module[j].safeval[k];
                                }
                                total_len += ModbusPrm.module[j].Data_length;
                            }
                            break;
                        case 2/*8bit_alignment*/:
                            if (ModbusPrm.module[j].FC_type == 2/*input*/)
                            {
                                for (k = 0; k < ModbusPrm.module[j].Data_length; k++)
                                {
                                    value[total_len + k] = ModbusPrm.module[j].safeval[k];
                                }
                                total_len += ModbusPrm.module[j].Data_length;
                            }
                            break;

                        case 3/*dword_alignment*/:
                            if ((ModbusPrm.module[j].FC_type == 4) ||
                                (ModbusPrm.module[j].FC_type == 6)
                                )/*reg*/
                            {
                                for (k = 0; k < ModbusPrm.module[j].Data_length; k++)
                                {
                                    value[total_len + k] = ModbusPrm.module[j].safeval[k];
                                }
                                total_len += ModbusPrm.module[j].Data_length;
                            }
                            break;
                    }
                }
            }
            // The frame adds 2 length bytes and 1 checksum byte to the data; two matching modules
            // with 4 bytes each give 8 + 3 = 11.
            ushort safe_len = (ushort)(total_len + 3);
            byte[] Safe_Setting_Data = new byte[safe_len];

            Safe_Setting_Data[0] = (byte)((safe_len & 0xFF00) >> 8);
            Safe_Setting_Data[1] = (byte)(safe_len & 0x00FF);
            // The data goes in after the two length bytes, leaving the last byte for the checksum.
            Array.Copy(value, 0, Safe_Setting_Data, 2, total_len);

            // Same XOR checksum as the device settings frame.
            for (j = 0; j < (safe_len - 1); j++)
                Safe_Setting_Data[safe_len - 1] ^= Safe_Setting_Data[j];

            if (cmd_send_recv(0xC00A, (ushort)mode, Safe_Setting_Data, safe_len, ref RetCmdData, ref RetLen) == false)
            {
                ret = false;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Decodes the whole 100-byte reply buffer with the system default encoding, not only
            // the RetLen bytes.
            String RetstrData = System.Text.Encoding.Default.GetString(RetCmdData);

            // Unlike Send_Dev_Settings, success is the default here: ret stays true unless the
            // send failed or the reply contains "unsupported command" or "command failed". The
            // first text is checked first and each shows its own warning.
            if (RetstrData.IndexOf("unsupported command",
                StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                ret = false;
                MessageBox.Show("Have an unsupported command (Upload Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (RetstrData.IndexOf("command failed",
                    StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    ret = false;
                    MessageBox.Show("Command failed_" + mode.ToString() + " (Upload Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ret;
        }
        /// <summary>
        /// Frees the form's components when called from Dispose and then passes the call on to the
        /// base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each pair in the reply is a module byte followed by an exception-code byte, shown as one
        /// row.
        /// </summary>
        private void Update_HisDiag_BTN_Click(object sender, EventArgs e)
        {
            int RetLen = 0;
            // Two bytes per module, one pair each.
            byte[] RetData = new byte[Max_Module * 2];
            // Indexed by the second byte of each pair; index 0 is empty and indexes 1-15 have
            // text.
            string[] Excp_Code 
                 = {          "", 
                            "Illegal Function" , 
                            "Illegal Data Address" ,
                            "Illegal Data Value" ,
                            "Slave Device Failure" ,
                            "Acknowledge" ,
                            "Slave Device Busy" ,
                            "Negative Acknowledge" ,
                            "Memory Parity Error" ,
                            "Modbus Not Defined Error",
                            "Gateway Path Unavailable",
                            "Device Failed to Respond",
                            "Response Message Timeout",
                            "CRC(LRC) Error",
                            "Exceed Max. Data Length 255 bytes" ,
                            "Loss PROFINET Output Data" ,

                        };

            // Disabled while the request runs and enabled again on both exit paths.
            Update_HisDiag_BTN.Enabled = false;

            if (cmd_send_recv(0xAFFC, 0x0000, null, 0, ref RetData, ref RetLen) == false)
            {
                Update_HisDiag_BTN.Enabled = true;

                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // A non-empty, even-length reply is read as pairs, so RetLen 6 gives a count of 3 and
            // three rows.
            if ((RetLen > 0) && ((RetLen % 2) == 0))
            {
                HisDiagCnt_TB.Text = (RetLen / 2).ToString();

                ListViewItem lvi;
                HisDiag_listView1.Items.Clear();

                for (int i = 0; i < RetLen; i = i + 2)
                {
                    string err_code = "0x" + RetData[i].ToString("X2") + "  0x" +
                        RetData[i + 1].ToString("X2");

                    lvi = HisDiag_listView1.Items.Add(err_code);

                    // A first byte up to Max_Module is shown as a module number; anything larger
                    // is shown as "Data Error".
                    string modobject = ((RetData[i] <= Max_Module) ? 
                        ("Module " + RetData[i].ToString() + " Error") : 
                                        "Data Error");

                    lvi.SubItems.Add(modobject);

                    // A second byte of 0x0B shows "Device Failed to Respond"; values of 16 or more
                    // show "Data Error".
                    lvi.SubItems.Add((RetData[i + 1] < Excp_Code.Length) ?
                        Excp_Code[RetData[i + 1]] :
                                        "Data Error");
                }

                MessageBox.Show("Update History Diagbistic Msg. OK !!", "History Diag.",
                 MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else if ((RetLen == 1) && (RetData[0] == 1))
            {
                // A single-byte reply of 1 is read as an empty history, so the count becomes 0 and
                // the list is cleared. Any other reply shape leaves the list as it was and shows
                // no message.
                HisDiagCnt_TB.Text = "0";
                HisDiag_listView1.Items.Clear();

                MessageBox.Show("Update History Diagbistic Msg. OK !!", "History Diag.",
                 MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            // Enabled again on the path that did not return early.
            Update_HisDiag_BTN.Enabled = true;
        }
    }
}
