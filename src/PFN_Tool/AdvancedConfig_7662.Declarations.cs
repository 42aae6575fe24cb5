/*
 * Holds the state and setup of a Windows Forms dialog that sets a device's Modbus serial
 * parameters and tests Modbus commands over a socket. The constructor saves the main form, the
 * device index and the socket, then InitializeUserComponent allocates the per-module buffers,
 * fills in control defaults, reads the device type and firmware version, and starts both timers.
 * Closing the form clears the test flag and stops the timers. Small private wrappers pass dev_sock
 * to GatewayCommand and store the results in fields such as rsw_value, plc_status and
 * module_select.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System;
using System.Net.Sockets;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : Form
    {
        public struct CmdTest
        {
            public byte[] data;
        }

        public class UartPrm
        {
            public enum Modbus_Type { Master = 0, Slave = 1 };     // MPrmType_CB: 0 master (function codes), 1 slave (slave types)
            public enum FuncCodeIdx { ReadCoilStatus = 0, ReadInputStatus, ReadHoldingRegisters, ReadInputRegister,
                                      WriteSingleCoil, WriteSingleRegister, WriteMultipleCoil, WriteMultipleRegisters };
            /// <summary>
            /// Values 5 and 6 each belong to two members, so casting 5 or 6 to this enum cannot
            /// tell which name was meant.
            /// </summary>
            public enum FC_Select { WC_type = 1, WR_type = 2, RD_type = 3, RA_type = 4, RDI_type = 5, RIA_type = 6,
                                    DO_type = 5, AO_type = 6, DI_type = 7, AI_type = 8 };
            public enum FC_idx_Select { DO_type = 0, DI_type = 1, AO_type = 2, AI_type = 3 };
            public enum PfnAddr_Info { Pfn_out_info = 0, Pfn_in_info = 1 };
        }
        public enum ADIO_Type { digital = 1, analog = 2 };
        public enum Modbus_Format { hex16 = 0, ASCII = 1 };

        /// <summary>
        /// Sets the length of both ModbusPrm.module and CmdTestModule, while Max_Length sets the
        /// size of each safeval and data buffer inside them.
        /// </summary>
        private const int Max_Module = 100;
        private const int Max_Length = 512;
        private const ushort Sys_In_Len = 4;
        private const ushort Sys_Out_Len = 3;
        /// <summary>
        /// The defaults set in InitializeUserComponent fall inside these ranges: polling 100 lies
        /// within 10 to 10000, and timeout 1000 lies within 100 to 10000.
        /// </summary>
        private const int MPrmPolling_lowbound = 10;
        private const int MPrmPolling_upbound = 10000;
        private const int MPrmTimeout_lowbound = 100;
        private const int MPrmTimeout_upbound = 10000;

        /// <summary>
        /// Entries follow the order of FuncCodeIdx, so index 6 (WriteMultipleCoil) gives function
        /// code 15.
        /// </summary>
        private string[] Funcodelist = { "01 Read Coil Status (0xxxx)", "02 Read Input Status (1xxxx)",
                                         "03 Read Holding Registers (4xxxx)", "04 Read Input Registers (3xxxx)",
                                         "05 Write Single Coil (0xxxx)", "06 Write Single Register (4xxxx)",
                                         "15 Write Multiple Coils (0xxxx)", "16 Write Multiple Registers (4xxxx)" };
        /// <summary>
        /// Entries follow the order of FC_idx_Select: DO, DI, AO, AI.
        /// </summary>
        private string[] Slavetypelist = { "DO (0xxxx)", "DI (1xxxx)", "AO (4xxxx)", "AI (3xxxx)" };

        public MainForm mainform;
        public int dev_index;
        public Socket dev_sock;
        public bool IsDeviceRestart = false;
        private Parameters_7662 ModbusPrm;
        private CmdTest[] CmdTestModule;
        private ushort PFN_TOTAL_INPUT = 0;
        private ushort PFN_TOTAL_OUTPUT = 0;
        private bool StartModbusTest = false;
        private int ModbusTestErrCnt = 0;
        private string Logfile = "";
        private bool plc_status = false;
        /// <summary>
        /// 255 marks a value not yet read from the device, and it stays 255 until
        /// Get_Rotary_Switch_Value or Get_ModuleSelect runs.
        /// </summary>
        private byte rsw_value = 255;
        private byte module_select = 255;

        public AdvancedConfig_7662(MainForm myForm, int index, Socket sock)
        {
            InitializeComponent();

            mainform = myForm;
            dev_index = index;
            dev_sock = sock;
            InitializeUserComponent();

            FormClosing += new FormClosingEventHandler(AdvancedConfig_7662_FormClosing);
        }

        public void InitializeUserComponent()
        {
            // Both arrays and their buffers are allocated once here, before anything reads or
            // writes them.
            ModbusPrm.module = new ModuleParameter_7662[Max_Module];
            CmdTestModule = new CmdTest[Max_Module];
            for (int i = 0; i < Max_Module; i++)
            {
                ModbusPrm.module[i].safeval = new byte[Max_Length];
                CmdTestModule[i].data = new byte[Max_Length];
            }

            MPrmBaud_CB.SelectedIndex = 3;
            MPrmLineCTL_CB.SelectedIndex = 0;
            MPrmFormat_CB.SelectedIndex = 0;
            MPrmType_CB.SelectedIndex = 0;
            MPrmBtOrder_CB.SelectedIndex = 0;
            MPrmStopmode_CB.SelectedIndex = 0;
            MPrmOutputmode_CB.SelectedIndex = 0;
            MPrmSlaveID_TB.Text = "1";
            MPrmPolling_TB.Text = "100";
            MPrmTimeout_TB.Text = "1000";
            ReqcmdID_TB.Text = "1";
            ReqcmdAddr_TB.Text = "0";
            ReqcmdCount_TB.Text = "1";

            // Looks up the device type in the main form's device list at dev_index, so the index
            // must be valid there.
            type_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_type;
            fw_ver_LB.Text = GatewayCommand.Get_Firmware_Version(dev_sock);

            // The timers start last, after the socket has already been used for the firmware
            // query.
            timer1.Enabled = true;
            timer2.Enabled = true;
        }

        private void AdvancedConfig_7662_FormClosing(Object sender, System.EventArgs e)
        {
            // Clearing the flag and stopping both timers keeps the timer handlers from running
            // after the form closes.
            StartModbusTest = false;
            timer1.Enabled = false;
            timer2.Enabled = false;
        }

        // The Modbus test lists the commands of the settings tab.
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the second tab. Each time it is selected, the test lists are rebuilt from
            // ReqCmd_DGV.
            if (tabControl1.SelectedIndex == 1)
            {
                CmdList_DGV.Rows.Clear();
                CmdTest_DGV.Rows.Clear();
                for (int i = 0; i < ReqCmd_DGV.Rows.Count; i++)
                {
                    CmdList_DGV.Rows.Add(ReqCmd_DGV.Rows[i].Cells[0].Value, ReqCmd_DGV.Rows[i].Cells[1].Value,
                                         ReqCmd_DGV.Rows[i].Cells[2].Value, ReqCmd_DGV.Rows[i].Cells[3].Value);
                    // Row headers count from 1, so the first copied row is labelled "1".
                    CmdList_DGV.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
                // Only runs when at least one command was copied, and passes 1 to pick the first
                // command.
                if (CmdList_DGV.Rows.Count > 0) Set_CmdTest_DGV(1);
            }
        }

        private bool cmd_send_recv(ushort cmd_type, ushort cmd_index, byte[] send_buf, ushort send_len, ref byte[] recv_buf, ref int recv_buf_len)
        {
            return GatewayCommand.cmd_send_recv(dev_sock, cmd_type, cmd_index, send_buf, send_len, ref recv_buf, ref recv_buf_len);
        }

        private void Get_Rotary_Switch_Value()
        {
            rsw_value = GatewayCommand.Get_Rotary_Switch_Value(dev_sock);
        }

        private bool Get_PLC_Connection_Status()
        {
            // The return value reports whether the call succeeded. The connection state itself
            // comes back through the ref into plc_status.
            return GatewayCommand.Get_PLC_Connection_Status(dev_sock, ref plc_status);
        }

        private void Get_ModuleSelect()
        {
            module_select = GatewayCommand.Get_ModuleSelect(dev_sock);
        }
    }
}
