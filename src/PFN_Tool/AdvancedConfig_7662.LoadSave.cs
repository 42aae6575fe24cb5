/*
 * Moves the form's Modbus configuration between three places: an INI file on disk, the device over
 * a request/response link, and the shared `ModbusPrm` model that `Get_Settings` and `Set_Settings`
 * exchange with the form. Loading from a file or from the device fills `ModbusPrm` and then calls
 * `Get_Settings`. Saving to a file or to the device first calls `Set_Settings` to pull the form's
 * values into `ModbusPrm`. Each of the four button handlers stops a running Modbus test before it
 * touches the model. Device replies share one frame layout: a 2-byte big-endian length, a payload
 * and a trailing XOR checksum. The helpers below convert between packed device bit fields and the
 * model's combo-style indices.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ini;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : Form
    {
        /// <summary>
        /// Reads common parameters from section CommonPrm and then one block of keys per module
        /// from section ModbusCmd. The key names depend on whether the file describes a master or a
        /// slave.
        /// </summary>
        private void Lfile_BTN_Click(object sender, EventArgs e)
        {
            // The test is stopped before the model is overwritten, so it cannot keep running on
            // settings that are being replaced.
            if (StartModbusTest)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Every read value goes through Convert, so a value that cannot be converted
                    // throws into the catch below. Fields assigned before that point keep the
                    // values already read.
                    IniFile inifile = new IniFile(openFileDialog1.FileName);

                    ModbusPrm.comport.baudidx = Convert.ToByte(inifile.IniReadValue("CommonPrm", "baud"));
                    ModbusPrm.comport.linectlidx = Convert.ToByte(inifile.IniReadValue("CommonPrm", "linectl"));
                    ModbusPrm.user_paras.Modbus_Format = Convert.ToByte(inifile.IniReadValue("CommonPrm", "format"));
                    ModbusPrm.user_paras.Modbus_type = Convert.ToByte(inifile.IniReadValue("CommonPrm", "type"));
                    ModbusPrm.user_paras.Byte_Order = Convert.ToByte(inifile.IniReadValue("CommonPrm", "byteorder"));
                    ModbusPrm.user_paras.Stop_mode = Convert.ToByte(inifile.IniReadValue("CommonPrm", "stopmode"));
                    ModbusPrm.user_paras.Output_mode = Convert.ToByte(inifile.IniReadValue("CommonPrm", "outputmode"));
                    ModbusPrm.user_paras.Modbus_Device_ID = Convert.ToByte(inifile.IniReadValue("CommonPrm", "slaveid"));
                    ModbusPrm.user_paras.Polling_interval_time = Convert.ToUInt16(inifile.IniReadValue("CommonPrm", "pollingtime"));
                    ModbusPrm.user_paras.Timeout_value = Convert.ToUInt16(inifile.IniReadValue("CommonPrm", "querytimeout"));
                    // This count bounds both module loops below. Files are read only up to it, so
                    // keys for higher indices are ignored.
                    ModbusPrm.user_paras.total_module_cnt = Convert.ToUInt16(inifile.IniReadValue("CommonPrm", "totalcommandcnt"));

                    // The branch uses the type just read from the file, not the form's current
                    // selection. A file therefore decides its own layout.
                    if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master)
                    {
                        for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                        {
                            // Master modules use keys of the form cmd_{i}_{name}, for example
                            // cmd_0_fcidx for module 0.
                            ModbusPrm.module[i].Device_ID = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_id"));
                            ModbusPrm.module[i].FC_idx = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_fcidx"));
                            ModbusPrm.module[i].FC_type = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_fctype"));
                            ModbusPrm.module[i].Start_addr = Convert.ToUInt16(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_saddr"));
                            ModbusPrm.module[i].NO_of_point = Convert.ToUInt16(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_count"));
                            ModbusPrm.module[i].Data_length = Convert.ToUInt16(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_Dlen"));
                            ModbusPrm.module[i].Multiple_Write = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_multiwt"));
                            ModbusPrm.module[i].Change_word_order = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_wordorder"));
                            // Clearing first means bytes past Data_length are zero, even when stop
                            // mode is not 1 and no safe values are read.
                            Array.Clear(ModbusPrm.module[i].safeval, 0, Max_Length);
                            // Safe values exist in the file only when stop mode is 1, which
                            // matches the condition used by Sfile_BTN_Click when writing.
                            if (ModbusPrm.user_paras.Stop_mode == 1)
                            {
                                for (int j = 0; j < ModbusPrm.module[i].Data_length; j++)
                                {
                                    // Safe values are stored as hex text one byte per key, for
                                    // example cmd_1_sf0=0A loads 0x0A. This is the inverse of the
                                    // X2 format used on save.
                                    ModbusPrm.module[i].safeval[j] = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "cmd_" + i.ToString() + "_sf" + j.ToString()), 16);
                                }
                            }
                        }
                    }
                    else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave)
                    {
                        for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                        {
                            // Slave modules carry no own ID in the file. Each takes the common
                            // slave ID, and the fields with no key are reset to default (0).
                            ModbusPrm.module[i].Device_ID = ModbusPrm.user_paras.Modbus_Device_ID;
                            ModbusPrm.module[i].FC_idx = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_fcidx"));
                            ModbusPrm.module[i].FC_type = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_fctype"));
                            ModbusPrm.module[i].Start_addr = default;
                            ModbusPrm.module[i].NO_of_point = Convert.ToUInt16(inifile.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_count"));
                            ModbusPrm.module[i].Data_length = Convert.ToUInt16(inifile.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_Dlen"));
                            ModbusPrm.module[i].Multiple_Write = default;
                            ModbusPrm.module[i].Change_word_order = Convert.ToByte(inifile.IniReadValue("ModbusCmd", "s_" + i.ToString() + "_wordorder"));
                        }
                    }

                    // Reached only when every conversion succeeded, so a corrupt file never
                    // reaches `Get_Settings` with a half-loaded model.
                    Get_Settings();
                }
                catch (Exception)
                {
                    // Any exception from opening or converting ends up here, including an index
                    // past the module array. The model is left as far as it was filled.
                    MessageBox.Show("File Corruption!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the same key layout that Lfile_BTN_Click reads, so a saved file can be loaded
        /// back.
        /// </summary>
        private void Sfile_BTN_Click(object sender, EventArgs e)
        {
            // All three fields must parse into their target ranges; Slave ID must fit a byte, and
            // polling and timeout must fit 0–65535. A value such as 300 for the ID stops the save
            // with no message.
            if (!Byte.TryParse(MPrmSlaveID_TB.Text, out _) || !UInt16.TryParse(MPrmPolling_TB.Text, out _) || !UInt16.TryParse(MPrmTimeout_TB.Text, out _))
            {
                return;     // a setting left empty or not a number: nothing is saved
            }

            if (StartModbusTest)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            // `MPrmUI` and `ReqCmdUI` get 0 here and 1 at the end of the method. Both calls are
            // made on the cancel path too, because only the dialog result is checked in between.
            MPrmUI(0);
            ReqCmdUI(0);

            saveFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Runs only after the user confirms a file name, so cancelling leaves `ModbusPrm`
                // as it was.
                Set_Settings();

                IniFile inifile = new IniFile(saveFileDialog1.FileName);

                inifile.IniWriteValue("CommonPrm", "baud", ModbusPrm.comport.baudidx.ToString());
                inifile.IniWriteValue("CommonPrm", "linectl", ModbusPrm.comport.linectlidx.ToString());
                inifile.IniWriteValue("CommonPrm", "format", ModbusPrm.user_paras.Modbus_Format.ToString());
                inifile.IniWriteValue("CommonPrm", "type", ModbusPrm.user_paras.Modbus_type.ToString());
                inifile.IniWriteValue("CommonPrm", "byteorder", ModbusPrm.user_paras.Byte_Order.ToString());
                inifile.IniWriteValue("CommonPrm", "stopmode", ModbusPrm.user_paras.Stop_mode.ToString());
                inifile.IniWriteValue("CommonPrm", "outputmode", ModbusPrm.user_paras.Output_mode.ToString());
                inifile.IniWriteValue("CommonPrm", "slaveid", ModbusPrm.user_paras.Modbus_Device_ID.ToString());
                inifile.IniWriteValue("CommonPrm", "pollingtime", ModbusPrm.user_paras.Polling_interval_time.ToString());
                inifile.IniWriteValue("CommonPrm", "querytimeout", ModbusPrm.user_paras.Timeout_value.ToString());
                inifile.IniWriteValue("CommonPrm", "totalcommandcnt", ModbusPrm.user_paras.total_module_cnt.ToString());

                // The branch uses the combo's selected index compared with the enum values, so the
                // combo's item order must match `UartPrm.Modbus_Type`.
                if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Master)
                {
                    for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                    {
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_id", ModbusPrm.module[i].Device_ID.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_fcidx", ModbusPrm.module[i].FC_idx.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_fctype", ModbusPrm.module[i].FC_type.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_saddr", ModbusPrm.module[i].Start_addr.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_count", ModbusPrm.module[i].NO_of_point.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_Dlen", ModbusPrm.module[i].Data_length.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_multiwt", ModbusPrm.module[i].Multiple_Write.ToString());
                        inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_wordorder", ModbusPrm.module[i].Change_word_order.ToString());
                        // Safe values are written only for a master in stop mode 1.
                        // Lfile_BTN_Click uses the same condition to decide whether to read them.
                        if (ModbusPrm.user_paras.Stop_mode == 1)
                        {
                            for (int j = 0; j < ModbusPrm.module[i].Data_length; j++)
                            {
                                // X2 always gives two uppercase hex digits, for example 10 becomes
                                // "0A". Loading parses this text back with base 16.
                                inifile.IniWriteValue("ModbusCmd", "cmd_" + i.ToString() + "_sf" + j.ToString(), ModbusPrm.module[i].safeval[j].ToString("X2"));
                            }
                        }
                    }
                }
                else if (MPrmType_CB.SelectedIndex == (int)UartPrm.Modbus_Type.Slave)
                {
                    // The slave layout saves no ID, start address or multiple-write flag. On load
                    // these come from the common slave ID or default to 0.
                    for (int i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                    {
                        inifile.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_fcidx", ModbusPrm.module[i].FC_idx.ToString());
                        inifile.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_fctype", ModbusPrm.module[i].FC_type.ToString());
                        inifile.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_count", ModbusPrm.module[i].NO_of_point.ToString());
                        inifile.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_Dlen", ModbusPrm.module[i].Data_length.ToString());
                        inifile.IniWriteValue("ModbusCmd", "s_" + i.ToString() + "_wordorder", ModbusPrm.module[i].Change_word_order.ToString());
                    }
                }
            }

            // Re-enables the UI parts turned off before the dialog. This runs whether the dialog
            // was confirmed or cancelled.
            MPrmUI(1);
            ReqCmdUI(1);
        }

        /// <summary>
        /// Reads the device's stored settings and, for a master on the first tab, its four groups
        /// of safe values.
        /// </summary>
        private void Ldev_BTN_Click(object sender, EventArgs e)
        {
            if (StartModbusTest)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            // The tab control stays disabled for the whole device exchange. Every exit path below
            // sets it back to true.
            tabControl1.Enabled = false;

            // Only result 1 (a valid frame) continues. Result 0 (error) and result 2 (no settings
            // stored) leave the model untouched apart from what `Load_Dev_Settings` already wrote.
            if (Load_Dev_Settings() == 1)
            {
                // Safe values are fetched only after `Load_Dev_Settings`, because `Load_SafeValue`
                // splits its payload using each module's FC_type and Data_length set there.
                if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master && tabControl1.SelectedIndex == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Groups 0 to 3 are read in turn. The first failure aborts without calling
                        // `Get_Settings`, while the modules already filled keep their new safe
                        // values.
                        if (Load_SafeValue(i) == false)
                        {
                            tabControl1.Enabled = true;
                            return;
                        }
                    }
                }

                // Model to form, reached only after the settings and, where needed, all safe
                // values were read.
                Get_Settings();

                // On tab index 3 the success message is suppressed; the load itself runs the same
                // way.
                if (tabControl1.SelectedIndex != 3)
                {
                    MessageBox.Show("Download Settings OK!!");
                }
            }

            tabControl1.Enabled = true;
        }

        /// <summary>
        /// Sends the form's settings to the device. The selected tab decides whether a full reset
        /// upload (mode 0) or a test upload (mode 1) is made.
        /// </summary>
        private void Sdev_BTN_Click(object sender, EventArgs e)
        {
            int mode;

            // Same guard as Sfile_BTN_Click: an invalid ID, polling or timeout text returns
            // silently before anything is sent.
            if (!Byte.TryParse(MPrmSlaveID_TB.Text, out _) || !UInt16.TryParse(MPrmPolling_TB.Text, out _) || !UInt16.TryParse(MPrmTimeout_TB.Text, out _))
            {
                return;     // a setting left empty or not a number: nothing is saved
            }

            if (StartModbusTest)
            {
                StartModbusTest = false;
                Mtest_StopTest();
            }

            // The confirmation comes before the tab control is disabled, so answering No returns
            // with the form still usable.
            if (tabControl1.SelectedIndex == 0)
            {
                if (MessageBox.Show(type_LB.Text + " will be reset. Do you really want to continues ?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            tabControl1.Enabled = false;

            // Form to model, so `Send_SafeValue` and `Send_Dev_Settings` send what is currently on
            // screen.
            Set_Settings();

            // Mirrors Ldev_BTN_Click. The four safe-value groups are sent first, and one failure
            // stops the upload before the settings frame goes out.
            if (tabControl1.SelectedIndex == 0 && ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (Send_SafeValue(i) == false)
                    {
                        tabControl1.Enabled = true;
                        return;
                    }
                }
            }

            // Any tab other than 1 keeps mode 0. Tabs past 1 therefore send a full upload without
            // the confirmation asked on tab 0.
            mode = 0;

            if (tabControl1.SelectedIndex == 0)
            {
                mode = 0;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                // Stops the test once more before the test settings are sent.
                Mtest_StopTest();
                mode = 1;
            }

            if (Send_Dev_Settings(mode) == true)
            {
                // A successful full upload ends with the device being reset. The form records this
                // in IsDeviceRestart and closes.
                if (mode == 0)
                {
                    MessageBox.Show("Upload settings OK. " + type_LB.Text + " will be reset and this form will be closed. ", "Modbus Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    IsDeviceRestart = true;
                    Close();
                }
                // After a test upload the send button is enabled and StartModbusTest is set. The
                // next button handler to run will then stop the test first.
                if (mode == 1)
                {
                    MessageBox.Show("Upload Modbus Test settings OK. ");
                    Mtest_Send_BTN.Enabled = true;
                    StartModbusTest = true;
                }
            }
            else
            {
                MessageBox.Show("Upload settings Failed !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            tabControl1.Enabled = true;
        }

        /// <summary>
        /// Expands `linectlidx` 0–11 back into parity, databit and stopbit as index = parity*4 +
        /// databit*2 + stopbit. For example, 6 gives parity 1, databit 1 and stopbit 0. Any other
        /// index leaves the three fields unchanged.
        /// </summary>
        private void Get_LineControl_Info()
        {
            switch (ModbusPrm.comport.linectlidx)
            {
                case 0:
                    {
                        ModbusPrm.comport.parity = 0;
                        ModbusPrm.comport.databit = 0;
                        ModbusPrm.comport.stopbit = 0;
                        break;
                    }
                case 1:
                    {
                        ModbusPrm.comport.parity = 0;
                        ModbusPrm.comport.databit = 0;
                        ModbusPrm.comport.stopbit = 1;
                        break;
                    }
                case 2:
                    {
                        ModbusPrm.comport.parity = 0;
                        ModbusPrm.comport.databit = 1;
                        ModbusPrm.comport.stopbit = 0;
                        break;
                    }
                case 3:
                    {
                        ModbusPrm.comport.parity = 0;
                        ModbusPrm.comport.databit = 1;
                        ModbusPrm.comport.stopbit = 1;
                        break;
                    }
                case 4:
                    {
                        ModbusPrm.comport.parity = 1;
                        ModbusPrm.comport.databit = 0;
                        ModbusPrm.comport.stopbit = 0;
                        break;
                    }
                case 5:
                    {
                        ModbusPrm.comport.parity = 1;
                        ModbusPrm.comport.databit = 0;
                        ModbusPrm.comport.stopbit = 1;
                        break;
                    }
                case 6:
                    {
                        ModbusPrm.comport.parity = 1;
                        ModbusPrm.comport.databit = 1;
                        ModbusPrm.comport.stopbit = 0;
                        break;
                    }
                case 7:
                    {
                        ModbusPrm.comport.parity = 1;
                        ModbusPrm.comport.databit = 1;
                        ModbusPrm.comport.stopbit = 1;
                        break;
                    }
                case 8:
                    {
                        ModbusPrm.comport.parity = 2;
                        ModbusPrm.comport.databit = 0;
                        ModbusPrm.comport.stopbit = 0;
                        break;
                    }
                case 9:
                    {
                        ModbusPrm.comport.parity = 2;
                        ModbusPrm.comport.databit = 0;
                        ModbusPrm.comport.stopbit = 1;
                        break;
                    }
                case 10:
                    {
                        ModbusPrm.comport.parity = 2;
                        ModbusPrm.comport.databit = 1;
                        ModbusPrm.comport.stopbit = 0;
                        break;
                    }
                case 11:
                    {
                        ModbusPrm.comport.parity = 2;
                        ModbusPrm.comport.databit = 1;
                        ModbusPrm.comport.stopbit = 1;
                        break;
                    }
            }
        }

        /// <summary>
        /// Unpacks a device byte and returns the matching combo index. Parity is in bits 4–5,
        /// databit in bit 6 and stopbit in bit 7, and the three fields are stored in
        /// `ModbusPrm.comport` as a side effect.
        /// </summary>
        private byte Set_LineControl_Index(byte data)
        {
            byte ret_val = 0;

            // Example: data 0x50 gives parity (0x10>>4)=1, databit (0x40>>6)=1 and stopbit 0. The
            // chain below then returns 6.
            ModbusPrm.comport.parity = (byte)((data & 0x30) >> 4);
            ModbusPrm.comport.databit = (byte)((data & 0x40) >> 6);
            ModbusPrm.comport.stopbit = (byte)((data & 0x80) >> 7);
            // The chain gives parity*4 + databit*2 + stopbit, the same mapping
            // `Get_LineControl_Info` reverses. Parity 3 (both bits set) matches no branch and
            // returns 0.
            if (ModbusPrm.comport.parity == 0 && ModbusPrm.comport.databit == 0 && ModbusPrm.comport.stopbit == 0)
            {
                ret_val = 0;
            }
            else if (ModbusPrm.comport.parity == 0 && ModbusPrm.comport.databit == 0 && ModbusPrm.comport.stopbit == 1)
            {
                ret_val = 1;
            }
            else if (ModbusPrm.comport.parity == 0 && ModbusPrm.comport.databit == 1 && ModbusPrm.comport.stopbit == 0)
            {
                ret_val = 2;
            }
            else if (ModbusPrm.comport.parity == 0 && ModbusPrm.comport.databit == 1 && ModbusPrm.comport.stopbit == 1)
            {
                ret_val = 3;
            }
            else if (ModbusPrm.comport.parity == 1 && ModbusPrm.comport.databit == 0 && ModbusPrm.comport.stopbit == 0)
            {
                ret_val = 4;
            }
            else if (ModbusPrm.comport.parity == 1 && ModbusPrm.comport.databit == 0 && ModbusPrm.comport.stopbit == 1)
            {
                ret_val = 5;
            }
            else if (ModbusPrm.comport.parity == 1 && ModbusPrm.comport.databit == 1 && ModbusPrm.comport.stopbit == 0)
            {
                ret_val = 6;
            }
            else if (ModbusPrm.comport.parity == 1 && ModbusPrm.comport.databit == 1 && ModbusPrm.comport.stopbit == 1)
            {
                ret_val = 7;
            }
            else if (ModbusPrm.comport.parity == 2 && ModbusPrm.comport.databit == 0 && ModbusPrm.comport.stopbit == 0)
            {
                ret_val = 8;
            }
            else if (ModbusPrm.comport.parity == 2 && ModbusPrm.comport.databit == 0 && ModbusPrm.comport.stopbit == 1)
            {
                ret_val = 9;
            }
            else if (ModbusPrm.comport.parity == 2 && ModbusPrm.comport.databit == 1 && ModbusPrm.comport.stopbit == 0)
            {
                ret_val = 10;
            }
            else if (ModbusPrm.comport.parity == 2 && ModbusPrm.comport.databit == 1 && ModbusPrm.comport.stopbit == 1)
            {
                ret_val = 11;
            }

            return ret_val;
        }

        /// <summary>
        /// Maps a module's device FC_type to the FC_idx used by `Set_Data_length` and the form.
        /// NO_of_point and Multiple_Write must already be set for FC_type 1 and 2, and an unlisted
        /// type returns 0.
        /// </summary>
        private byte Set_FC_Index(int idx)
        {
            byte ret_val = 0;

            switch (ModbusPrm.module[idx].FC_type)
            {
                case 1:
                    {
                        // Types 1 and 2 have a single and a multiple form. More than one point, or
                        // the multiple-write flag, picks the multiple index: with 3 points, type 1
                        // gives 6, and with 1 point and no flag it gives 4.
                        if (ModbusPrm.module[idx].NO_of_point > 1 || ModbusPrm.module[idx].Multiple_Write == 1)
                        {
                            ret_val = 6;
                        }
                        else
                        {
                            ret_val = 4;
                        }

                        break;
                    }

                case 2:
                    {
                        if (ModbusPrm.module[idx].NO_of_point > 1 || ModbusPrm.module[idx].Multiple_Write == 1)
                        {
                            ret_val = 7;
                        }
                        else
                        {
                            ret_val = 5;
                        }

                        break;
                    }

                // Types 3 and 7 both map to 0, and types 4 and 8 both map to 2, so several types
                // share one index.
                case 3:
                    {
                        ret_val = 0;
                        break;
                    }

                case 4:
                    {
                        ret_val = 2;
                        break;
                    }

                case 5:
                    {
                        ret_val = 1;
                        break;
                    }

                case 6:
                    {
                        ret_val = 3;
                        break;
                    }

                case 7:
                    {
                        ret_val = 0;
                        break;
                    }

                case 8:
                    {
                        ret_val = 2;
                        break;
                    }
            }

            return ret_val;
        }

        /// <summary>
        /// Computes the byte count of a module's data from FC_idx and NO_of_point. `Modbus_type`
        /// must already be set, because master and slave accept different index sets and any other
        /// index gives 0.
        /// </summary>
        private ushort Set_Data_length(int idx)
        {
            ushort ret_val = 0;

            if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master)
            {
                switch (ModbusPrm.module[idx].FC_idx)
                {
                    case 0:
                    case 1:
                    case 4:
                    case 6:
                        {
                            // These indices are bit-packed, so points round up to whole bytes: 10
                            // points gives (10+7)/8 = 2 bytes, and 0 points gives 0.
                            ret_val = (ushort)((ModbusPrm.module[idx].NO_of_point + 7) / 8);
                            break;
                        }

                    case 2:
                    case 3:
                    case 5:
                    case 7:
                        {
                            // These indices use 16-bit registers, two bytes each: 10 points gives
                            // 20 bytes. The product is computed as int and cut to 16 bits by the
                            // cast.
                            ret_val = (ushort)(ModbusPrm.module[idx].NO_of_point * 2);
                            break;
                        }
                }
            }
            else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave)
            {
                // A slave accepts only indices 0–3 with the same two formulas; 4–7 give 0 here.
                switch (ModbusPrm.module[idx].FC_idx)
                {
                    case 0:
                    case 1:
                        {
                            ret_val = (ushort)((ModbusPrm.module[idx].NO_of_point + 7) / 8);
                            break;
                        }

                    case 2:
                    case 3:
                        {
                            ret_val = (ushort)(ModbusPrm.module[idx].NO_of_point * 2);
                            break;
                        }
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Requests the stored settings and decodes them into `ModbusPrm`. It returns 1 for a valid
        /// frame, 2 when the device reports no stored settings, and 0 for a link error or a
        /// rejected, short or bad frame.
        /// </summary>
        private int Load_Dev_Settings()
        {
            int ret_val = 1;
            int response_size = 0;
            // The buffer holds a 2-byte length header, 8 common bytes, 9 bytes per module and a
            // 1-byte checksum.
            ushort data_size = (ushort)(Max_Module * 9 + 8 + 1 + 2);
            byte[] dBuf = new byte[data_size];
            int p = 0;

            // A failed send only shows a message. The result then depends on `response_size`, and
            // a size of 0 falls to the final else and returns 0.
            if (cmd_send_recv(0xC002, 0, null, 0, ref dBuf, ref response_size) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            if (response_size > 0)
            {
                string strBuff = "";
                // The whole buffer, including unused trailing bytes, is searched as text for the
                // device's error phrases. These checks come before any binary decoding.
                strBuff = System.Text.Encoding.Default.GetString(dBuf);
                if (strBuff.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    ret_val = 0;
                    MessageBox.Show("Have an unsupported command (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (strBuff.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    ret_val = 0;
                    MessageBox.Show("Command failed(1) (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (strBuff.IndexOf("SFS empty", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    // Returns 2, which callers treat as not-OK, so the model is not applied to the
                    // form.
                    ret_val = 2;
                    MessageBox.Show("Do not find any settings in device!!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The first two bytes are a big-endian total frame length that must equal the
                    // received size. For example, 0x00 0x2E means 46 bytes.
                    if ((dBuf[p] << 8 & 0xFF00 | dBuf[p + 1] & 0xFF) != response_size)
                    {
                        ret_val = 0;
                        MessageBox.Show("Command failed(2) (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The last byte must equal the XOR of all bytes before it. For the frame
                        // 00 04 12 16, the XOR is 0x00^0x04^0x12 = 0x16, which matches.
                        int tmp_chksum = 0;
                        for (int i = 0; i < response_size - 1; i++)
                        {
                            tmp_chksum = tmp_chksum ^ dBuf[i];
                        }

                        if (tmp_chksum != dBuf[response_size - 1])
                        {
                            ret_val = 0;
                            MessageBox.Show("Command failed(3) (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    if (ret_val == 1)
                    {
                        // Common fields start after the 2-byte length header.
                        p = 2;

                        // One byte carries both values: the low nibble is the baud index and the
                        // upper bits are the line control decoded by `Set_LineControl_Index`.
                        ModbusPrm.comport.baudidx = (byte)(dBuf[p] & 0xF);
                        ModbusPrm.comport.linectlidx = Set_LineControl_Index(dBuf[p]);
                        // Flags byte: bit 0 type, bit 1 format, bit 2 stop mode, bit 3 byte order
                        // and bits 4–5 output mode. Type is set before the module loop, because
                        // the loop and `Set_Data_length` branch on it.
                        ModbusPrm.user_paras.Modbus_type = (byte)(dBuf[p + 1] & 0x1);
                        ModbusPrm.user_paras.Modbus_Format = (byte)((dBuf[p + 1] & 0x2) >> 1);
                        ModbusPrm.user_paras.Stop_mode = (byte)((dBuf[p + 1] & 0x4) >> 2);
                        ModbusPrm.user_paras.Byte_Order = (byte)((dBuf[p + 1] & 0x8) >> 3);
                        ModbusPrm.user_paras.Output_mode = (byte)((dBuf[p + 1] & 0x30) >> 4);
                        ModbusPrm.user_paras.Modbus_Device_ID = dBuf[p + 2];
                        // Polling and timeout are big-endian 16-bit values, for example 0x01 0xF4
                        // gives 500.
                        ModbusPrm.user_paras.Polling_interval_time = (ushort)(dBuf[p + 3] << 8 & 0xFF00 | dBuf[p + 4] & 0xFF);
                        ModbusPrm.user_paras.Timeout_value = (ushort)(dBuf[p + 5] << 8 & 0xFF00 | dBuf[p + 6] & 0xFF);
                        // Module count is a single byte, so at most 255 modules can be reported.
                        ModbusPrm.user_paras.total_module_cnt = dBuf[p + 7];

                        for (int j = 0; j < ModbusPrm.user_paras.total_module_cnt; j++)
                        {
                            // Module j starts after the header (2) and the common block (8), with
                            // 9 bytes per module. Module 0 is at 10 and module 1 at 19.
                            p = 8 + j * 9 + 2;

                            if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Master)
                            {
                                ModbusPrm.module[j].FC_type = dBuf[p];
                                ModbusPrm.module[j].Device_ID = dBuf[p + 1];
                                ModbusPrm.module[j].Start_addr = (ushort)(dBuf[p + 2] << 8 & 0xFF00 | dBuf[p + 3] & 0xFF);
                                ModbusPrm.module[j].NO_of_point = (ushort)(dBuf[p + 4] << 8 & 0xFF00 | dBuf[p + 5] & 0xFF);
                                // Bytes 6–7 fill the input or output base address depending on the
                                // type range. A type in neither range leaves both address fields
                                // as they were.
                                if (ModbusPrm.module[j].FC_type >= (int)UartPrm.FC_Select.RD_type)
                                {
                                    ModbusPrm.module[j].Pfn_base_inaddr = (ushort)(dBuf[p + 6] << 8 & 0xFF00 | dBuf[p + 7] & 0xFF);
                                }
                                else if (ModbusPrm.module[j].FC_type <= (int)UartPrm.FC_Select.WR_type)
                                {
                                    ModbusPrm.module[j].Pfn_base_outaddr = (ushort)(dBuf[p + 6] << 8 & 0xFF00 | dBuf[p + 7] & 0xFF);
                                }

                                ModbusPrm.module[j].Multiple_Write = (byte)(dBuf[p + 8] & 0x1);
                                ModbusPrm.module[j].Change_word_order = (byte)((dBuf[p + 8] >> 1) & 0x1);
                                // Order matters: `Set_FC_Index` reads FC_type, NO_of_point and
                                // Multiple_Write, which are assigned above. `Set_Data_length` then
                                // reads the FC_idx set here.
                                ModbusPrm.module[j].FC_idx = Set_FC_Index(j);
                                ModbusPrm.module[j].Data_length = Set_Data_length(j);
                            }
                            else if (ModbusPrm.user_paras.Modbus_type == (int)UartPrm.Modbus_Type.Slave)
                            {
                                ModbusPrm.module[j].FC_type = dBuf[p];
                                ModbusPrm.module[j].Device_ID = dBuf[p + 1];
                                ModbusPrm.module[j].Start_addr = default;
                                ModbusPrm.module[j].NO_of_point = (ushort)(dBuf[p + 4] << 8 & 0xFF00 | dBuf[p + 5] & 0xFF);
                                // A slave module picks the address field by exact type match. The
                                // start address and multiple-write flag are not taken from the
                                // frame and are set to default.
                                if (ModbusPrm.module[j].FC_type == (int)UartPrm.FC_Select.DI_type || ModbusPrm.module[j].FC_type == (int)UartPrm.FC_Select.AI_type)
                                {
                                    ModbusPrm.module[j].Pfn_base_inaddr = (ushort)(dBuf[p + 6] << 8 & 0xFF00 | dBuf[p + 7] & 0xFF);
                                }
                                else if (ModbusPrm.module[j].FC_type == (int)UartPrm.FC_Select.DO_type || ModbusPrm.module[j].FC_type == (int)UartPrm.FC_Select.AO_type)
                                {
                                    ModbusPrm.module[j].Pfn_base_outaddr = (ushort)(dBuf[p + 6] << 8 & 0xFF00 | dBuf[p + 7] & 0xFF);
                                }

                                ModbusPrm.module[j].Multiple_Write = default;
                                ModbusPrm.module[j].Change_word_order = (byte)((dBuf[p + 8] >> 1) & 0x1);
                                ModbusPrm.module[j].FC_idx = Set_FC_Index(j);
                                ModbusPrm.module[j].Data_length = Set_Data_length(j);
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty response also counts as a failure, with no extra message unless the
                // send itself failed.
                ret_val = 0;
            }

            return ret_val;
        }

        /// <summary>
        /// Downloads one group of safe values and spreads them over the modules whose FC_type
        /// belongs to that group. It relies on `total_module_cnt`, FC_type and Data_length already
        /// set by `Load_Dev_Settings`.
        /// </summary>
        private bool Load_SafeValue(int mode)
        {
            bool ret_val = true;
            int i, j;
            int idx = 0;
            int response_size = 0;
            string strBuff = "";
            // Fixed reply buffer for a safe-value frame: 2 header bytes, payload and 1 checksum
            // byte.
            byte[] dBuf = new byte[1027];
            int p = 0;

            // The group number 0–3 goes out as the request's second argument and selects which
            // modules the reply covers.
            if (cmd_send_recv(0xC00B, (ushort)mode, null, 0, ref dBuf, ref response_size) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Unlike `Load_Dev_Settings`, an empty reply returns false here without a message of
            // its own.
            if (response_size <= 0)
            {
                return false;
            }

            // Same text scan for error phrases as in `Load_Dev_Settings`; this reply has no
            // empty-settings case.
            strBuff = System.Text.Encoding.Default.GetString(dBuf);

            if (strBuff.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                ret_val = false;
                MessageBox.Show("Have an unsupported command (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (strBuff.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                ret_val = false;
                MessageBox.Show("Command failed(1) (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if ((dBuf[p] << 8 & 0xFF00 | dBuf[p + 1] & 0xFF) != response_size)
                {
                    ret_val = false;
                    MessageBox.Show("Command failed(2) (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    int tmp_chksum = 0;
                    for (i = 0; i < response_size - 1; i++)
                    {
                        tmp_chksum = tmp_chksum ^ dBuf[i];
                    }

                    if (tmp_chksum != dBuf[response_size - 1])
                    {
                        ret_val = false;
                        MessageBox.Show("Command failed(3) (Download Settings) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (ret_val == true)
                {
                    // The payload excludes the 2 length bytes and the checksum. A 9-byte frame,
                    // for example, gives 6 payload bytes.
                    byte[] tmp_rcv_buf = new byte[response_size - 3];
                    Array.Copy(dBuf, 2, tmp_rcv_buf, 0, response_size - 3);

                    // The payload is the matching modules' safe values back to back in module
                    // order. idx tracks where the next matching module's bytes begin, and
                    // non-matching modules consume nothing.
                    for (i = 0; i < ModbusPrm.user_paras.total_module_cnt; i++)
                    {
                        // Groups by FC_type: 0 takes type 1, 1 takes types 3 and 5, 2 takes type
                        // 2, and 3 takes types 4 and 6. Any other mode reads nothing and still
                        // returns true for a valid frame.
                        switch (mode)
                        {
                            case 0:
                                {
                                    // Example for group 0: if module 0 (Data_length 2) and module
                                    // 2 (Data_length 4) are type 1, module 0 gets payload bytes
                                    // 0–1 and module 2 gets bytes 2–5.
                                    if (ModbusPrm.module[i].FC_type == 1)
                                    {
                                        Array.Clear(ModbusPrm.module[i].safeval, 0, Max_Length);
                                        for (j = 0; j < ModbusPrm.module[i].Data_length; j++)
                                        {
                                            ModbusPrm.module[i].safeval[j] = tmp_rcv_buf[idx + j];
                                        }
                                        // Advancing by Data_length keeps the split aligned, so the
                                        // reply must carry exactly the lengths computed by
                                        // `Set_Data_length` for the matching modules.
                                        idx += ModbusPrm.module[i].Data_length;
                                    }

                                    break;
                                }

                            case 1:
                                {
                                    if (ModbusPrm.module[i].FC_type == 3 || ModbusPrm.module[i].FC_type == 5)
                                    {
                                        Array.Clear(ModbusPrm.module[i].safeval, 0, Max_Length);
                                        for (j = 0; j < ModbusPrm.module[i].Data_length; j++)
                                        {
                                            ModbusPrm.module[i].safeval[j] = tmp_rcv_buf[idx + j];
                                        }
                                        idx += ModbusPrm.module[i].Data_length;
                                    }

                                    break;
                                }

                            case 2:
                                {
                                    if (ModbusPrm.module[i].FC_type == 2)
                                    {
                                        Array.Clear(ModbusPrm.module[i].safeval, 0, Max_Length);
                                        for (j = 0; j < ModbusPrm.module[i].Data_length; j++)
                                        {
                                            ModbusPrm.module[i].safeval[j] = tmp_rcv_buf[idx + j];
                                        }
                                        idx += ModbusPrm.module[i].Data_length;
                                    }

                                    break;
                                }

                            case 3:
                                {
                                    if (ModbusPrm.module[i].FC_type == 4 || ModbusPrm.module[i].FC_type == 6)
                                    {
                                        Array.Clear(ModbusPrm.module[i].safeval, 0, Max_Length);
                                        for (j = 0; j < ModbusPrm.module[i].Data_length; j++)
                                        {
                                            ModbusPrm.module[i].safeval[j] = tmp_rcv_buf[idx + j];
                                        }
                                        idx += ModbusPrm.module[i].Data_length;
                                    }

                                    break;
                                }
                        }
                    }
                }
            }

            // False on any text error, length mismatch or checksum mismatch. Ldev_BTN_Click then
            // stops before `Get_Settings`.
            return ret_val;
        }
    }
}
