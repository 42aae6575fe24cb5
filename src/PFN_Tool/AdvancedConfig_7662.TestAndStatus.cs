/*
 * Handles the test, diagnostics, log and status parts of this form. Test values for the selected
 * command row sit in CmdTestModule, which is indexed by CmdList_DGV.CurrentRow.Index just like
 * ModbusPrm.module. They are filled by the all-high and all-low buttons or read back from the
 * device, shown through Set_CmdTest_DGV, and sent as a length-prefixed, XOR-checksummed frame
 * through cmd_send_recv. timer2 repeatedly pulls input data for reading commands while
 * StartModbusTest is set, and counts failures in ModbusTestErrCnt, which the send and receive
 * paths share. The diagnostic and log buttons query the device and fill list views and a grid, and
 * the log text also builds up in Logfile for saving.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Drawing;


namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : Form
    {
        /// <summary>
        /// Filters keys typed into the test value box so that only hexadecimal text can be entered.
        /// Setting e.Handled to true drops the key, and false lets it through. Control keys such as
        /// Backspace must stay allowed, or the user could not delete characters.
        /// </summary>
        private void CmdTest_Val_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //允許按數字鍵
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            //允許按控制鍵
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            //除了字母A-F(a-f)，所有字母都不能輸入
            else if (char.IsLetter(e.KeyChar))
            {
                // Letters are limited to the hex digits A to F in either case, so a key such as
                // 'G' or 'z' is rejected.
                if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
                {
                    e.Handled = false;
                }
                else if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            //不允許輸入其他符號
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the selected row's test data with the maximum value, but only for commands that
        /// write outputs. In Master mode these are WC or WR function types, and in Slave mode DO or
        /// AO types. Read-type rows are left untouched, yet the grid is still refreshed at the end.
        /// </summary>
        private void Mtest_AH_BTN_Click(object sender, EventArgs e)
        {
            int i = 0;

            if (get_ADIO_type() == (int)ADIO_Type.digital)
            {
                // The && operators bind tighter than ||, so this reads as (Master and coil write)
                // or (Slave and DO).
                if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.WC_type ||
                    ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DO_type)
                {
                    // For digital data each byte carries 8 points. Bytes fully covered by
                    // NO_of_point become 0xFF, and the last partial byte gets only its low bits
                    // set.
                    for (i = 0; i < ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length; i++)
                    {
                        if ((i + 1) * 8 <= ModbusPrm.module[CmdList_DGV.CurrentRow.Index].NO_of_point)
                        {
                            CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = 0xff;
                        }
                        else
                        {
                            // Sets the low (NO_of_point % 8) bits. For example, with NO_of_point =
                            // 10 and Data_length = 2, byte 0 has 8 <= 10 and becomes 0xFF, while
                            // byte 1 has 16 > 10 and becomes 2^2 - 1 = 3.
                            CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = (byte)(Math.Pow(2, (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].NO_of_point % 8)) - 1);
                        }
                    }
                }
            }
            else if (get_ADIO_type() == (int)ADIO_Type.analog)
            {
                // Analog values have no point-level mask, so every data byte of a register-write
                // command is set to 0xFF.
                if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.WR_type ||
                    ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AO_type)
                {
                    for (i = 0; i < ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length; i++)
                    {
                        CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = 0xff;
                    }
                }
            }

            // Redraws the test grid from CmdTestModule so that the new values become visible.
            Set_CmdTest_DGV(0);
        }

        /// <summary>
        /// Clears the selected row's test data to zero for any output-direction command, whether
        /// the signal is digital or analog. In Master mode this means FC_type values up to WR_type,
        /// which assumes the write types come first in FC_Select. In Slave mode it means DO or AO.
        /// </summary>
        private void Mtest_AL_BTN_Click(object sender, EventArgs e)
        {
            int i = 0;

            if ((ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type <= (int)UartPrm.FC_Select.WR_type) ||
                (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DO_type ||
                 ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AO_type)))
            {
                for (i = 0; i < ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Data_length; i++)
                {
                    CmdTestModule[CmdList_DGV.CurrentRow.Index].data[i] = 0x00;
                }
            }

            Set_CmdTest_DGV(0);
        }

        /// <summary>
        /// Sends the current test data to the device. The tab control is disabled for the duration
        /// so that the user cannot switch rows or pages while the exchange runs.
        /// </summary>
        private void Mtest_Send_BTN_Click(object sender, EventArgs e)
        {
            tabControl1.Enabled = false;

            // Mtest_Send_Cmd_Data uses CmdList_DGV.CurrentRow, so a row must be selected before
            // this button is used.
            if (!Mtest_Send_Cmd_Data())  //access duplex mem. failed
            {
                MessageBox.Show("Send Modbus Command Failed(2) !!", "Modbus Test", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Only the failure path touches Mtest_Send_BTN. The success path leaves that
                // button in whatever state it was already in.
                Mtest_Send_BTN.Enabled = true;
                tabControl1.Enabled = true;
            }
            else
            {
                MessageBox.Show("Send Modbus Command OK. ", "Modbus Test", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabControl1.Enabled = true;
            }
        }

        /// <summary>
        /// Builds and sends one test frame for the selected command, then returns whether the
        /// exchange succeeded. Write commands (cmd_type 0) carry the data bytes, and read commands
        /// (cmd_type 1) carry only the header and checksum. Frame layout: bytes 0-1 hold the total
        /// frame length, big-endian; bytes 2-3 hold Pfn_base_outaddr, big-endian; data follows from
        /// byte 4; the last byte is the XOR of all earlier bytes.
        /// </summary>
        private bool Mtest_Send_Cmd_Data()
        {
            int i;
            bool status = true;

            int rx_len = 0;
            ushort data_len = 0;
            int index = CmdList_DGV.CurrentRow.Index;
            // Reply buffer of 100 bytes, which cmd_send_recv fills and whose filled length it
            // reports in rx_len.
            byte[] rx_buf = new byte[100];

            ushort cmd_type = 0;

            // This uses the same output-direction test as Mtest_AL_BTN_Click, so the rows that can
            // be cleared are exactly the rows that get a data-carrying frame.
            if ((ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type <= (int)UartPrm.FC_Select.WR_type) ||
                (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DO_type ||
                 ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AO_type)))
            {
                cmd_type = 0;
                // Adds 5 bytes to the data: 2 for length, 2 for address and 1 for checksum. With
                // Data_length = 3 the frame is 8 bytes long, and the data occupies bytes 4 to 6.
                data_len = (ushort)(ModbusPrm.module[index].Data_length + 5);
            }
            else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type >= (int)UartPrm.FC_Select.RD_type ||
                     ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DI_type ||
                     ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AI_type))
            {
                cmd_type = 1;
                // Read commands send just the 5 overhead bytes, so the checksum lands at byte 4.
                data_len = 5;
            }

            // If neither branch matched, data_len stays 0 and this array is empty.
            byte[] bdata = new byte[data_len];

            //----------------------------- Tx -------------------------------------------------------
            bdata[0] = (byte)((data_len & 0xFF00) >> 8);
            // The length field counts the whole frame, including its own two bytes and the
            // checksum.
            bdata[1] = (byte)(data_len & 0x00FF);

            bdata[2] = (byte)((ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Pfn_base_outaddr & 0xFF00) >> 8);
            bdata[3] = (byte)(ModbusPrm.module[CmdList_DGV.CurrentRow.Index].Pfn_base_outaddr & 0x00FF);

            if (cmd_type == 0)
            {
                for (i = 0; i < ModbusPrm.module[index].Data_length; i++)
                {
                    bdata[4 + i] = CmdTestModule[index].data[i];
                }

            }

            // bdata[data_len - 1] starts at 0 because new arrays are zeroed, so XOR-ing every
            // earlier byte into it leaves the checksum there. For a 5-byte read frame of 00 05 01
            // 00 plus checksum, the checksum is 0x00^0x05^0x01^0x00 = 0x04.
            for (i = 0; i < data_len - 1; i++)
            {
                bdata[data_len - 1] = (byte)(bdata[data_len - 1] ^ bdata[i]);
            }

            //----------------------------- Rx -------------------------------------------------------
            if (!cmd_send_recv(0xC003, cmd_type, bdata, (ushort)bdata.Length, ref rx_buf, ref rx_len))  //Send pfn out data cmd.
            {
                // A transport failure raises the shared ModbusTestErrCnt, the same counter that
                // timer2_Tick watches.
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                status = false;

                ModbusTestErrCnt++;
            }

            // When any reply bytes arrived, the reply text alone decides the result. If the text
            // contains "command ok" (case-insensitive), the method returns true, even if
            // cmd_send_recv had reported failure.
            if (rx_len > 0)
            {
                string content = Encoding.Default.GetString(rx_buf);
                if (content.IndexOf("command ok", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }

            return status;
        }

        /// <summary>
        /// Reads the current input data for the selected reading command and copies it into
        /// CmdTestModule. timer2_Tick calls it on every tick during a test. Output-direction rows
        /// skip the exchange entirely and return true.
        /// </summary>
        private bool Mtest_Recv_Cmd_Data()
        {
            int i;
            bool status = true;
            int index;

            int rx_len = 0;

            // 1024-byte buffer, large enough for the input image the reply carries.
            byte[] rx_buf = new byte[1024];

            if ((ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type >= (int)UartPrm.FC_Select.RD_type) ||
                 (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave && (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DI_type ||
                 ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AI_type)))
            {
                //----------------------------- Rx -------------------------------------------------------
                if (!cmd_send_recv(0xC004, 0, null, 0, ref rx_buf, ref rx_len))
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    status = false;

                    ModbusTestErrCnt++;
                }

                if (rx_len > 0)
                {
                    // The reply starts with its own total length, big-endian. A mismatch with the
                    // received byte count rejects the reply before the checksum is checked.
                    if ((((rx_buf[0] << 8) & 0xFF00) | (rx_buf[1] & 0x00FF)) != rx_len)
                    {
                        status = false;
                    }
                    else
                    {
                        // The checksum is the same scheme used for sending: the XOR of every byte
                        // except the last must equal the last byte.
                        int cksum = 0;
                        for (i = 0; i < rx_len - 1; i++)
                        {
                            cksum = cksum ^ rx_buf[i];
                        }
                        if (cksum != rx_buf[rx_len - 1])
                        {
                            status = false;
                        }
                    }

                    // status is checked here instead of returning early, so a failed transport
                    // call that still yielded a valid frame is rejected only if the length or
                    // checksum test fails.
                    if (status)
                    {
                        index = CmdList_DGV.CurrentRow.Index;

                        for (i = 0; i < ModbusPrm.module[index].Data_length; i++)
                        {
                            // The payload begins after the 2-byte length, and this command's bytes
                            // sit at its Pfn_base_inaddr offset. With Pfn_base_inaddr = 4 and
                            // Data_length = 2, it copies rx_buf[6] and rx_buf[7].
                            CmdTestModule[index].data[i] = rx_buf[2 + ModbusPrm.module[index].Pfn_base_inaddr + i];
                        }

                        Set_CmdTest_DGV(0);
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Sends the stop command, which takes no payload. Only a transport failure is reported,
        /// and the reply contents are ignored.
        /// </summary>
        private void Mtest_StopTest()
        {
            int rx_len = 0;
            byte[] rx_buf = new byte[100];

            if (!cmd_send_recv(0xC005, 0, null, 0, ref rx_buf, ref rx_len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fetches the device's diagnostic entries and lists one row per entry. Each row shows the
        /// raw byte pair, the module the entry refers to, and the Modbus exception text.
        /// </summary>
        private void updateDiag_BTN_Click(object sender, EventArgs e)
        {
            int i;

            ListViewItem new_item = new ListViewItem();

            // Two bytes per entry, with room for Max_Module entries.
            byte[] buf_tmp = new byte[2 * Max_Module];

            int rx_len = 0;

            // Index 0 maps to an empty text, so a zero code shows no message.
            const string diag_str_00 = "";
            const string diag_str_01 = "Illegal Function";
            const string diag_str_02 = "Illegal Data Address";
            const string diag_str_03 = "Illegal Data Value";
            const string diag_str_04 = "Slave Device Failure";
            const string diag_str_05 = "Acknowledge";
            const string diag_str_06 = "Slave Device Busy";
            const string diag_str_07 = "Negative Acknowledge";
            const string diag_str_08 = "Memory Parity Error";
            const string diag_str_09 = "Modbus Not Defined Error";
            const string diag_str_10 = "Gateway Path Unavailable";
            const string diag_str_11 = "Device Failed to Respond";
            const string diag_str_12 = "Response Message Timeout";
            const string diag_str_13 = "CRC(LRC) Error";
            const string diag_str_14 = "Exceed Max. Data Length 255 bytes";
            const string diag_str_15 = "Loss PROFINET Output Data";
            // The array index equals the diagnostic code in the second byte of each pair. Codes 1
            // to 15 each have their own text.
            string[] diag_str = { diag_str_00, diag_str_01, diag_str_02, diag_str_03, diag_str_04, diag_str_05, diag_str_06, diag_str_07, diag_str_08, 
                                  diag_str_09, diag_str_10, diag_str_11, diag_str_12, diag_str_13, diag_str_14, diag_str_15};
            string tmp, modobject;

            // The button stays disabled for the whole exchange and is re-enabled on every exit
            // path, including the early return below.
            updateDiag_BTN.Enabled = false;

            if (!cmd_send_recv(0xAFFB, 0, null, 0, ref buf_tmp, ref rx_len)) //Get diag. count
            {
                updateDiag_BTN.Enabled = true;
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Each entry is a pair of bytes: a module number followed by an error code. An odd
            // count cannot be split into pairs, so it is neither shown nor cleared.
            if (rx_len > 0 && (rx_len % 2) == 0)     //get data must be even !!
            {
                Diagcnt_TB.Text = (rx_len / 2).ToString();

                //........................................
                new_item = new ListViewItem();
                Diag_listView.Items.Clear();

                for (i = 0; i < rx_len; i += 2)
                {
                    tmp = "0x" + buf_tmp[i].ToString("X2") + "  0x" + buf_tmp[i + 1].ToString("X2");
                    new_item = Diag_listView.Items.Add(tmp);

                    // A module number above Max_Module is labelled as a data error rather than a
                    // module.
                    modobject = (buf_tmp[i] <= Max_Module) ? ("Module " + buf_tmp[i].ToString() + " Error") : "Data Error";
                    new_item.SubItems.Add(modobject);

                    // Unknown codes (16 or more) show an empty text rather than indexing past the
                    // array.
                    tmp = ((int)buf_tmp[i + 1] < diag_str.Length) ? diag_str[(int)buf_tmp[i + 1]] : diag_str_00;
                    new_item.SubItems.Add(tmp);
                }
                MessageBox.Show("Update Diagbistic Msg. OK !!", "Diagbistic Msg.", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else if (rx_len == 1 && buf_tmp[0] == 1)
            {
                Diagcnt_TB.Text = "0";

                Diag_listView.Items.Clear();
                MessageBox.Show("Update Diagbistic Msg. OK !!", "Diagbistic Msg.", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            updateDiag_BTN.Enabled = true;
        }

        /// <summary>
        /// Refreshes the communication log. Logfile is reset to the column header, and get_log_info
        /// appends one line per entry. The save button is disabled while this runs, so a save
        /// cannot write a half-built log.
        /// </summary>
        private void updateLog_BTN_Click(object sender, EventArgs e)
        {
            // The padding widths (5, 20, 10, 10) match the PadRight widths that get_log_info uses
            // for each field, so the saved text lines up in columns.
            Logfile = "#".PadRight(5) +
                "Timestamp(ms)".PadRight(20) +
                "Type".PadRight(10) +
                "Tx/Rx".PadRight(10) +
                "Frame" + "\r\n\r\n";

            updateLog_BTN.Enabled = false;
            saveLog_BTN.Enabled = false;

            get_log_info();

            updateLog_BTN.Enabled = true;
            saveLog_BTN.Enabled = true;
        }

        /// <summary>
        /// Writes the current Logfile text to the user's Personal (Documents) folder, then tries to
        /// reveal the file in Explorer and to open it with its associated program. Without a prior
        /// log refresh, Logfile holds whatever it held before.
        /// </summary>
        private void saveLog_BTN_Click(object sender, EventArgs e)
        {
            string fname;
            string filename;

            // The name includes month, day, hour and minute, and FileMode.Create overwrites any
            // existing file. Two saves within the same minute therefore replace each other.
            fname = type_LB.Text + "_CommLog_" + (DateTime.Now).ToString("MMddHHmm") + ".txt";
            filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fname);

            FileStream fileToWrite = new FileStream(filename, FileMode.Create, FileAccess.Write);

            StreamWriter m_streamWriter = new StreamWriter(fileToWrite);
            m_streamWriter.Write(Logfile);
            // Close flushes the writer and closes the underlying FileStream, so the file is
            // complete before other programs open it.
            m_streamWriter.Close();


            string explorer = @"C:\Windows\explorer.exe";
            string Arguments = "/select, " + filename;
            try
            {
                Process.Start(explorer, Arguments);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // no Windows shell here (Mono): the file is saved
            }

            // Opens the saved file through the shell's file association, since only a file name is
            // set. The catch below covers systems with no such handling.
            Process SaveOpen = new Process();
            SaveOpen.StartInfo.FileName = filename;
            try
            {
                SaveOpen.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // no Windows shell here (Mono): the file is saved
            }
        }

        /// <summary>
        /// Reads the device's communication log and fills Log_dataGridView, appending the same
        /// fields to Logfile as padded text. First the log count is requested, then each entry by
        /// index. Each entry holds a 4-byte value, a 4-byte value, a protocol and direction byte, a
        /// 4-byte frame length and the frame itself, all big-endian.
        /// </summary>
        private void get_log_info()
        {
            int i, j;
            int k;

            int rx_len = 0;
            string content;
            byte total_count = 0;
            byte get_count = 0;

            ulong u64_sec_base, u64_sec;
            uint u32_usec;

            // buf holds each raw reply, and tmp holds the frame bytes cut out of it. Both buffers
            // are reused for every entry.
            byte[] buf = new byte[1024];
            byte[] tmp = new byte[1024];

            // Error texts indexed by code, used for entries whose reply length marks them as error
            // records.
            string[] error_msg = { "", "Illegal Function", "Illegal Data Address", "Illegal Data Value", "Slave Device Failure", "Acknowledge", "Slave Device Busy",
                               "Negative Acknowledge", "Memory Parity Error", "Modbus Not Defined Error", "Gateway Path Unavailable", "Device Failed to Respond", "Response Message Timeout",
                               "CRC(LRC) Error" };

            // The grid is cleared here, while Logfile is reset by the caller. Rows and text
            // therefore stay in step only when updateLog_BTN_Click calls this method.
            Log_dataGridView.Rows.Clear();

            //---------------------------------------------------------------------------------------
            if (!cmd_send_recv(0xB001, 0, null, 0, ref buf, ref rx_len)) //Get communication log count!!
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Failure replies arrive as text, so the whole buffer is decoded and searched for the
            // known failure phrases before its bytes are read as numbers.
            content = Encoding.Default.GetString(buf);
            if (content.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Have an unsupported command (Get log count) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (content.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Command failed (Get log count) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Byte 0 is the total entry count and byte 1 is the get_count position. Both are
            // single bytes, so at most 255 entries are addressed.
            total_count = buf[0];
            get_count = buf[1];

            //............................................................
            for (i = get_count + 2; i < total_count; i++)
            {
                int new_row = Log_dataGridView.Rows.Add();

                // Every second row (rows 2, 4, ...) gets a tinted background for readability.
                if ((new_row + 1) % 2 == 0)
                {
                    Log_dataGridView.Rows[new_row].DefaultCellStyle.BackColor = Color.LightCyan;
                }

                // The entry index travels in the second argument of cmd_send_recv, with no
                // payload.
                if (!cmd_send_recv(0xB002, (ushort)i, null, 0, ref buf, ref rx_len)) //Get communication log data!!
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !! index = " + i.ToString(), "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The row was already added before the request, so a failed entry leaves a
                    // blank row in the grid and adds nothing to Logfile.
                    continue;
                }

                content = Encoding.Default.GetString(buf);
                if (content.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get log information) !! index = " + i.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                else if (content.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get log information) !! index = " + i.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                Log_dataGridView.Rows[new_row].HeaderCell.Value = (new_row + 1).ToString();
                Logfile = Logfile + (new_row + 1).ToString().PadRight(5);

                //......... parsing.
                j = 0;

                //Get time stamp.
                u64_sec_base = ((ulong)((((buf[j++] & 0xFF) << 24) & 0xFF000000) | (((buf[j++] & 0xFF) << 16) & 0xFF0000) | (((buf[j++] & 0xFF) << 8) & 0xFF00) | (buf[j++] & 0xFF)));
                // Bytes 4 to 7 form a second big-endian 32-bit value, which is added to the first.
                u32_usec = (uint)((buf[j++] & 0xFF) << 24);
                u32_usec += (uint)((buf[j++] & 0xFF) << 16);
                u32_usec += (uint)((buf[j++] & 0xFF) << 8);
                u32_usec += (uint)(buf[j++] & 0xFF);
                // The sum is cast to uint before it is stored, so the displayed value is limited
                // to 32 bits.
                u64_sec = (uint)(u64_sec_base + (ulong)u32_usec);

                Log_dataGridView.Rows[new_row].Cells[0].Value = u64_sec.ToString();
                Logfile = Logfile + (u64_sec).ToString().PadRight(20);

                //Protocol id.
                byte pro_id = 0;

                // The low 5 bits of byte 8 select the type label, and the top bit (tested below)
                // gives the direction. Codes not listed here leave the cell empty.
                pro_id = (byte)(buf[j] & 0x1F);
                if (pro_id == 1)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RDO";
                }
                else if (pro_id == 2)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RDI";
                }
                else if (pro_id == 3)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RAO";
                }
                else if (pro_id == 4)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RAI";
                }
                else if (pro_id == 5)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WDO";
                }
                else if (pro_id == 6)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WAO";
                }
                else if (pro_id == 15)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WDO";
                }
                else if (pro_id == 16)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WAO";
                }

                // Convert.ToString turns a null cell into an empty string, so an unknown type
                // still pads to 10 characters.
                Logfile = Logfile + Convert.ToString(Log_dataGridView.Rows[new_row].Cells[1].Value).PadRight(10);

                //Tx or Rx
                if ((buf[j++] & 0x80) == 0)
                {
                    Log_dataGridView.Rows[new_row].Cells[2].Value = "Tx";
                }
                else
                {
                    Log_dataGridView.Rows[new_row].Cells[2].Value = "Rx";
                }

                Logfile = Logfile + Log_dataGridView.Rows[new_row].Cells[2].Value.ToString().PadRight(10);

                //length of frame.
                uint u32_len;
                string str;
                str = "";
                // Bytes 9 to 12 are the frame length, big-endian, so the frame data starts at j =
                // 13.
                u32_len = (uint)((buf[j++] & 0xFF) << 24);
                u32_len += (uint)((buf[j++] & 0xFF) << 16);
                u32_len += (uint)((buf[j++] & 0xFF) << 8);
                u32_len += (uint)(buf[j++] & 0xFF);
                // Clamps the stated length to the bytes left in buf after the header, and to tmp's
                // size. A length of 5000 would become 1024 - 13 = 1011, so the copy below cannot
                // run past either array.
                if (u32_len > (uint)Math.Min(buf.Length - j, tmp.Length))
                {
                    u32_len = (uint)Math.Min(buf.Length - j, tmp.Length);
                }

                //Comm. frame.
                if (rx_len == 15)
                {
                    str = (buf[j] < error_msg.Length) ? error_msg[buf[j]] : "";
                }
                else
                {
                    Array.Copy(buf, j, tmp, 0, u32_len);

                    // The frame is shown in the user-chosen format: space-separated hex bytes, or
                    // the bytes decoded as text.
                    if (ModbusPrm.user_paras.Modbus_Format == (int)Modbus_Format.hex16)
                    {
                        str = "";
                        // The length check guards the final tmp[u32_len - 1] access, which would
                        // fail for an empty frame.
                        if (u32_len > 0)
                        {
                            // All bytes but the last are written with a trailing space, so "01 03
                            // 00" has no space at the end.
                            for (k = 0; k < u32_len - 1; k++)
                            {
                                str = str + (tmp[k]).ToString("X2") + " ";
                            }
                            str = str + (tmp[u32_len - 1]).ToString("X2");
                        }
                    }
                    else if (ModbusPrm.user_paras.Modbus_Format == (int)Modbus_Format.ASCII)
                    {
                        str = Encoding.Default.GetString(tmp, 0, (int)u32_len);
                    }
                }
                Log_dataGridView.Rows[new_row].Cells[3].Value = str;
                Logfile = Logfile + str + "\r\n";
            }

            // Second pass for indices 0 to get_count - 1. It repeats the request, parsing and
            // formatting of the first pass, so any change to the entry layout must be made in both
            // loops.
            for (i = 0; i < get_count; i++)
            {
                int new_row = Log_dataGridView.Rows.Add();

                if ((new_row + 1) % 2 == 0)
                {
                    Log_dataGridView.Rows[new_row].DefaultCellStyle.BackColor = Color.LightCyan;
                }

                if (!cmd_send_recv(0xB002, (ushort)i, null, 0, ref buf, ref rx_len)) //Get communication log data!!
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !! index = " + i.ToString(), "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }

                content = Encoding.Default.GetString(buf);
                if (content.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get log information) !! index = " + i.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                else if (content.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get log information) !! index = " + i.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                Log_dataGridView.Rows[new_row].HeaderCell.Value = (new_row + 1).ToString();
                Logfile = Logfile + (new_row + 1).ToString().PadRight(5);

                //........... parsing.
                j = 0;

                //Get time stamp.
                u64_sec_base = ((ulong)((((buf[j++] & 0xFF) << 24) & 0xFF000000) | (((buf[j++] & 0xFF) << 16) & 0xFF0000) | (((buf[j++] & 0xFF) << 8) & 0xFF00) | (buf[j++] & 0xFF)));
                u32_usec = (uint)((buf[j++] & 0xFF) << 24);
                u32_usec += (uint)((buf[j++] & 0xFF) << 16);
                u32_usec += (uint)((buf[j++] & 0xFF) << 8);
                u32_usec += (uint)(buf[j++] & 0xFF);
                u64_sec = (uint)(u64_sec_base + (ulong)u32_usec);

                Log_dataGridView.Rows[new_row].Cells[0].Value = u64_sec.ToString();
                Logfile = Logfile + (u64_sec).ToString().PadRight(20);

                //Protocol id.
                byte pro_id = 0;

                pro_id = (byte)(buf[j] & 0x1F);
                if (pro_id == 1)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RDO";
                }
                else if (pro_id == 2)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RDI";
                }
                else if (pro_id == 3)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RAO";
                }
                else if (pro_id == 4)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "RAI";
                }
                else if (pro_id == 5)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WDO";
                }
                else if (pro_id == 6)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WAO";
                }
                else if (pro_id == 15)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WDO";
                }
                else if (pro_id == 16)
                {
                    Log_dataGridView.Rows[new_row].Cells[1].Value = "WAO";
                }

                Logfile = Logfile + Convert.ToString(Log_dataGridView.Rows[new_row].Cells[1].Value).PadRight(10);

                //Tx or Rx
                if ((buf[j++] & 0x80) == 0)
                {
                    Log_dataGridView.Rows[new_row].Cells[2].Value = "Tx";
                }
                else
                {
                    Log_dataGridView.Rows[new_row].Cells[2].Value = "Rx";
                }

                Logfile = Logfile + Log_dataGridView.Rows[new_row].Cells[2].Value.ToString().PadRight(10);

                //length of frame.
                uint u32_len;
                string str;
                str = "";

                u32_len = (uint)((buf[j++] & 0xFF) << 24);
                u32_len += (uint)((buf[j++] & 0xFF) << 16);
                u32_len += (uint)((buf[j++] & 0xFF) << 8);
                u32_len += (uint)(buf[j++] & 0xFF);
                // The same clamp to the remaining buffer and tmp size as the first pass.
                if (u32_len > (uint)Math.Min(buf.Length - j, tmp.Length))
                {
                    u32_len = (uint)Math.Min(buf.Length - j, tmp.Length);
                }

                //Comm. frame.
                if (rx_len == 15)
                {
                    str = (buf[j] < error_msg.Length) ? error_msg[buf[j]] : "";
                }
                else
                {
                    Array.Copy(buf, j, tmp, 0, u32_len);

                    if (ModbusPrm.user_paras.Modbus_Format == (int)Modbus_Format.hex16)
                    {
                        str = "";
                        if (u32_len > 0)
                        {
                            for (k = 0; k < u32_len - 1; k++)
                            {
                                str = str + (tmp[k]).ToString("X2") + " ";
                            }
                            str = str + (tmp[u32_len - 1]).ToString("X2");
                        }
                    }
                    else if (ModbusPrm.user_paras.Modbus_Format == (int)Modbus_Format.ASCII)
                    {
                        str = Encoding.Default.GetString(tmp, 0, (int)u32_len);
                    }
                }
                Log_dataGridView.Rows[new_row].Cells[3].Value = str;
                Logfile = Logfile + str + "\r\n";
            }
        }


        /// <summary>
        /// Refreshes the status list. The rotary switch value and the PLC connection state are read
        /// first, and the selected module is read only while the PLC connection is up. Each Get_
        /// call updates the fields that ShowListview displays, which is why the order matters.
        /// </summary>
        private void updateInfo_BTN_Click(object sender, EventArgs e)
        {
            updateInfo_BTN.Enabled = false;

            Get_Rotary_Switch_Value();

            Get_PLC_Connection_Status();
            if (plc_status == true)
            {
                Get_ModuleSelect();
            }

            ShowListview();

            updateInfo_BTN.Enabled = true;
        }

        /// <summary>
        /// Rebuilds Info_listView from the rsw_value, plc_status and module_select fields. There is
        /// one row each for the switch and the connection, plus a module row only while the PLC
        /// connection is up.
        /// </summary>
        private void ShowListview()
        {
            string str, str0, str1;
            ListViewItem new_item = new ListViewItem();

            //..................................................
            Info_listView.Items.Clear();

            str0 = "Rotary Switch";
            new_item = Info_listView.Items.Add(str0);
            // A value of 255 is shown as an error instead of a switch position.
            if (rsw_value != 255)
            {
                str = rsw_value.ToString();
            }
            else
            {
                str = "Error!!";
            }
            new_item.SubItems.Add(str);

            str0 = "PROFINET Connection";
            new_item = Info_listView.Items.Add(str0);
            if (plc_status)
            {
                str = "ONLINE";
            }
            else
            {
                str = "OFFLINE";
            }
            new_item.SubItems.Add(str);

            if (plc_status)
            {
                // Maps module_select 0 to 5 to fixed input and output sizes. Any other value shows
                // as an error module.
                switch (module_select)
                {
                    case 0:
                        str1 = "RSW:0 Input:32Byte Output:32Byte";
                        break;
                    case 1:
                        str1 = "RSW:1 Input:64Byte Output:64Byte";
                        break;
                    case 2:
                        str1 = "RSW:2 Input:128Byte Output:128Byte";
                        break;
                    case 3:
                        str1 = "RSW:3 Input:256Byte Output:256Byte";
                        break;
                    case 4:
                        str1 = "RSW:4 Input:384Byte Output:384Byte";
                        break;
                    case 5:
                        str1 = "RSW:5 Input:512Byte Output:512Byte";
                        break;
                    default:
                        str1 = "Error Module!!";
                        break;
                }

                str0 = "Module Selected";
                new_item = Info_listView.Items.Add(str0);
                new_item.SubItems.Add(str1);
            }
        }

        /// <summary>
        /// Periodic UI upkeep. It updates the total input and output sizes, enables the save
        /// buttons only while commands exist, and keeps the polling and timeout values in range.
        /// Empty required fields get the focus.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The totals shown include the system input and output lengths on top of the
            // configured command lengths.
            ReqcmdTotalIN_TB.Text = (PFN_TOTAL_INPUT + Sys_In_Len).ToString();
            ReqcmdTotalOUT_TB.Text = (PFN_TOTAL_OUTPUT + Sys_Out_Len).ToString();

            Set_suggest_module();

            //Enabled Save Button for TCP/IP
            if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
            {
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

                //check polling range
                if (!MPrmPolling_TB.Focused && MPrmPolling_TB.Text != "")
                {
                    // Text that does not parse is replaced with the lower bound, so the int.Parse
                    // below always receives a number.
                    if (!int.TryParse(MPrmPolling_TB.Text, out int polling) || polling < MPrmPolling_lowbound)
                    {
                        MPrmPolling_TB.Text = MPrmPolling_lowbound.ToString();
                        // The box is corrected before the message box opens, so the next tick sees
                        // a valid value and does not show the message again.
                        MessageBox.Show("Range: " + MPrmPolling_lowbound.ToString() + "~" + MPrmPolling_upbound.ToString(), "Polling Interval", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    if (int.Parse(MPrmPolling_TB.Text) > MPrmPolling_upbound)
                    {
                        MPrmPolling_TB.Text = MPrmPolling_upbound.ToString();
                        MessageBox.Show("Range: " + MPrmPolling_lowbound.ToString() + "~" + MPrmPolling_upbound.ToString(), "Polling Interval", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                //check timeout range
                if (!MPrmTimeout_TB.Focused && MPrmTimeout_TB.Text != "")
                {
                    if (!int.TryParse(MPrmTimeout_TB.Text, out int timeout) || timeout < MPrmTimeout_lowbound)
                    {
                        MPrmTimeout_TB.Text = MPrmTimeout_lowbound.ToString();
                        MessageBox.Show("Range: " + MPrmTimeout_lowbound.ToString() + "~" + MPrmTimeout_upbound.ToString(), "Query Timeout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // With a lower bound of 100 and an upper bound of 5000, the text "abc" becomes
                    // "100", and "9000" passes the first check but becomes "5000" here.
                    if (int.Parse(MPrmTimeout_TB.Text) > MPrmTimeout_upbound)
                    {
                        MPrmTimeout_TB.Text = MPrmTimeout_upbound.ToString();
                        MessageBox.Show("Range: " + MPrmTimeout_lowbound.ToString() + "~" + MPrmTimeout_upbound.ToString(), "Query Timeout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                // Each Focus call moves the focus, so the last empty field in this order ends up
                // focused. An empty count field wins over an empty ID field, for example.
                if (MPrmPolling_TB.Text == "") MPrmPolling_TB.Focus();
                if (MPrmTimeout_TB.Text == "") MPrmTimeout_TB.Focus();
                if (ReqcmdID_TB.Text == "") ReqcmdID_TB.Focus();
                if (ReqcmdAddr_TB.Text == "") ReqcmdAddr_TB.Focus();
                if (ReqcmdCount_TB.Text == "") ReqcmdCount_TB.Focus();
            }

            //Enabled Save Button for RTU
            else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
            {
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

                if (MPrmSlaveID_TB.Text == "") MPrmSlaveID_TB.Focus();
                if (ReqcmdCount_TB.Text == "")  ReqcmdCount_TB.Focus();
            }
        }

        /// <summary>
        /// Drives the running test. On each tick while StartModbusTest is set, it reads the input
        /// data for reading-type commands through Mtest_Recv_Cmd_Data. Output-type rows are only
        /// sent on request, through Mtest_Send_BTN_Click.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (StartModbusTest)
            {
                // More than 3 counted failures stops the test and resets the counter. The rest of
                // this tick still runs, so one more read is attempted.
                if (ModbusTestErrCnt > 3) //fail to access duplex memory
                {
                    ModbusTestErrCnt = 0;
                    StartModbusTest = false;
                }

                // The read direction is decided again on each tick from the currently selected
                // row, so changing the selection during a test changes which command is polled.
                if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type >= (int)UartPrm.FC_Select.RD_type)
                {
                    Mtest_Recv_Cmd_Data();
                }
                else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave)
                {
                    if (ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.DI_type ||
                        ModbusPrm.module[CmdList_DGV.CurrentRow.Index].FC_type == (int)UartPrm.FC_Select.AI_type)
                    {
                        Mtest_Recv_Cmd_Data();
                    }
                }
            }
        }
    }
}
