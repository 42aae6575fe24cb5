/*
 * Drives the GW-7663 configuration form end to end. Each test starts a Standin device on the
 * loopback adapter and opens the form through the main window's search and Advanced button. It
 * then edits controls and invokes private handlers by reflection through Ui. Message boxes are
 * answered by Ui.Answering, and the recorded texts are the checked outcome: an empty list means no
 * box appeared. Device state is read back from the form's ModbusPrm parameters or from the
 * Standin's GatewayDevice, so a test can change the device behind the form and see how the form
 * reacts. Start must run before Open, because Open looks for the address Start just took.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceStandin;
using Xunit;

namespace PFN_Tool.Tests
{
    // GW-7663 form (AdvancedConfig_7663), opened from the main window against the stand-in.
    public class Gw7663Tests
    {
        private static int ip = 40;     // a fresh device address for each stand-in

        private static Standin Start()
        {
            // The spec reads type@address/name, the same form MainFormTests passes to
            // Standin.Start.
            return Standin.Start("lo", "GW-7663@127.0.0." + (++ip) + "/gw-7663");
        }

        // Search on lo, choose our gateway, Advanced: body runs on the form the main window opens.
        private static bool Open(Action<AdvancedConfig_7663> body)
        {
            // ip is read here, not incremented, so this finds the device the latest Start created.
            MainForm main = MainFormTests.SearchAndChoose("127.0.0." + ip);
            AdvancedConfig_7663 opened = null;
            // The form is modal: the lambda runs on it while it is shown, and WithDialog closes it
            // afterwards, so opened is read only after the form has closed.
            Ui.WithDialog<AdvancedConfig_7663>(() => Ui.Call(main, "advanced_BTN_Click", null, EventArgs.Empty), f => { opened = f; body(f); });
            // Read after closing, so it reports whether the actions in body led the form to mark
            // the device for a restart.
            return opened.IsDeviceRestart;
        }

        private static void Run(Action<AdvancedConfig_7663, Standin> body)
        {
            Standin standin = Start();
            try
            {
                Open(f => body(f, standin));
            }
            finally
            {
                // Stop runs in the finally block, so a failing assertion inside the form still
                // shuts the device down before the next test takes a new address.
                standin.Stop();
            }
        }

        /// <summary>
        /// These helpers reach private controls by field name. Setting Text or SelectedIndex raises
        /// the control's change event, so the form's own validation handlers run as they would for
        /// a user edit.
        /// </summary>
        private static T C<T>(AdvancedConfig_7663 f, string name) { return Ui.Get<T>(f, name); }
        private static void Text(AdvancedConfig_7663 f, string name, string text) { C<TextBox>(f, name).Text = text; }
        private static void Index(AdvancedConfig_7663 f, string name, int i) { C<ComboBox>(f, name).SelectedIndex = i; }
        private static void Click(AdvancedConfig_7663 f, string handler) { Ui.Call(f, handler, null, EventArgs.Empty); }
        /// <summary>
        /// The form's parameter object, holding user_paras, the server list ip and the per-command
        /// module entries with their safe values.
        /// </summary>
        private static Parameters_7663 Prm(AdvancedConfig_7663 f) { return Ui.Get<Parameters_7663>(f, "ModbusPrm"); }

        // A request command: function code index, slave ID, start address, count, server index.
        private static List<string> Add(AdvancedConfig_7663 f, int fc, string id, string addr, string count, int server = 0)
        {
            // Each message box shown is answered with OK and its text returned; an empty list
            // means the command was accepted silently.
            return Ui.Answering(DialogResult.OK, () =>
            {
                // fc is an index into ReqcmdFC_CB, not a function code: index 2 lists as "3 (RAO)"
                // and index 7 as "16 (WAO)".
                Index(f, "ReqcmdFC_CB", fc);
                Text(f, "ReqcmdID_TB", id);
                Text(f, "ReqcmdAddr_TB", addr);
                Text(f, "ReqcmdCount_TB", count);
                Index(f, "ReqServerIdx_CB", server);
                Click(f, "ReqcmdAdd_BTN_Click");
            });
        }

        /// <summary>
        /// The cast to string yields null for an empty cell, which the log checks rely on.
        /// </summary>
        private static string Cell(DataGridView grid, int row, int col) { return (string)grid.Rows[row].Cells[col].Value; }

        // Two servers, a read command on server 0 and a write command on server 1.
        private static void TwoServersTwoCommands(AdvancedConfig_7663 f)
        {
            // A connection number of 2 adds a second entry to the server index lists, so server 1
            // can be chosen and a command can target it.
            Text(f, "MPrmConnnum_TB", "2");
            Index(f, "MPrmServerIdx_CB", 1);
            Text(f, "MPrmIP1_TB", "10"); Text(f, "MPrmIP2_TB", "0"); Text(f, "MPrmIP3_TB", "0"); Text(f, "MPrmIP4_TB", "9");
            Text(f, "MPrmPORT_TB", "1502");
            Text(f, "MPrmReconn_TB", "3000");
            // The address, port and reconnect time are stored for the selected server when the set
            // button is clicked.
            Click(f, "MPrmIPset_BTN_Click");
            Add(f, 2, "1", "0", "4", 0);       // 3 (RAO), 4 words
            Add(f, 7, "2", "10", "2", 1);      // 16 (WAO), 2 words
        }

        [Fact]
        public void The_main_window_opens_the_form_with_type_firmware_and_lists()
        {
            Run((f, s) =>
            {
                Assert.Equal("GW-7663", C<Label>(f, "type_LB").Text);
                Assert.Equal("v1.2", C<Label>(f, "fw_ver_LB").Text);
                // Defaults with no user edits are the first type, eight function codes, one server
                // index and port 502. timer1 and timer3 run from the start; later tests drive them
                // by calling their Tick handlers directly.
                Assert.Equal(0, C<ComboBox>(f, "MPrmType_CB").SelectedIndex);
                Assert.Equal(8, C<ComboBox>(f, "ReqcmdFC_CB").Items.Count);
                Assert.Single(C<ComboBox>(f, "MPrmServerIdx_CB").Items);
                Assert.Equal("502", C<TextBox>(f, "MPrmPORT_TB").Text);
                Assert.True(C<Timer>(f, "timer1").Enabled && C<Timer>(f, "timer3").Enabled);
            });
        }

        [Fact]
        public void Modbus_settings_are_taken_within_their_ranges()
        {
            Run((f, s) =>
            {
                Index(f, "MPrmBtOrder_CB", 1);
                Index(f, "MPrmStopmode_CB", 1);
                Index(f, "MPrmOutputmode_CB", 1);
                Text(f, "MPrmPolling_TB", "5");
                Text(f, "MPrmTimeout_TB", "20000");
                // timer1_Tick validates the polling and timeout boxes and shows one box per
                // out-of-range value: 5 is below 10, and 20000 is above 10000.
                List<string> texts = Ui.Answering(DialogResult.OK, () => Click(f, "timer1_Tick"));
                Assert.Equal(new[] { "Range: 10~10000", "Range: 100~10000" }, texts);
                // Set_Settings copies the controls into user_paras, and out-of-range entries
                // arrive at the nearest bound: polling 5 becomes 10 and timeout 20000 becomes
                // 10000.
                Ui.Call(f, "Set_Settings");
                CommonParameter_7663 p = Prm(f).user_paras;
                Assert.Equal(new[] { 0, 1, 1, 1, 10, 10000 }, new int[] { p.Modbus_type, p.Byte_Order, p.Stop_mode, p.Output_mode, p.Polling_interval_time, p.Timeout_value });
                Text(f, "MPrmPolling_TB", "");      // a cleared box waits for its value
                Text(f, "MPrmTimeout_TB", "x");     // pasted text: taken as out of range
                // Only one box appears: the "x" timeout is reported, while the empty polling box
                // is skipped.
                Assert.Equal(new[] { "Range: 100~10000" }, Ui.Answering(DialogResult.OK, () => Click(f, "timer1_Tick")));

                Index(f, "MPrmType_CB", 1);     // server (slave): slave ID 1~247, no servers
                // In server mode the connection number box is disabled.
                Assert.False(C<TextBox>(f, "MPrmConnnum_TB").Enabled);
                // The slave ID is checked on each text change, so setting 248 alone raises the
                // box, and the text is put back to 1.
                texts = Ui.Answering(DialogResult.OK, () => Text(f, "MPrmSlaveID_TB", "248"));
                Assert.Equal(new[] { "Range: 1~247" }, texts);
                Assert.Equal("1", C<TextBox>(f, "MPrmSlaveID_TB").Text);
            });
        }

        [Fact]
        public void Commands_are_added_modified_deleted_within_the_limits()
        {
            Run((f, s) =>
            {
                DataGridView grid = C<DataGridView>(f, "ReqCmd_DGV");
                Add(f, 2, "1", "0", "4");       // 3 (RAO) 4 words: 8 input bytes
                Add(f, 7, "2", "10", "2");      // 16 (WAO) 2 words: 4 output bytes
                // The columns are server index, slave ID, function code, address, count, a "No"
                // column, then the input and output byte ranges. For example, 4 words are 8 bytes,
                // shown as 0~7, and a write command has N/A for input.
                Assert.Equal(new[] { "0", "1", "3 (RAO)", "0", "4", "No", "0~7", "N/A" }, Row(grid, 0));
                Assert.Equal(new[] { "0", "2", "16 (WAO)", "10", "2", "No", "N/A", "0~3" }, Row(grid, 1));

                // The DataGridView indexer takes the column first, so grid[0, 0] selects row 0,
                // which Modify then edits.
                grid.CurrentCell = grid[0, 0];
                Text(f, "ReqcmdCount_TB", "8");
                Ui.Answering(DialogResult.OK, () => Click(f, "ReqcmdModify_BTN_Click"));
                // A count of 8 words gives 16 input bytes, so the range becomes 0~15.
                Assert.Equal("0~15", Cell(grid, 0, 6));
                // After a timer1_Tick the totals are 16 input bytes from row 0 and 4 output bytes
                // from row 1. The suggested module for these is RSW:0 with 32 bytes each way.
                Click(f, "timer1_Tick");
                Assert.Equal("16", C<TextBox>(f, "ReqcmdTotalIN_TB").Text);
                Assert.Equal("4", C<TextBox>(f, "ReqcmdTotalOUT_TB").Text);
                Assert.Equal("RSW:0 Input:32Byte Output:32Byte", C<Label>(f, "Suggest_Module_LB").Text);

                // grid[0, 1] is row 1, the write command, so after the delete only the read
                // command remains.
                grid.CurrentCell = grid[0, 1];
                Click(f, "ReqcmdDel_BTN_Click");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Empty(Add(f, 2, "1", "0", ""));      // a cleared count adds nothing
                Assert.Equal(1, grid.Rows.Count);

                // the I/O length limit (512 bytes): 64 words more fit three times, not a fourth time
                for (int i = 0; i < 3; i++) Assert.Empty(Add(f, 3, "1", "0", "64"));
                // Row 0 holds 16 input bytes. Three reads of 64 words add 3 × 128 bytes for 400 in
                // total. A fourth would reach 528, above 512, so it is refused with one message
                // and the grid keeps four rows.
                Assert.Equal(new[] { "This Command would exceed the allowed Max. data length limits" }, Add(f, 3, "1", "0", "64"));
                Assert.Equal(4, grid.Rows.Count);
                Click(f, "timer1_Tick");
                Assert.Equal("400", C<TextBox>(f, "ReqcmdTotalIN_TB").Text);
                // At 400 input bytes the suggestion rises to RSW:5 with 512 bytes each way.
                Assert.Equal("RSW:5 Input:512Byte Output:512Byte", C<Label>(f, "Suggest_Module_LB").Text);
            });
        }

        [Fact]
        public void Safe_values_of_a_command_are_edited_on_double_click()
        {
            Run((f, s) =>
            {
                Add(f, 7, "1", "0", "2");       // 16 (WAO), 4 bytes
                // Stop mode is set to index 1 before the double-click on row 0 opens the
                // SafeValConfig dialog for that command.
                Index(f, "MPrmStopmode_CB", 1);
                Ui.WithDialog<SafeValConfig>(() => Ui.Call(f, "ReqCmd_DGV_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0)), d =>
                {
                    // The dialog shows one hex pair per output byte: four here for two words, all
                    // zero before any edit.
                    Assert.Equal("00 00 00 00", Ui.Get<TextBox>(d, "safeval_TB").Text);
                    Ui.Get<TextBox>(d, "safeval_TB").Text = "12 34 56 78";
                    Ui.Call(d, "OK_BTN_Click", null, EventArgs.Empty);
                });
                // Only the command's four bytes are written; the fifth byte of safeval stays 0.
                Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 0 }, new ArraySegment<byte>(Prm(f).module[0].safeval, 0, 5));

                Add(f, 7, "2", "0", "1");
                // Written directly into the second command's safe values so their movement can be
                // seen.
                Prm(f).module[1].safeval[0] = 0x9A;
                C<DataGridView>(f, "ReqCmd_DGV").CurrentCell = C<DataGridView>(f, "ReqCmd_DGV")[0, 0];
                Click(f, "ReqcmdDel_BTN_Click");
                // Deleting row 0 shifts the later command's safe values up into module[0] along
                // with its row.
                Assert.Equal(0x9A, Prm(f).module[0].safeval[0]);
            });
        }

        [Fact]
        public void Settings_saved_to_the_device_restart_it_and_load_back()
        {
            Standin standin = Start();
            try
            {
                List<string> texts = null;
                bool restart = Open(f =>
                {
                    Ui.Call(f, "Set_Settings");
                    // Send_Dev_Settings is called directly after Set_Settings and returns true
                    // even with no commands in the grid.
                    Assert.True((bool)Ui.Call(f, "Send_Dev_Settings", 0));     // no commands yet
                    Assert.Equal(new[] { "Download Settings OK!!" }, Ui.Answering(DialogResult.OK, () => Click(f, "Ldev_BTN_Click")));
                    TwoServersTwoCommands(f);
                    Text(f, "MPrmPolling_TB", "");          // a cleared setting: nothing is saved
                    // The save is answered Yes, yet with the cleared box no message at all is
                    // shown.
                    Assert.Empty(Ui.Answering(DialogResult.Yes, () => Click(f, "Sdev_BTN_Click")));
                    Text(f, "MPrmPolling_TB", "100");
                    Index(f, "MPrmStopmode_CB", 1);
                    Prm(f).module[1].safeval[0] = 0x12;     // safe values of the write command
                    // The second save, with valid values, shows two boxes, the second saying the
                    // device will be reset. Open returns the form's restart flag once the form
                    // closes.
                    texts = Ui.Answering(DialogResult.Yes, () => Click(f, "Sdev_BTN_Click"));
                });
                Assert.True(restart);
                Assert.Equal(2, texts.Count);
                Assert.Contains("will be reset", texts[1]);

                // A second form on the same Standin device, since Start was not called again,
                // loads what the first saved: connection number, stop mode, both rows, the safe
                // value, and server 1's address, port and reconnect time.
                Open(f =>
                {
                    texts = Ui.Answering(DialogResult.OK, () => Click(f, "Ldev_BTN_Click"));
                    Assert.Equal(new[] { "Download Settings OK!!" }, texts);
                    Assert.Equal("2", C<TextBox>(f, "MPrmConnnum_TB").Text);
                    Assert.Equal(1, C<ComboBox>(f, "MPrmStopmode_CB").SelectedIndex);
                    DataGridView grid = C<DataGridView>(f, "ReqCmd_DGV");
                    Assert.Equal(new[] { "0", "1", "3 (RAO)", "0", "4", "No", "0~7", "N/A" }, Row(grid, 0));
                    // The write command keeps server index 1 here, where the single-server grid of
                    // the command test showed 0.
                    Assert.Equal(new[] { "1", "2", "16 (WAO)", "10", "2", "No", "N/A", "0~3" }, Row(grid, 1));
                    Assert.Equal(0x12, Prm(f).module[1].safeval[0]);
                    IPParameter_7663 server = Prm(f).ip[1];
                    Assert.Equal(new byte[] { 10, 0, 0, 9 }, server.addr);
                    Assert.Equal(new[] { 1502, 3000 }, new int[] { server.port, server.reconntime });
                });
            }
            finally
            {
                standin.Stop();
            }
        }

        [Fact]
        public void Settings_saved_to_a_file_load_back()
        {
            // A fixed name in the temp folder, deleted before and after the test, so a file left
            // by an earlier run cannot be loaded.
            string ini = Path.Combine(Path.GetTempPath(), "gw7663_test.ini");
            File.Delete(ini);
            try
            {
                Run((f, s) =>
                {
                    TwoServersTwoCommands(f);
                    FileDialogAnswer(f, "saveFileDialog1", ini, "Sfile_BTN_Click");
                    // Spaces are removed before matching, so the check holds whether or not the
                    // file puts spaces around the equals sign.
                    Assert.Contains("server_1_port=1502", File.ReadAllText(ini).Replace(" ", ""));

                    Index(f, "MPrmType_CB", 1);     // server (slave): the commands go
                    // Loading the file after the switch to server mode brings back the connection
                    // number, the second command row and server 1's values.
                    FileDialogAnswer(f, "openFileDialog1", ini, "Lfile_BTN_Click");
                    Assert.Equal("2", C<TextBox>(f, "MPrmConnnum_TB").Text);
                    Assert.Equal(new[] { "1", "2", "16 (WAO)", "10", "2", "No", "N/A", "0~3" }, Row(C<DataGridView>(f, "ReqCmd_DGV"), 1));
                    Assert.Equal(new[] { 10, 9, 1502, 3000 }, new int[] { Prm(f).ip[1].addr[0], Prm(f).ip[1].addr[3], Prm(f).ip[1].port, Prm(f).ip[1].reconntime });
                });
            }
            finally
            {
                File.Delete(ini);
            }
        }

        // The file dialog the handler shows is answered with path.
        private static void FileDialogAnswer(AdvancedConfig_7663 f, string dialog, string path, string handler)
        {
            // The FileDialog field is passed with the path and an action that clicks the handler,
            // so Gw7662Tests.FileDialogAnswer can answer the dialog the click shows.
            Gw7662Tests.FileDialogAnswer(C<FileDialog>(f, dialog), path, () => Click(f, handler));
        }

        [Fact]
        public void Modbus_test_writes_a_command_and_reads_the_input_on_the_timer()
        {
            Run((f, s) =>
            {
                Add(f, 2, "1", "0", "2");       // 3 (RAO) at input 0..3: the stand-in loops output back to input
                Add(f, 7, "1", "0", "2");       // 16 (WAO) at output 0..3
                // Tab 1 lists the commands in CmdList_DGV. With this tab selected, the same Sdev
                // handler reports an upload of the Modbus test settings.
                C<TabControl>(f, "tabControl1").SelectedIndex = 1;
                DataGridView list = C<DataGridView>(f, "CmdList_DGV");
                Assert.Equal(2, list.Rows.Count);
                List<string> texts = Ui.Answering(DialogResult.OK, () => Click(f, "Sdev_BTN_Click"));
                Assert.Equal(new[] { "Upload Modbus Test settings OK. " }, texts);

                // no command clicked: the timer reads the first command's input
                DataGridView test = C<DataGridView>(f, "CmdTest_DGV");
                ((GatewayDevice)s.Devices[0]).test_output[2] = 0x56;
                // Output byte 2, set on the device, shows up through the loop on the input side.
                // Bytes 00 00 56 00 read as the words 0000 and 5600 in value column 8.
                Click(f, "timer2_Tick");
                Assert.Equal(new[] { "0000", "5600" }, new[] { Cell(test, 0, 8), Cell(test, 1, 8) });

                list.CurrentCell = list[0, 1];
                // The cell click selects the write command in row 1, so the Mtest buttons act on
                // it; AH fills its value column with FFFF.
                Ui.Call(f, "CmdList_DGV_CellClick", list, new DataGridViewCellEventArgs(0, 1));
                Click(f, "Mtest_AH_BTN_Click");
                Assert.Equal("FFFF", Cell(test, 1, 8));
                texts = Ui.Answering(DialogResult.OK, () => Click(f, "Mtest_Send_BTN_Click"));
                Assert.Equal(new[] { "Send Modbus Command OK. " }, texts);
                // The send writes both words, so the first four output bytes on the device are all
                // 0xFF.
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, new ArraySegment<byte>(((GatewayDevice)s.Devices[0]).test_output, 0, 4));

                s.Stop();
                // With the device stopped, the send fails and reports code 2 in its message, and
                // the tab control is left enabled afterwards.
                Assert.Contains("Send Modbus Command Failed(2) !!", Ui.Answering(DialogResult.OK, () => Click(f, "Mtest_Send_BTN_Click")));
                Assert.True(C<TabControl>(f, "tabControl1").Enabled);
            });
        }

        [Fact]
        public void Diagnostics_log_and_device_information()
        {
            Run((f, s) =>
            {
                List<string> texts = Ui.Answering(DialogResult.OK, () => Click(f, "updateDiag_BTN_Click"));
                // The diagnostic update lists one entry, with its code text, module and message
                // shown in the list view's columns.
                Assert.Equal(new[] { "Update Diagbistic Msg. OK !!" }, texts);
                Assert.Equal("1", C<TextBox>(f, "Diagcnt_TB").Text);
                ListViewItem diag = C<ListView>(f, "Diag_listView").Items[0];
                Assert.Equal(new[] { "0x01  0x0C", "Module 1 Error", "Response Message Timeout" }, new[] { diag.Text, diag.SubItems[1].Text, diag.SubItems[2].Text });

                // A copy of the first log record that differs only in byte 8, appended as a fifth
                // record.
                byte[] unnamed = (byte[])((GatewayDevice)s.Devices[0]).log_records[0].Clone();
                unnamed[8] = 7;
                ((GatewayDevice)s.Devices[0]).log_records.Add(unnamed);
                // A log update shows no message box.
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Click(f, "updateLog_BTN_Click")));
                DataGridView log = C<DataGridView>(f, "Log_dataGridView");
                Assert.Equal(5, log.Rows.Count);
                // Row 4 is the appended copy: with byte 8 set to 7 its second column gets no text,
                // where row 1 shows RDO.
                Assert.Equal(new[] { "1000", null, "Tx" }, new[] { Cell(log, 4, 0), Cell(log, 4, 1), Cell(log, 4, 2) });
                Assert.Equal(new[] { "RDO", "Rx", "01 01 01 5A D1 B3" }, new[] { Cell(log, 1, 1), Cell(log, 1, 2), Cell(log, 1, 3) });
                Assert.Equal("Response Message Timeout", Cell(log, 3, 3));
                // The Logfile field gathers the record data as lines ending in CRLF, and the saved
                // file contains the same lines.
                Assert.Contains("01 01 01 5A D1 B3\r\n", Ui.Get<string>(f, "Logfile"));
                // Files present before the save are excluded, so only the one new log file is
                // checked and then deleted.
                string[] before = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GW-7663_CommLog_*.txt");
                Click(f, "saveLog_BTN_Click");
                string[] saved = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GW-7663_CommLog_*.txt").Except(before).ToArray();
                Assert.Single(saved);
                Assert.Contains("01 01 01 5A D1 B3\r\n", File.ReadAllText(saved[0]));
                File.Delete(saved[0]);
                ((GatewayDevice)s.Devices[0]).log_write_index = 0;     // wrapped: the records from index 2 on
                Click(f, "updateLog_BTN_Click");
                // After the wrap, the appended record, the fifth of five, comes third, at row 2.
                Assert.Equal(new[] { "1000", null, "Tx" }, new[] { Cell(log, 2, 0), Cell(log, 2, 1), Cell(log, 2, 2) });

                GatewayDevice device = (GatewayDevice)s.Devices[0];
                device.RotarySwitch = 3;
                device.PlcConnection = 1;
                device.ModuleSelect = 2;
                // The info list shows the rotary switch value, PLC connection 1 as ONLINE, and
                // RSW:2 with 128 bytes each way for module select 2.
                Click(f, "updateInfo_BTN_Click");
                ListView info = C<ListView>(f, "Info_listView");
                Assert.Equal(new[] { "3", "ONLINE", "RSW:2 Input:128Byte Output:128Byte" },
                             new[] { info.Items[0].SubItems[1].Text, info.Items[1].SubItems[1].Text, info.Items[2].SubItems[1].Text });
            });
        }

        [Fact]
        public void Servers_are_set_by_index_and_commands_follow_the_connection_number()
        {
            Run((f, s) =>
            {
                TwoServersTwoCommands(f);
                // The connection number sets how many server indexes are offered for commands.
                Assert.Equal(2, C<ComboBox>(f, "ReqServerIdx_CB").Items.Count);
                Index(f, "MPrmServerIdx_CB", 0);
                // Server 0 was never set, so its fourth IP byte shows 0. Switching back to index 1
                // reloads the stored values into the boxes.
                Assert.Equal("0", C<TextBox>(f, "MPrmIP4_TB").Text);
                Index(f, "MPrmServerIdx_CB", 1);
                Assert.Equal(new[] { "10", "9", "1502", "3000" }, new[] { C<TextBox>(f, "MPrmIP1_TB").Text, C<TextBox>(f, "MPrmIP4_TB").Text,
                                                                            C<TextBox>(f, "MPrmPORT_TB").Text, C<TextBox>(f, "MPrmReconn_TB").Text });
                // The command added for server 1 keeps index 1 in column 0.
                Assert.Equal("1", Cell(C<DataGridView>(f, "ReqCmd_DGV"), 1, 0));

                // a cleared box or a reconnect time out of range is not set
                Text(f, "MPrmIP1_TB", "");
                // An empty IP box stops the set with a message.
                Assert.Equal(new[] { "Can not Empty !!" }, Ui.Answering(DialogResult.OK, () => Click(f, "MPrmIPset_BTN_Click")));
                Text(f, "MPrmIP1_TB", "10");
                Text(f, "MPrmReconn_TB", "50");
                Assert.Contains("Range: 100~65535", Ui.Answering(DialogResult.OK, () => Click(f, "MPrmIPset_BTN_Click")));
                // A reconnect time of 50 is below 100 and is not stored, so server 1 keeps 3000.
                Assert.Equal(3000, Prm(f).ip[1].reconntime);

                // an IP byte or a port out of range is refused
                List<string> texts = Ui.Answering(DialogResult.OK, () => { Text(f, "MPrmIP2_TB", "256"); Text(f, "MPrmPORT_TB", "65536"); Text(f, "MPrmIP3_TB", "x"); });
                // Each box is checked on its text change, in the order they were set: 256 and the
                // non-number x raise the byte range message, and 65536 raises the port range
                // message.
                Assert.Equal(new[] { "Range: 0~255", "Range: 0 ~ 65535, default: 502", "Range: 0~255" }, texts);
                // Refused values are replaced: the IP bytes by 0 and the port by its default 502.
                Assert.Equal(new[] { "0", "502", "0" }, new[] { C<TextBox>(f, "MPrmIP2_TB").Text, C<TextBox>(f, "MPrmPORT_TB").Text, C<TextBox>(f, "MPrmIP3_TB").Text });

                // one connection left: the command on server 1 goes
                Text(f, "MPrmConnnum_TB", "1");
                // Lowering the connection number to 1 removes the command bound to server 1.
                Assert.Equal(1, C<DataGridView>(f, "ReqCmd_DGV").Rows.Count);
            });
        }

        [Fact]
        public void The_PLC_connection_is_polled_and_a_silent_device_is_reported()
        {
            Standin standin = Start();
            try
            {
                Open(f =>
                {
                    ((GatewayDevice)standin.Devices[0]).PlcConnection = 1;
                    // timer3_Tick polls the PLC connection and stores the result in plc_status.
                    Click(f, "timer3_Tick");
                    Assert.True(Ui.Get<bool>(f, "plc_status"));
                    standin.Stop();
                    // With the device stopped, the next poll shows one error box and stops timer3,
                    // so the error is not repeated.
                    List<string> texts = Ui.Answering(DialogResult.OK, () => Click(f, "timer3_Tick"));
                    Assert.Equal(new[] { "Connection with Device Error !!\r\nPlease close this form and wait a moment and try again" }, texts);
                    Assert.False(C<Timer>(f, "timer3").Enabled);

                    bool loaded = true, sent = true;
                    // Both calls run inside Answering so any box they show is closed; each returns
                    // false when the device does not answer.
                    Ui.Answering(DialogResult.OK, () => { loaded = (bool)Ui.Call(f, "Load_SafeValue", 0); sent = (bool)Ui.Call(f, "Send_SafeValue", 0); });
                    Assert.False(loaded);
                    Assert.False(sent);
                });
            }
            finally
            {
                standin.Stop();
            }
        }

        private static string[] Row(DataGridView grid, int row)
        {
            string[] cells = new string[8];
            // Reads the eight columns of a command row as strings, with null for empty cells.
            for (int k = 0; k < 8; k++) cells[k] = Cell(grid, row, k);
            return cells;
        }
    }
}
