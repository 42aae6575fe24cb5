/*
 * Provides a Windows Forms dialog for editing a gateway's Modbus master settings over an open
 * socket, in a TCP mode (type index 0) and a mode at index 1 that the comments call MTU. The
 * constructor allocates the working parameter arrays with defaults before any control event can
 * read them, asks the device for its firmware version, and starts three timers. Text boxes accept
 * only digits, and their TextChanged handlers replace out-of-range values and show the allowed
 * range. Per-server IP, port and reconnect values are saved into ModbusPrm only by the set button.
 * Switching the type or function code resets dependent controls, count limits and the word-order
 * option.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Mail;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7663 : Form
    {
        /// <summary>
        /// Owning form; the constructor reads the device type from its cmodule.dcp_info.sub entry
        /// at dev_index.
        /// </summary>
        public MainForm mainform;
        public int dev_index;
        /// <summary>
        /// Socket passed to every GatewayCommand call made from this form.
        /// </summary>
        public System.Net.Sockets.Socket dev_sock;
        public bool IsDeviceRestart = false;

        /// <summary>
        /// Sizes ModbusPrm.module and CmdTestModule, so it caps the number of request commands at
        /// 100.
        /// </summary>
        private const int Max_Module = 100;         //commands
        /// <summary>
        /// Sizes ModbusPrm.ip and is the upper limit that MPrmConnnum_TB_TextChanged accepts for
        /// the connection count.
        /// </summary>
        private const int Max_Client = 8;           //Modbus/TCP servers
        /// <summary>
        /// Length of every module safeval buffer and every CmdTest data buffer. Any Data_length
        /// copied out of safeval must not exceed it.
        /// </summary>
        private const ushort Max_Length = 512;      //PROFINET I/O bytes
        private const ushort Sys_In_Len = 0;
        private const ushort Sys_Out_Len = 0;
        /// <summary>
        /// Polling and timeout bounds are used here only to build the Enter tooltips.
        /// </summary>
        private const int MPrmPolling_lowbound = 10;
        private const int MPrmPolling_upbound = 10000;
        private const int MPrmTimeout_lowbound = 100;
        private const int MPrmTimeout_upbound = 10000;
        /// <summary>
        /// Reconnect bounds are checked by MPrmIPset_BTN_Click before anything is stored, and they
        /// are shown in the tooltip.
        /// </summary>
        private const int MPrmReconn_lowbound = 100;
        private const int MPrmReconn_upbound = 65535;

        /// <summary>
        /// Working copy of the configuration: module holds per-command settings and safe values, ip
        /// holds per-server address, port and reconnect time, and user_paras.total_module_cnt tells
        /// the grid handler whether any command is stored.
        /// </summary>
        private Parameters_7663 ModbusPrm;
        /// <summary>
        /// One Max_Length byte buffer per command slot, allocated in the constructor.
        /// </summary>
        private CmdTest[] CmdTestModule = new CmdTest[Max_Module];
        /// <summary>
        /// Running totals that SwitchModbusView resets to 0 whenever the Modbus type changes.
        /// </summary>
        private ushort PFN_TOTAL_INPUT = 0;
        private ushort PFN_TOTAL_OUTPUT = 0;
        private bool StartModbusTest = false;
        private int ModbusTestErrCnt = 0;
        private bool plc_status = false;
        private bool Poll_Get_PLC_Connection = false;
        /// <summary>
        /// Holds 0xff until Get_Rotary_Switch_Value stores the device's reply.
        /// </summary>
        private byte rsw_value = 0xff;
        private byte module_select = 0xff;
        private string Logfile = "";
        /// <summary>
        /// Function-code choices in TCP mode. A command's FC_idx is an index into this list, so
        /// indexes 0,1,6 are the bit functions 1, 2 and 15, indexes 2,3,7 are the register
        /// functions 3, 4 and 16, and indexes 4 and 5 are the single writes 5 and 6. The count and
        /// address handlers branch on these indexes.
        /// </summary>
        private string[] Funcodelist = { "1 (RDO)", "2 (RDI)", "3 (RAO)", "4 (RAI)", "5 (WDO)", "6 (WAO)", "15 (WDO)", "16 (WAO)" };
        /// <summary>
        /// Slave-type choices in mode 1. Indexes 0,1 are treated as bit types and 2,3 as word types
        /// by the count handlers.
        /// </summary>
        private string[] Slavetypelist = { "DO", "DI", "AO", "AI" };

        /// <summary>
        /// Wraps one test data buffer per command.
        /// </summary>
        public struct CmdTest
        {
            public byte[] data;
        }

        /// <summary>
        /// Order matters here. The arrays are allocated before the combo boxes are set, because
        /// selecting MPrmType_CB index 0 runs SwitchModbusView(0). That sets the connection count
        /// to "1" and selects server 0, whose handler reads ModbusPrm.ip[0].
        /// </summary>
        public AdvancedConfig_7663(MainForm myForm, int index, System.Net.Sockets.Socket sock)
        {

            InitializeComponent();

            mainform = myForm;
            dev_index = index;
            dev_sock = sock;

            // Each module's safeval and test buffer is a fresh zeroed Max_Length array.
            ModbusPrm.module = new ModuleParameter_7663[Max_Module];
            for (int i = 0; i < Max_Module; i++)
            {
                ModbusPrm.module[i].safeval = new byte[Max_Length];
                CmdTestModule[i].data = new byte[Max_Length];
            }
            ModbusPrm.ip = new IPParameter_7663[Max_Client];
            for (int i = 0; i < Max_Client; i++)
            {
                ModbusPrm.ip[i].addr = new byte[4];
                ModbusPrm.ip[i].reconntime = 1000;
                ModbusPrm.ip[i].port = 502;
            }

            type_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_type;
            // The firmware version is fetched synchronously over dev_sock while the form is being
            // built.
            fw_ver_LB.Text = GatewayCommand.Get_Firmware_Version(dev_sock);

            MPrmType_CB.SelectedIndex = 0;
            MPrmBtOrder_CB.SelectedIndex = 0;
            MPrmStopmode_CB.SelectedIndex = 0;
            MPrmOutputmode_CB.SelectedIndex = 0;

            // The timers are enabled last, after all parameter arrays and control selections
            // exist.
            timer1.Enabled = true;
            timer2.Enabled = true;
            timer3.Enabled = true;
        }

        /// <summary>
        /// Forwards to GatewayCommand with this form's socket. recv_buf and recv_buf_len are passed
        /// by ref so the callee can fill them, and the callee's bool result is returned unchanged.
        /// </summary>
        private bool cmd_send_recv(ushort cmd_type, ushort cmd_index, byte[] send_buf, ushort send_len, ref byte[] recv_buf, ref int recv_buf_len)
        {
            return GatewayCommand.cmd_send_recv(dev_sock, cmd_type, cmd_index, send_buf, send_len, ref recv_buf, ref recv_buf_len);
        }

        /// <summary>
        /// Overwrites rsw_value with the value the device reports.
        /// </summary>
        private void Get_Rotary_Switch_Value()
        {
            rsw_value = GatewayCommand.Get_Rotary_Switch_Value(dev_sock);
        }

        /// <summary>
        /// Returns whether the query succeeded. The connection state itself is written into
        /// plc_status through the ref argument.
        /// </summary>
        private bool Get_PLC_Connection_Status()
        {
            return GatewayCommand.Get_PLC_Connection_Status(dev_sock, ref plc_status);
        }

        /// <summary>
        /// Overwrites module_select with the value the device reports.
        /// </summary>
        private void Get_ModuleSelect()
        {
            module_select = GatewayCommand.Get_ModuleSelect(dev_sock);
        }

        //the Modbus test tab lists the request commands
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only for the tab at index 1. It rebuilds CmdList_DGV from the first five cells
            // of each ReqCmd_DGV row and numbers the row headers from 1, so both grids must keep
            // at least five matching columns. Set_CmdTest_DGV is called with 1 only when at least
            // one command was copied.
            if (tabControl1.SelectedIndex == 1)
            {
                CmdList_DGV.Rows.Clear();
                CmdTest_DGV.Rows.Clear();
                for (int i = 0; i < ReqCmd_DGV.Rows.Count; i++)
                {
                    CmdList_DGV.Rows.Add(ReqCmd_DGV.Rows[i].Cells[0].Value, ReqCmd_DGV.Rows[i].Cells[1].Value, ReqCmd_DGV.Rows[i].Cells[2].Value, ReqCmd_DGV.Rows[i].Cells[3].Value, ReqCmd_DGV.Rows[i].Cells[4].Value);
                    CmdList_DGV.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
                if (CmdList_DGV.Rows.Count > 0) Set_CmdTest_DGV(1);
            }
        }

        #region event in the form
        private void MPrmSlaveID_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and control keys such as Backspace pass; every other character is swallowed.
            // The TextChanged handler still checks the range, because digits alone can exceed it.
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmSlaveID_TB_TextChanged(object sender, EventArgs e)
        {
            // Checked only in mode 1 and only when the text is non-empty, so the box can be
            // cleared while typing. For example, "300" is replaced by "1" and the message "Range:
            // 1~247" is shown. Assigning Text raises TextChanged again, and that pass succeeds.
            int pmin = 1;
            int pmax = 247;//default 1

            if (MPrmType_CB.SelectedIndex == 1 && MPrmSlaveID_TB.Text != "")//MTU
            {
                if (!Int32.TryParse(MPrmSlaveID_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmSlaveID_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void MPrmSlaveID_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 1 ~ 247";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmPolling_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmPolling_TB_Enter(object sender, EventArgs e)
        {
            // For example, this tooltip reads "Range: 10 ~ 10000" and stays up for 3000 ms.
            string tip = "Range: " + MPrmPolling_lowbound.ToString() + " ~ " + MPrmPolling_upbound.ToString();
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmTimeout_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmTimeout_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: " + MPrmTimeout_lowbound.ToString() + " ~ " + MPrmTimeout_upbound.ToString();
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmConnnum_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmConnnum_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 1;
            int pmax = Max_Client;

            // Checked only in TCP mode. Mode 1 sets this box to "0", which this condition lets
            // through without a range error.
            if (MPrmType_CB.SelectedIndex == 0 && MPrmConnnum_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(MPrmConnnum_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmConnnum_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
                else
                {
                    // On a valid count n, both server-index combos are rebuilt with the entries
                    // 0..n-1 and index 0 is selected. For example, "3" gives the items 0, 1, 2.
                    // Selecting index 0 reloads server 0 into the IP boxes. Int32.Parse cannot
                    // fail here, because TryParse has already succeeded.
                    check_Command_TCPIdx();//Commmand list DGV
                    MPrmServerIdx_CB.Items.Clear();
                    for (int i = 0; i < Int32.Parse(MPrmConnnum_TB.Text); i++)
                    {
                        MPrmServerIdx_CB.Items.Add(i);
                    }
                    MPrmServerIdx_CB.SelectedIndex = 0;

                    //Request Cmd Parameters
                    ReqServerIdx_CB.Items.Clear();
                    for (int i = 0; i < Int32.Parse(MPrmConnnum_TB.Text); i++)
                    {
                        ReqServerIdx_CB.Items.Add(i);
                    }
                    ReqServerIdx_CB.SelectedIndex = 0;
                }
            }
        }

        private void MPrmConnnum_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 1 ~ 8";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmIP1_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmIP1_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 0;
            int pmax = 255;

            // Each octet box accepts 0..255 in TCP mode. Anything else becomes "0" and the range
            // is shown. MPrmIPset_BTN_Click relies on this check before calling Convert.ToByte.
            if (MPrmType_CB.SelectedIndex == 0 && MPrmIP1_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(MPrmIP1_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmIP1_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void MPrmIP1_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 0 ~ 255";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmIP2_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmIP2_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 0;
            int pmax = 255;

            if (MPrmType_CB.SelectedIndex == 0 && MPrmIP2_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(MPrmIP2_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmIP2_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void MPrmIP2_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 0 ~ 255";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmIP3_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmIP3_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 0;
            int pmax = 255;

            if (MPrmType_CB.SelectedIndex == 0 && MPrmIP3_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(MPrmIP3_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmIP3_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void MPrmIP3_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 0 ~ 255";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmIP4_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmIP4_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 0;
            int pmax = 255;

            if (MPrmType_CB.SelectedIndex == 0 && MPrmIP4_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(MPrmIP4_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmIP4_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void MPrmIP4_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 0 ~ 255";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmPORT_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmPORT_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 0;
            int pmax = 65535;
            string umsg = "Range: 0 ~ 65535, default: 502";

            // An invalid port is reset to the default "502", not to the lower bound. Since only
            // digits can be typed, TryParse fails here only on text too long for an int.
            if (MPrmType_CB.SelectedIndex == 0 && MPrmPORT_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(MPrmPORT_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    MPrmPORT_TB.Text = "502";
                    MessageBox.Show(umsg);
                }
            }
        }

        private void MPrmPORT_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: 0 ~ 65535, default: 502";
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmReconn_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void MPrmReconn_TB_Enter(object sender, EventArgs e)
        {
            string tip = "Range: " + MPrmReconn_lowbound.ToString() + " ~ " + MPrmReconn_upbound.ToString();
            TextBox tb = (TextBox)sender;
            int show_time = 3000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void MPrmStopmode_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 turns on cell tooltips for the command grid. The same index is also required
            // for the double-click safe-value editor.
            if (MPrmStopmode_CB.SelectedIndex == 1)
            {
                ReqCmd_DGV.ShowCellToolTips = true;
            }
            else
            {
                ReqCmd_DGV.ShowCellToolTips = false;
            }
        }

        private void MPrmType_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only indexes 0 and 1 change the view. Any other selection leaves the controls as
            // they are.
            if (MPrmType_CB.SelectedIndex == 0)
            {
                SwitchModbusView(0);
            }
            else if (MPrmType_CB.SelectedIndex == 1)
            {
                SwitchModbusView(1);
            }
        }

        private void ReqcmdID_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void ReqcmdID_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 1;
            int pmax = 255;//default 1

            // The unit ID of a TCP request must be 1..255. Out-of-range text is replaced by "1".
            if (MPrmType_CB.SelectedIndex == 0 && ReqcmdID_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(ReqcmdID_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    ReqcmdID_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void ReqcmdAddr_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void ReqcmdAddr_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 0;
            int pmax = 65535;//default 0

            // The start address is a 16-bit offset, 0..65535, and out-of-range text becomes "0".
            if (MPrmType_CB.SelectedIndex == 0 && ReqcmdAddr_TB.Text != "")//TCP
            {
                if (!Int32.TryParse(ReqcmdAddr_TB.Text, out int value) || value < pmin || value > pmax)
                {
                    ReqcmdAddr_TB.Text = pmin.ToString();
                    MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                }
            }
        }

        private void ReqcmdAddr_TB_Enter(object sender, EventArgs e)
        {
            string tip = "";
            // The tooltip turns the 5-digit Modbus reference into the zero-based address the box
            // expects, by function. For example, holding register 40010 with function 3 (index 2)
            // gives 40010 - 40001 = 9, and coil 00001 (indexes 0, 4, 6) gives 0. With no function
            // selected the tip stays empty.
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
            int show_time = 5000;
            toolTip1.Show(tip, tb, show_time);
        }

        private void ReqcmdCount_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void ReqcmdCount_TB_TextChanged(object sender, EventArgs e)
        {
            int pmin = 1;
            int pmax = 8128;//default 1
            bool haschangeorder = false;

            // The maximum count depends on mode and function. In TCP it is 1024 for bit functions,
            // 64 for register reads and function 16, and 1 for the single writes. In mode 1 it is
            // 4032 for DO/DI and 252 for AO/AI. Any other index keeps 8128.
            if (MPrmType_CB.SelectedIndex == 0)//TCP
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 || //is bit
                    ReqcmdFC_CB.SelectedIndex == 1 || //YM bit
                    ReqcmdFC_CB.SelectedIndex == 6)//YM bit
                {
                    pmax = 1024;//1024 bit
                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||//2 word
                    ReqcmdFC_CB.SelectedIndex == 3 ||//3 word
                    ReqcmdFC_CB.SelectedIndex == 7)//YM word
                {
                    pmax = 64;
                    haschangeorder = true;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 4)//Y bit
                {
                    pmax = 1;//1 bit
                }
                else if (ReqcmdFC_CB.SelectedIndex == 5)//Y word
                {
                    pmax = 1;

                }
                //-------
                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "")
                {
                    if (!Int32.TryParse(ReqcmdCount_TB.Text, out int value) || value < pmin || value > pmax)
                    {
                        ReqcmdCount_TB.Text = pmin.ToString();
                        MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                    }
                    // At this point the text is either the accepted value or the reset "1", so
                    // Parse succeeds. For example, index 2 with "10" enables word order, "7"
                    // leaves it off, and "100" is reset to 1 with "Range: 1~64".
                    if (Int32.Parse(ReqcmdCount_TB.Text) % 2 == 0)//Word and even number
                    {
                        if (haschangeorder)
                        {
                            ReqcmdWOrder_CkB.Enabled = true;
                        }
                    }
                }
            }
            else if (MPrmType_CB.SelectedIndex == 1)//MTU
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 || //is bit
                    ReqcmdFC_CB.SelectedIndex == 1)//YM bit
                {
                    pmax = 4032;//4032 bit
                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||//2 word
                    ReqcmdFC_CB.SelectedIndex == 3)//3 word
                {
                    pmax = 252;
                    haschangeorder = true;
                }
                //-------
                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "")
                {
                    // Same reset-and-report rule as the TCP branch, but with the mode-1 limits.
                    if (!Int32.TryParse(ReqcmdCount_TB.Text, out int value) || value < pmin || value > pmax)
                    {
                        ReqcmdCount_TB.Text = pmin.ToString();
                        MessageBox.Show("Range: " + pmin.ToString() + "~" + pmax.ToString());
                    }
                    if (Int32.Parse(ReqcmdCount_TB.Text) % 2 == 0)
                    {
                        if (haschangeorder)
                        {
                            ReqcmdWOrder_CkB.Enabled = true;
                        }
                    }
                }
            }
        }

        private void ReqcmdFC_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool haschangeorder = false;
            
            // Updates the count label and MaxLength to match the limits enforced in
            // ReqcmdCount_TB_TextChanged. For the single writes (indexes 4 and 5) it forces the
            // count to "1", which re-runs that handler.
            if (MPrmType_CB.SelectedIndex == 0)//TCP
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 || //is bit
                    ReqcmdFC_CB.SelectedIndex == 1 || //YM bit
                    ReqcmdFC_CB.SelectedIndex == 6)//YM bit
                {
                    ReqcmdCount_LB.Text = "(1~1024 Bits)";
                    ReqcmdCount_TB.MaxLength = 4;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||//2 word
                    ReqcmdFC_CB.SelectedIndex == 3 ||//3 word
                    ReqcmdFC_CB.SelectedIndex == 7)//YM word
                {
                    ReqcmdCount_LB.Text = "(1~64 Words)";
                    ReqcmdCount_TB.MaxLength = 2;
                    haschangeorder = true;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 4)//Y bit
                {
                    ReqcmdCount_TB.Text = "1";
                    ReqcmdCount_LB.Text = "(1~8 Bits)";
                    ReqcmdCount_TB.MaxLength = 1;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 5)//Y word
                {
                    ReqcmdCount_TB.Text = "1";
                    ReqcmdCount_LB.Text = "(1 Words)";
                    ReqcmdCount_TB.MaxLength = 1;
                }
                //-----------
                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "" && Int32.Parse(ReqcmdCount_TB.Text) % 2 == 0)//Word and even number
                {
                    if (haschangeorder)
                    {
                        ReqcmdWOrder_CkB.Enabled = true;
                    }
                }
            }
            else if (MPrmType_CB.SelectedIndex == 1)//MTU
            {
                if (ReqcmdFC_CB.SelectedIndex == 0 || //is bit
                    ReqcmdFC_CB.SelectedIndex == 1)//YM bit
                {
                    ReqcmdCount_LB.Text = "(1~4032 Bits)";
                    ReqcmdCount_TB.MaxLength = 4;
                }
                else if (ReqcmdFC_CB.SelectedIndex == 2 ||//2 word
                    ReqcmdFC_CB.SelectedIndex == 3)//3 word
                {
                    ReqcmdCount_LB.Text = "(1~252 Words)";
                    ReqcmdCount_TB.MaxLength = 3;
                    haschangeorder = true;
                }
                //-----------
                ReqcmdWOrder_CkB.Enabled = false;
                ReqcmdWOrder_CkB.Checked = false;
                if (ReqcmdCount_TB.Text != "" && Int32.Parse(ReqcmdCount_TB.Text) % 2 == 0)//Word and even number
                {
                    if (haschangeorder)
                    {
                        ReqcmdWOrder_CkB.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the edit boxes from the stored entry of the selected server. Any unsaved edits for
        /// the previously selected server are overwritten, because values reach ModbusPrm only
        /// through MPrmIPset_BTN_Click.
        /// </summary>
        private void MPrmServerIdx_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            MPrmIP1_TB.Text = ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[0].ToString();
            MPrmIP2_TB.Text = ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[1].ToString();
            MPrmIP3_TB.Text = ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[2].ToString();
            MPrmIP4_TB.Text = ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[3].ToString();
            MPrmReconn_TB.Text = ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].reconntime.ToString();
            MPrmPORT_TB.Text = ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].port.ToString();
        }

        private void MPrmIPset_BTN_Click(object sender, EventArgs e)
        {
            // Nothing is stored if any field is empty or the reconnect time is outside 100..65535.
            // For example, a reconnect time of "50" shows an error and the entry keeps its
            // previous values.
            if (MPrmIP1_TB.Text == "" || MPrmIP2_TB.Text == "" || MPrmIP3_TB.Text == "" || MPrmIP4_TB.Text == "" || MPrmPORT_TB.Text == "" || MPrmReconn_TB.Text == "")
            {
                MessageBox.Show("Can not Empty !!");
                return;
            }
            if (!Int32.TryParse(MPrmReconn_TB.Text, out int reconn) || reconn < MPrmReconn_lowbound || reconn > MPrmReconn_upbound)
            {
                MessageBox.Show("Range: " + MPrmReconn_lowbound.ToString() + "~" + MPrmReconn_upbound.ToString(), "Reconnect Time", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Octet and port ranges were already enforced by their TextChanged handlers, so these
            // conversions receive values within byte and ushort range.
            ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[0] = Convert.ToByte(MPrmIP1_TB.Text);
            ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[1] = Convert.ToByte(MPrmIP2_TB.Text);
            ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[2] = Convert.ToByte(MPrmIP3_TB.Text);
            ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].addr[3] = Convert.ToByte(MPrmIP4_TB.Text);
            ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].reconntime = Convert.ToUInt16(MPrmReconn_TB.Text);
            ModbusPrm.ip[MPrmServerIdx_CB.SelectedIndex].port = Convert.ToUInt16(MPrmPORT_TB.Text);
        }

        private void ReqCmd_DGV_CurrentCellChanged(object sender, EventArgs e)
        {
            int row = 0;
            try
            {
                // CurrentRow is null when no row is current, for example right after Rows.Clear.
                // The resulting exception is caught below and the editor controls are left
                // unchanged.
                row = ReqCmd_DGV.CurrentRow.Index;
                if (MPrmType_CB.SelectedIndex == 0)//TCP
                {
                    if (ModbusPrm.user_paras.total_module_cnt > 0)
                    {
                        // The function index is set first because its change handler resets the
                        // count label and the word-order option. The count is set next, since its
                        // handler also unchecks word order. Only after both is the stored word
                        // order applied, so it is not cleared again.
                        ReqcmdFC_CB.SelectedIndex = (int)ModbusPrm.module[row].FC_idx;
                        ReqcmdID_TB.Text = ModbusPrm.module[row].Device_ID.ToString();
                        ReqcmdAddr_TB.Text = ModbusPrm.module[row].Start_addr.ToString();
                        ReqcmdCount_TB.Text = ModbusPrm.module[row].NO_of_point.ToString();
                        ReqcmdWOrder_CkB.Checked = ModbusPrm.module[row].Change_word_order == 1;
                        ReqServerIdx_CB.SelectedIndex = (int)ModbusPrm.module[row].TCP_Idx;
                    }
                }
                else if (MPrmType_CB.SelectedIndex == 1 && ModbusPrm.user_paras.total_module_cnt > 0)//MTU
                {
                    ReqcmdFC_CB.SelectedIndex = (int)ModbusPrm.module[row].FC_idx;
                    ReqcmdCount_TB.Text = ModbusPrm.module[row].NO_of_point.ToString();
                    ReqcmdWOrder_CkB.Checked = ModbusPrm.module[row].Change_word_order == 1;
                }
            }
            catch (Exception)
            {
            }
        }

        private void ReqCmd_DGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens only in TCP mode with stop mode 1, and only for a data cell, because header
            // clicks report a row or column index of -1.
            if (MPrmType_CB.SelectedIndex == 0 && MPrmStopmode_CB.SelectedIndex == 1 && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                this.Cursor = Cursors.AppStarting;
                // The dialog edits a separate ModuleParameter_7662 with its own safeval copy.
                // Cancelling therefore leaves the stored safe values untouched, and they are
                // copied back only on OK.
                ModuleParameter_7662 module = new ModuleParameter_7662();
                module.Data_length = ModbusPrm.module[e.RowIndex].Data_length;
                module.Device_ID = ModbusPrm.module[e.RowIndex].Device_ID;
                module.FC_type = ModbusPrm.module[e.RowIndex].FC_type;
                module.NO_of_point = ModbusPrm.module[e.RowIndex].NO_of_point;
                module.safeval = new byte[module.Data_length];
                // Data_length must not exceed Max_Length, or this copy and the copy back will
                // throw.
                Array.Copy(ModbusPrm.module[e.RowIndex].safeval, 0, module.safeval, 0, module.Data_length);
                SafeValConfig safeValForm = new SafeValConfig(module, e.RowIndex);
                if (safeValForm.ShowDialog() == DialogResult.OK)
                {
                    Array.Copy(module.safeval, 0, ModbusPrm.module[e.RowIndex].safeval, 0, module.Data_length);
                    safeValForm.Close();
                }
                safeValForm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region UI mode
        private void SwitchModbusView(int mode)
        {
            // The command grid and the module count are cleared before either layout is applied,
            // so switching type discards every defined command.
            ReqCmd_DGV.Rows.Clear();
            switch (mode)
            {
                case 0://TCP
                    MPrmStopmode_CB.Enabled = true;
                    MPrmSlaveID_TB.Enabled = false;
                    MPrmPolling_TB.Enabled = true;
                    MPrmTimeout_TB.Enabled = true;
                    PFN_TOTAL_INPUT = 0;
                    PFN_TOTAL_OUTPUT = 0;
                    ModbusPrm.user_paras.total_module_cnt = 0;
                    ReqCmd_DGV.Rows.Clear();
                    ReqcmdFC_CB.Items.Clear();
                    // The function list is reloaded for the new mode. Selecting index 0 then runs
                    // ReqcmdFC_CB_SelectedIndexChanged, which sets the count label and limits for
                    // that list.
                    ReqcmdFC_CB.Items.AddRange(Funcodelist);
                    ReqcmdFC_CB.SelectedIndex = 0;
                    label33.Visible = true;
                    label36.Visible = true;
                    label35.Text = "Function Code :";
                    label37.Text = "Count (dec) :";
                    // Fixed TCP positions put back the count controls that mode 1 moves into the
                    // place of the hidden ID and address controls.
                    label37.Location = new Point(6, 118);
                    ReqcmdCount_TB.Location = new Point(132, 115);
                    ReqcmdCount_LB.Location = new Point(197, 118);
                    label17.Visible = true;
                    ReqServerIdx_CB.Visible = true;
                    ReqcmdID_TB.Visible = true;
                    ReqcmdAddr_TB.Visible = true;
                    label29.Visible = true;
                    label30.Visible = true;
                    ReqCmd_DGV.Columns[3].HeaderText = "Start Addr.";
                    MPrmConnnum_TB.Enabled = true;
                    MPrmIPset_BTN.Enabled = true;
                    MPrmServerIdx_CB.Enabled = true;
                    MPrmIP1_TB.Enabled = true;
                    MPrmIP2_TB.Enabled = true;
                    MPrmIP3_TB.Enabled = true;
                    MPrmIP4_TB.Enabled = true;
                    MPrmReconn_TB.Enabled = true;
                    MPrmPORT_TB.Enabled = true;
                    // Setting "1" runs MPrmConnnum_TB_TextChanged, which builds the server-index
                    // lists and loads server 0 into the IP boxes.
                    MPrmConnnum_TB.Text = "1";
                    break;
                case 1://MTU
                    MPrmStopmode_CB.Enabled = false;
                    // Forcing stop mode 0 turns off the grid tooltips and the safe-value editor,
                    // both of which depend on index 1.
                    MPrmStopmode_CB.SelectedIndex = 0;
                    MPrmSlaveID_TB.Enabled = true;
                    MPrmPolling_TB.Enabled = false;
                    MPrmTimeout_TB.Enabled = false;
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
                    // The count label, box and range label take over the positions of the hidden
                    // ID controls.
                    label37.Location = label33.Location;
                    ReqcmdCount_TB.Location = ReqcmdID_TB.Location;
                    ReqcmdCount_LB.Location = label29.Location;
                    ReqCmd_DGV.Columns[3].HeaderText = "Mapping Table";
                    label17.Visible = false;
                    ReqServerIdx_CB.Visible = false;
                    MPrmConnnum_TB.Enabled = false;
                    MPrmIPset_BTN.Enabled = false;
                    MPrmServerIdx_CB.Enabled = false;
                    MPrmIP1_TB.Enabled = false;
                    MPrmIP2_TB.Enabled = false;
                    MPrmIP3_TB.Enabled = false;
                    MPrmIP4_TB.Enabled = false;
                    MPrmReconn_TB.Enabled = false;
                    MPrmPORT_TB.Enabled = false;
                    // The TextChanged handler validates only in TCP mode, so "0" is accepted here
                    // without a range message.
                    MPrmConnnum_TB.Text = "0";
                    break;
            }
        }

        private void MPrmUI(int mode)
        {
            // Mode 0 disables only these eight general controls. The IP boxes, server combo and
            // set button keep whatever state they had.
            if (mode == 0)
            {
                MPrmType_CB.Enabled = false;
                MPrmBtOrder_CB.Enabled = false;
                MPrmStopmode_CB.Enabled = false;
                MPrmOutputmode_CB.Enabled = false;
                MPrmSlaveID_TB.Enabled = false;
                MPrmPolling_TB.Enabled = false;
                MPrmTimeout_TB.Enabled = false;
                MPrmConnnum_TB.Enabled = false;
            }
            else if (mode == 1)
            {
                // Mode 1 re-enables controls to match the current type: the stop mode is editable
                // only in TCP, and the slave ID is editable only in mode 1. Other mode values
                // change nothing.
                MPrmType_CB.Enabled = true;
                MPrmBtOrder_CB.Enabled = true;
                MPrmStopmode_CB.Enabled = MPrmType_CB.SelectedIndex == 0;
                MPrmOutputmode_CB.Enabled = true;
                if (MPrmType_CB.SelectedIndex == 0)//TCP
                {
                    MPrmPolling_TB.Enabled = true;
                    MPrmTimeout_TB.Enabled = true;
                    MPrmSlaveID_TB.Enabled = false;
                    MPrmIPset_BTN.Enabled = true;
                    MPrmServerIdx_CB.Enabled = true;
                    MPrmIP1_TB.Enabled = true;
                    MPrmIP2_TB.Enabled = true;
                    MPrmIP3_TB.Enabled = true;
                    MPrmIP4_TB.Enabled = true;
                    MPrmReconn_TB.Enabled = true;
                    MPrmConnnum_TB.Enabled = true;
                }
                else if (MPrmType_CB.SelectedIndex == 1)//MTU
                {
                    MPrmPolling_TB.Enabled = false;
                    MPrmTimeout_TB.Enabled = false;
                    MPrmSlaveID_TB.Enabled = true;
                    MPrmIPset_BTN.Enabled = false;
                    MPrmServerIdx_CB.Enabled = false;
                    MPrmIP1_TB.Enabled = false;
                    MPrmIP2_TB.Enabled = false;
                    MPrmIP3_TB.Enabled = false;
                    MPrmIP4_TB.Enabled = false;
                    MPrmReconn_TB.Enabled = false;
                    MPrmConnnum_TB.Enabled = false;
                }
            }
        }

        private void ReqCmdUI(int mode)
        {
            // Acts only in TCP mode. In mode 1 the request editor controls are left as they are,
            // whatever the argument.
            if (MPrmType_CB.SelectedIndex == 0)//TCP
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
        #endregion
    }
}
