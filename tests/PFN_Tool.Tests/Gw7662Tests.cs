using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceStandin;
using Xunit;

namespace PFN_Tool.Tests
{
    // GW-7662 form (AdvancedConfig_7662), opened from the main window against the stand-in.
    public class Gw7662Tests
    {
        /// <summary>
        /// Cell event for column 0, row 0, used to double-click the first command row.
        /// </summary>
        private static readonly DataGridViewCellEventArgs Cell00 = new DataGridViewCellEventArgs(0, 0);

        // Main window on lo, search, choose the gateway, Advanced: body runs on the form that opens.
        private static MainForm Open(Action<AdvancedConfig_7662, GatewayDevice> body)
        {
            Standin standin = Standin.Start("lo", "GW-7662@127.0.0.62/gw-1");
            try
            {
                // The body runs inside OpenFromMain, before Stop in finally; the main window is
                // returned for checks after the body.
                return Ui.OpenFromMain<AdvancedConfig_7662>("127.0.0.62", form => body(form, (GatewayDevice)standin.Devices[0]));
            }
            finally
            {
                standin.Stop();
            }
        }

        private static T C<T>(AdvancedConfig_7662 form, string name) { return Ui.Get<T>(form, name); }

        private static void Set(AdvancedConfig_7662 form, string name, string text) { C<Control>(form, name).Text = text; }

        /// <summary>
        /// sender and e are optional; a null e becomes EventArgs.Empty, and the target can be the
        /// form or one of its dialogs.
        /// </summary>
        private static void Click(object form, string handler, object sender = null, EventArgs e = null)
        {
            Ui.Call(form, handler, sender, e ?? EventArgs.Empty);
        }

        // Request command in master mode: function code index, slave ID, start address, count.
        private static void AddCommand(AdvancedConfig_7662 form, int fc, string id, string addr, string count)
        {
            // fc is an index into ReqcmdFC_CB, not the Modbus function code: in master mode index
            // 6 adds a "15 (WDO)" row and index 2 a "3 (RAO)" row.
            C<ComboBox>(form, "ReqcmdFC_CB").SelectedIndex = fc;
            Set(form, "ReqcmdID_TB", id);
            Set(form, "ReqcmdAddr_TB", addr);
            Set(form, "ReqcmdCount_TB", count);
            // ID, address and count are read from the boxes when the add handler runs.
            Click(form, "ReqcmdAdd_BTN_Click");
        }

        // Write 16 coils (PFN output 2 bytes) and read 4 holding registers (PFN input 8 bytes).
        private static void AddTwoCommands(AdvancedConfig_7662 form)
        {
            // Order matters: the first command takes output bytes 3~4 and the second input bytes
            // 4~11, as the rows in the tests show.
            AddCommand(form, 6, "1", "0", "16");
            AddCommand(form, 2, "2", "100", "4");
        }

        private static string[] Row(DataGridView grid, int row)
        {
            // One string per column; Convert.ToString turns a null cell into "", which the log
            // rows expect for a record without a function name.
            string[] cells = new string[grid.Columns.Count];
            for (int i = 0; i < cells.Length; i++) cells[i] = Convert.ToString(grid.Rows[row].Cells[i].Value);
            return cells;
        }

        private static ModuleParameter_7662 Module(AdvancedConfig_7662 form, int i)
        {
            // module[i] follows the i-th command row: after row 0 is deleted, what was module 1
            // becomes module 0.
            return Ui.Get<Parameters_7662>(form, "ModbusPrm").module[i];
        }

        [Fact]
        public void Open_shows_type_firmware_and_lists()
        {
            Open((form, dev) =>
            {
                Assert.Equal("GW-7662", C<Label>(form, "type_LB").Text);
                Assert.Equal("v1.2", C<Label>(form, "fw_ver_LB").Text);
                Assert.Equal("9600", C<ComboBox>(form, "MPrmBaud_CB").Text);
                // Master mode lists eight function codes, and the timer that checks the setting
                // boxes is already running.
                Assert.Equal(8, C<ComboBox>(form, "ReqcmdFC_CB").Items.Count);
                Assert.Equal(5, C<TabControl>(form, "tabControl1").TabCount);
                Assert.True(C<Timer>(form, "timer1").Enabled);
            });
        }

        [Fact]
        public void Modbus_settings_and_their_ranges()
        {
            Open((form, dev) =>
            {
                // These choices are checked below as indexes in ModbusPrm, not as the texts they
                // show.
                C<ComboBox>(form, "MPrmBaud_CB").SelectedIndex = 7;
                C<ComboBox>(form, "MPrmLineCTL_CB").SelectedIndex = 5;
                C<ComboBox>(form, "MPrmFormat_CB").SelectedIndex = 1;
                C<ComboBox>(form, "MPrmStopmode_CB").SelectedIndex = 1;
                Set(form, "MPrmTimeout_TB", "2000");
                // Polling 5 is under the minimum, so one tick reports the range 10~10000 and
                // writes 10 back into the box.
                Set(form, "MPrmPolling_TB", "5");
                Assert.Equal(new[] { "Range: 10~10000" }, Ui.Answering(DialogResult.OK, () => Click(form, "timer1_Tick")));
                Assert.Equal("10", C<TextBox>(form, "MPrmPolling_TB").Text);

                // Set_Settings copies the form into ModbusPrm; because of the tick before it, the
                // polling value read is the corrected 10.
                Ui.Call(form, "Set_Settings");
                Parameters_7662 prm = Ui.Get<Parameters_7662>(form, "ModbusPrm");
                Assert.Equal(new[] { 7, 5, 1, 1, 10, 2000 }, new int[] { prm.comport.baudidx, prm.comport.linectlidx, prm.user_paras.Modbus_Format,
                    prm.user_paras.Stop_mode, prm.user_paras.Polling_interval_time, prm.user_paras.Timeout_value });
                Set(form, "MPrmTimeout_TB", "x");                       // pasted text: taken as out of range
                Assert.Equal(new[] { "Range: 100~10000" }, Ui.Answering(DialogResult.OK, () => Click(form, "timer1_Tick")));
                Assert.Equal("100", C<TextBox>(form, "MPrmTimeout_TB").Text);

                C<ComboBox>(form, "MPrmType_CB").SelectedIndex = 1;    // slave: slave ID instead of polling
                Assert.True(C<TextBox>(form, "MPrmSlaveID_TB").Enabled);
                Assert.False(C<TextBox>(form, "MPrmPolling_TB").Enabled);
                // Switching to slave also changes the function code box, which then shows DO
                // (0xxxx).
                Assert.Equal("DO (0xxxx)", C<ComboBox>(form, "ReqcmdFC_CB").Text);
            });
        }

        [Fact]
        public void Commands_add_modify_delete_with_mapping_and_totals()
        {
            Open((form, dev) =>
            {
                DataGridView grid = C<DataGridView>(form, "ReqCmd_DGV");
                AddTwoCommands(form);
                // The last two cells are the PFN input and output byte ranges; a write has only an
                // output range and a read only an input range.
                Assert.Equal(new[] { "1", "15 (WDO)", "0", "16", "No", "N/A", "3~4" }, Row(grid, 0));
                Assert.Equal(new[] { "2", "3 (RAO)", "100", "4", "No", "4~11", "N/A" }, Row(grid, 1));
                Click(form, "timer1_Tick");
                // Each total is the last mapped byte plus one: 11 + 1 = 12 in, 4 + 1 = 5 out.
                Assert.Equal("12", C<TextBox>(form, "ReqcmdTotalIN_TB").Text);
                Assert.Equal("5", C<TextBox>(form, "ReqcmdTotalOUT_TB").Text);

                grid.CurrentCell = grid[0, 1];
                // Modify rewrites the current row, row 1, with the new count: 40 registers are 80
                // bytes, so its input range becomes 4 + 80 - 1 = 83.
                Set(form, "ReqcmdCount_TB", "40");
                Click(form, "ReqcmdModify_BTN_Click");
                Assert.Equal("4~83", grid.Rows[1].Cells[5].Value);
                Click(form, "timer1_Tick");
                // With 84 input bytes the tick suggests rotary switch 2, with 128 bytes each way.
                Assert.Equal("RSW:2 Input:128Byte Output:128Byte", C<Label>(form, "Suggest_Module_LB").Text);

                // Marks the second command's safe values so the test can see them move to index 0
                // when the first command is deleted.
                Module(form, 1).safeval[0] = 0x5A;
                grid.CurrentCell = grid[0, 0];
                Click(form, "ReqcmdDel_BTN_Click");
                // The remaining command keeps its range 4~83; the delete does not shift it down.
                Assert.Equal(new[] { "2", "3 (RAO)", "100", "40", "No", "4~83", "N/A" }, Row(grid, 0));
                Assert.Equal(0x5A, Module(form, 0).safeval[0]);
                // A non-number in the address box is reported at once, without a tick, and 0 is
                // put back.
                Assert.Equal(new[] { "Range: 0~65535" }, Ui.Answering(DialogResult.OK, () => Set(form, "ReqcmdAddr_TB", "x")));
                Assert.Equal("0", C<TextBox>(form, "ReqcmdAddr_TB").Text);

                C<ComboBox>(form, "MPrmType_CB").SelectedIndex = 1;    // slave: slave types with their mapping table
                C<ComboBox>(form, "ReqcmdFC_CB").SelectedIndex = 2;
                Set(form, "ReqcmdCount_TB", "8");
                Click(form, "ReqcmdAdd_BTN_Click");
                // The slave AO row covers registers 40001~40008 and takes 16 input bytes, 4~19; it
                // is row 0 because the mode change removed the master commands.
                Assert.Equal(new[] { "1", "AO", "40001~40008", "8", "No", "4~19", "N/A" }, Row(grid, 0));
            });
        }

        [Fact]
        public void Add_past_the_IO_length_limit_is_refused()
        {
            Open((form, dev) =>
            {
                for (int i = 0; i < 3; i++) AddCommand(form, 3, "1", "0", "64");    // 3 x 128 bytes + 4 system bytes
                // A fourth 128-byte command would pass the limit, so it is refused with this
                // message and the grid keeps three rows.
                Assert.Equal(new[] { "This Command would exceed the allowed Max. data length limits" },
                             Ui.Answering(DialogResult.OK, () => AddCommand(form, 3, "1", "0", "64")));
                Assert.Equal(3, C<DataGridView>(form, "ReqCmd_DGV").Rows.Count);
                AddCommand(form, 3, "ab", "0", "1");                   // a slave ID that is no number adds nothing
                Assert.Equal(3, C<DataGridView>(form, "ReqCmd_DGV").Rows.Count);
            });
        }

        [Fact]
        public void Safe_values_of_a_command()
        {
            Open((form, dev) =>
            {
                C<ComboBox>(form, "MPrmStopmode_CB").SelectedIndex = 1;
                AddTwoCommands(form);
                // WithDialog runs the double-click and then the body on the SafeValConfig dialog
                // that opens; the first command writes 16 coils, so the dialog asks for 2 bytes.
                Ui.WithDialog<SafeValConfig>(() => Click(form, "ReqCmd_DGV_CellDoubleClick", C<DataGridView>(form, "ReqCmd_DGV"), Cell00), dlg =>
                {
                    Assert.Equal("Command 1 : ID 1, 2 Byte(s)", Ui.Get<Label>(dlg, "cmd_LB").Text);
                    Assert.Equal("00 00", Ui.Get<TextBox>(dlg, "safeval_TB").Text);
                    Ui.Get<TextBox>(dlg, "safeval_TB").Text = "A5 5A";
                    // OK stores the hex text in module 0; only the command's two bytes change, and
                    // byte 2 stays 0.
                    Click(dlg, "OK_BTN_Click");
                });
                Assert.Equal(new byte[] { 0xA5, 0x5A, 0 }, new ArraySegment<byte>(Module(form, 0).safeval, 0, 3));
            });
        }

        [Fact]
        public void Load_from_device_shows_settings_and_safe_values()
        {
            Open((form, dev) =>
            {
                C<ComboBox>(form, "MPrmStopmode_CB").SelectedIndex = 1;
                AddTwoCommands(form);
                Module(form, 0).safeval[0] = 0x3C;
                Ui.Call(form, "Set_Settings");                          // what Save to Device uploads
                // One safe value block for each of four modules, then the settings block with
                // index 0; each call returns true when the device takes it.
                for (int i = 0; i < 4; i++) Assert.True((bool)Ui.Call(form, "Send_SafeValue", i));
                Assert.True((bool)Ui.Call(form, "Send_Dev_Settings", 0));

                // The form is cleared by hand so that the load has to bring these values back from
                // the device.
                C<ComboBox>(form, "MPrmStopmode_CB").SelectedIndex = 0;
                C<DataGridView>(form, "ReqCmd_DGV").Rows.Clear();
                Module(form, 0).safeval[0] = 0;
                Assert.Equal(new[] { "Download Settings OK!!" }, Ui.Answering(DialogResult.OK, () => Click(form, "Ldev_BTN_Click")));
                Assert.Equal(new[] { "2", "3 (RAO)", "100", "4", "No", "4~11", "N/A" }, Row(C<DataGridView>(form, "ReqCmd_DGV"), 1));
                Assert.Equal(1, C<ComboBox>(form, "MPrmStopmode_CB").SelectedIndex);
                Assert.Equal(0x3C, Module(form, 0).safeval[0]);

                bool sent = true;
                // With the device socket closed Send_SafeValue returns false, and Answering takes
                // care of any message it shows.
                form.dev_sock.Close();
                Ui.Answering(DialogResult.OK, () => sent = (bool)Ui.Call(form, "Send_SafeValue", 0));
                Assert.False(sent);
            });
        }

        [Fact]
        public void Save_to_device_restarts_it_and_the_main_window_searches_again()
        {
            MainForm main = Open((form, dev) =>
            {
                C<ComboBox>(form, "MPrmStopmode_CB").SelectedIndex = 1;
                AddTwoCommands(form);
                Module(form, 0).safeval[1] = 0x81;
                dev.Name = "gw-restarted";
                Set(form, "MPrmPolling_TB", "");                        // a cleared setting: nothing is saved
                Assert.Empty(Ui.Answering(DialogResult.Yes, () => Click(form, "Sdev_BTN_Click")));
                Set(form, "MPrmPolling_TB", "100");
                // Yes answers the save question; after the upload the form flags a restart.
                Ui.Answering(DialogResult.Yes, () => Click(form, "Sdev_BTN_Click"));
                Assert.True(form.IsDeviceRestart);
                Assert.Equal(2, dev.settings[0][9]);                    // command count
                // Five bytes: the length 0x0005, the two safe bytes 00 81, and 0x84, the XOR of
                // the four bytes before it (0x05 ^ 0x81).
                Assert.Equal(new byte[] { 0, 5, 0, 0x81, 0x84 }, dev.safe_values[0]);
            });
            Assert.Contains(Ui.Get<ListView>(main, "dev_listView").Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "gw-restarted");
        }

        [Fact]
        public void Save_to_file_and_load_from_file()
        {
            // A fixed file in the temp folder, deleted before and after the test so a file from an
            // earlier run can't be read.
            string ini = Path.Combine(Path.GetTempPath(), "gw7662_test.ini");
            File.Delete(ini);
            try
            {
                Open((form, dev) =>
                {
                    AddTwoCommands(form);
                    FileDialogAnswer(C<SaveFileDialog>(form, "saveFileDialog1"), ini, () => Click(form, "Sfile_BTN_Click"));
                    // Spaces are removed before the search, so spacing around = does not matter.
                    Assert.Contains("cmd_1_count=4", File.ReadAllText(ini).Replace(" ", ""));

                    C<ComboBox>(form, "MPrmType_CB").SelectedIndex = 1;    // clears the commands
                    FileDialogAnswer(C<OpenFileDialog>(form, "openFileDialog1"), ini, () => Click(form, "Lfile_BTN_Click"));
                    // Loading brings back master mode and the first command row from the file.
                    Assert.Equal(0, C<ComboBox>(form, "MPrmType_CB").SelectedIndex);
                    Assert.Equal(new[] { "1", "15 (WDO)", "0", "16", "No", "N/A", "3~4" }, Row(C<DataGridView>(form, "ReqCmd_DGV"), 0));

                    // A baud value that is not a number makes the load report the file as corrupt.
                    File.WriteAllText(ini, "[CommonPrm]\nbaud=x\n");
                    Assert.Equal(new[] { "File Corruption!!" },
                        Ui.Answering(DialogResult.OK, () => FileDialogAnswer(C<OpenFileDialog>(form, "openFileDialog1"), ini, () => Click(form, "Lfile_BTN_Click"))));
                });
            }
            finally
            {
                File.Delete(ini);
            }
        }

        // Runs action; the file dialog it shows (Mono's) is given path and closed with its Open/Save button.
        internal static void FileDialogAnswer(FileDialog dialog, string path, Action action)
        {
            // Fires every 100 ms while action blocks in the modal dialog, until the dialog's form
            // is visible.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The private fields openSaveButton and fileNameComboBox of Mono's FileDialog give
                // the button and the name box; before the dialog is built, the button or its form
                // can still be null.
                Button ok = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                Form shown = ok == null ? null : ok.FindForm();
                if (shown == null || !shown.Visible) return;
                // Stopped before the click so that a later tick can't answer a second time.
                timer.Stop();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ok.PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even when action throws, so the timer can't act on a dialog shown
                // later.
                timer.Dispose();
            }
        }

        [Fact]
        public void Modbus_test_writes_outputs_and_reads_inputs_on_the_timer()
        {
            Open((form, dev) =>
            {
                AddCommand(form, 2, "1", "0", "2");                     // PFN input bytes 0..3
                AddCommand(form, 6, "1", "0", "16");                    // PFN output bytes 0..1
                C<TabControl>(form, "tabControl1").SelectedIndex = 1;
                DataGridView list = C<DataGridView>(form, "CmdList_DGV"), test = C<DataGridView>(form, "CmdTest_DGV");
                Assert.Equal(2, list.Rows.Count);
                // On the test tab Sdev uploads the Modbus test settings, which the device keeps
                // under index 1.
                Assert.Equal(new[] { "Upload Modbus Test settings OK. " }, Ui.Answering(DialogResult.OK, () => Click(form, "Sdev_BTN_Click")));
                Assert.True(dev.settings.ContainsKey(1));

                // no command clicked: the timer reads the first command's input
                dev.test_output[0] = 0x12;
                dev.test_output[1] = 0x34;
                DateTime end = DateTime.Now.AddSeconds(5);
                while ((string)test.Rows[0].Cells[8].Value != "1234" && DateTime.Now < end) Application.DoEvents();
                // Cell 8 holds the data as hex; the second command's output still reads 0000.
                Assert.Equal(new[] { "1234", "0000" }, new[] { test.Rows[0].Cells[8].Value, test.Rows[1].Cells[8].Value });

                list.CurrentCell = list[0, 1];
                // Clicking the second command in the list selects it for the test buttons.
                Click(form, "CmdList_DGV_CellClick", list, new DataGridViewCellEventArgs(0, 1));
                Click(form, "Mtest_AH_BTN_Click");
                // After AH the cell shows FF, and Send then writes 0xFF to both output bytes while
                // byte 2 stays 0.
                Assert.Equal("FF", test.Rows[1].Cells[8].Value);
                Assert.Equal(new[] { "Send Modbus Command OK. " }, Ui.Answering(DialogResult.OK, () => Click(form, "Mtest_Send_BTN_Click")));
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0 }, new ArraySegment<byte>(dev.test_output, 0, 3));

                form.dev_sock.Close();
                // A closed socket gives the failure message, and the tab control is enabled again
                // afterwards.
                Assert.Contains("Send Modbus Command Failed(2) !!", Ui.Answering(DialogResult.OK, () => Click(form, "Mtest_Send_BTN_Click")));
                Assert.True(C<TabControl>(form, "tabControl1").Enabled);
            });
        }

        [Fact]
        public void Diagnostics_and_history_diagnostics()
        {
            Open((form, dev) =>
            {
                // Both updates run under one Answering so that any message either of them shows is
                // answered.
                Ui.Answering(DialogResult.OK, () => { Click(form, "updateDiag_BTN_Click"); Click(form, "Update_HisDiag_BTN_Click"); });
                ListView diag = C<ListView>(form, "Diag_listView"), his = C<ListView>(form, "HisDiag_listView1");
                Assert.Equal("1", C<TextBox>(form, "Diagcnt_TB").Text);
                // The first current entry: raw bytes 0x01 0x0C shown as Module 1 Error and
                // Response Message Timeout.
                Assert.Equal(new[] { "0x01  0x0C", "Module 1 Error", "Response Message Timeout" },
                             new[] { diag.Items[0].Text, diag.Items[0].SubItems[1].Text, diag.Items[0].SubItems[2].Text });
                Assert.Equal("3", C<TextBox>(form, "HisDiagCnt_TB").Text);
                Assert.Equal("Device Failed to Respond", his.Items[1].SubItems[2].Text);
            });
        }

        [Fact]
        public void Communication_log_read_shown_and_saved()
        {
            Open((form, dev) =>
            {
                // A copy of the first log record with byte 8 changed to 7, which the grid shows
                // with an empty function cell.
                byte[] unnamed = (byte[])dev.log_records[0].Clone();
                unnamed[8] = 7;
                dev.log_records.Add(unnamed);
                Click(form, "updateLog_BTN_Click");
                DataGridView log = C<DataGridView>(form, "Log_dataGridView");
                Assert.Equal(5, log.Rows.Count);
                Assert.Equal(new[] { "1000", "RDO", "Tx", "01 01 00 00 00 08 3D CC" }, Row(log, 0));
                Assert.Equal(new[] { "1150", "RAO", "Rx", "Response Message Timeout" }, Row(log, 3));
                Assert.Equal(new[] { "1000", "", "Tx", "01 01 00 00 00 08 3D CC" }, Row(log, 4));

                // Files in the Personal folder are listed before and after, so only the file this
                // save writes is checked and then removed.
                string[] before = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GW-7662_CommLog_*.txt");
                Click(form, "saveLog_BTN_Click");
                string[] saved = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GW-7662_CommLog_*.txt").Except(before).ToArray();
                Assert.Single(saved);
                Assert.Contains("01 01 00 00 00 08 3D CC", File.ReadAllText(saved[0]));
                File.Delete(saved[0]);

                dev.log_write_index = 0;                                // wrapped: the records from index 2 on
                Click(form, "updateLog_BTN_Click");
                // Reading from index 2 puts records 2, 3 and 4 first, so the added copy moves from
                // row 4 to row 2.
                Assert.Equal(new[] { "1000", "", "Tx", "01 01 00 00 00 08 3D CC" }, Row(log, 2));
            });
        }

        [Fact]
        public void Device_information()
        {
            Open((form, dev) =>
            {
                dev.RotarySwitch = 1;
                dev.ModuleSelect = 1;
                dev.PlcConnection = 1;
                Click(form, "updateInfo_BTN_Click");
                ListView info = C<ListView>(form, "Info_listView");
                Assert.Equal(3, info.Items.Count);
                Assert.Equal(new[] { "1", "ONLINE", "RSW:1 Input:64Byte Output:64Byte" },
                             new[] { info.Items[0].SubItems[1].Text, info.Items[1].SubItems[1].Text, info.Items[2].SubItems[1].Text });
            });
        }

        [Fact]
        public void Download_with_a_wrong_checksum_is_refused()
        {
            Open((form, dev) =>
            {
                // Block builds a settings block from eight bytes; flipping every bit of its last
                // byte breaks the checksum.
                byte[] settings = GatewayDevice.Block(new byte[] { 3, 0, 1, 0, 100, 3, 232, 0 });
                settings[settings.Length - 1] ^= 0xFF;
                dev.settings[0] = settings;
                // The load then stops at the download step with error 3.
                Assert.Equal(new[] { "Command failed(3) (Download Settings) !!" },
                             Ui.Answering(DialogResult.OK, () => Click(form, "Ldev_BTN_Click")));
            });
        }
    }
}
