/*
 * Drives a configuration dialog for one PROFINET digital I/O device over a socket the caller has
 * already connected, using request/reply exchanges that start with a byte-reversed PacketHeader.
 * On construction it reads the device type from the main form, then asks the device for its
 * firmware version, its four power-on/safe output bytes and, on newer firmware, its connection
 * state and current outputs, and fills the two tabs from the replies. The settings live in
 * sfs_parameter and the test outputs in tDO_data. Lamp buttons, hex text boxes and those arrays
 * stay in step because each click rewrites a box's text and each text change parses it back and
 * redraws the lamps. A 500 ms timer polls the inputs while Get_DI_Start is set and the I/O tab is
 * shown; any communication failure clears that flag and stops the timer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Threading;

namespace PFN_Tool
{
    public partial class AdvancedConfig_DIO : Form
    {
        /// <summary>
        /// Owning main form. Every per-type decision in this class reads
        /// mainform.cmodule.dcp_info.sub[dev_index].device_type, so dev_index must stay a valid
        /// index into that list for the whole life of the form.
        /// </summary>
        public MainForm mainform;
        public int dev_index;
        /// <summary>
        /// Socket for this device, supplied by the caller. This class only sends on it and receives
        /// from it; nothing here closes it.
        /// </summary>
        public Socket dev_sock;
        /// <summary>
        /// Output settings in wire order: [0] power-on low byte, [1] power-on high byte, [2] safe
        /// low byte, [3] safe high byte. One-byte devices use only [0] and [2]; [1] and [3] stay at
        /// whatever was last stored or received.
        /// </summary>
        private byte[] sfs_parameter = new byte[4];
        /// <summary>
        /// Bytes per output word. It stays at its initial 2 for PFN-2042 and for PFN-2051 to
        /// PFN-2053, and becomes 1 for PFN-2055 and PFN-2060. It sets how many hex tokens
        /// GetHexData demands and whether boxes show one byte or two.
        /// </summary>
        private byte do_data_len = 2;
        /// <summary>
        /// Output pattern for the I/O test tab, low byte first. It is always two bytes long even
        /// when do_data_len is 1, so the copy of the 0xA006 reply is bounded by its Length and the
        /// high byte simply stays unused.
        /// </summary>
        private byte[] tDO_data = new byte[2];
        /// <summary>
        /// Gate for input polling in timer1_Tick. It is set only for types with inputs, cleared by
        /// the close handler and after failed exchanges, and cleared around test_DO_BTN_Click's own
        /// exchange.
        /// </summary>
        private bool Get_DI_Start = false;
        /// <summary>
        /// Connection state taken from the 0xAFFF reply. When true, test_DO_BTN_Click refuses to
        /// send outputs; it stays false unless that reply is exactly one byte equal to 1.
        /// </summary>
        private bool plc_status;
        /// <summary>
        /// Becomes true only after a successful 0xA003 settings write, just before the form closes
        /// itself.
        /// </summary>
        public bool IsDeviceRestart = false;

        /// <summary>
        /// Creates the designer controls first, because InitializeUserComponent writes into them
        /// and sends its first commands on sock during construction.
        /// </summary>
        public AdvancedConfig_DIO(MainForm myForm, int index, Socket sock)
        {
            InitializeComponent();

            mainform = myForm;
            dev_index = index;
            dev_sock = sock;
            InitializeUserComponent();

            // Closing the form stops the timer and clears input polling, so ticks issue no further
            // 0xA005 requests once closing starts.
            FormClosing += new FormClosingEventHandler(AdvancedConfig_DIO_FormClosing);
        }

        /// <summary>
        /// Runs the start-up sequence. It picks per-type sizes, shows zeroed settings, then sends
        /// 0xA002 for the firmware text and 0xA004 for the settings. Only when check_fw_ver passes
        /// does it lay out the I/O tab and send 0xAFFF for the connection state and 0xA006 for the
        /// current outputs. A failed exchange shows one message and returns, leaving the later
        /// steps undone. recv_buf is reused across calls, and cmd_send_recv replaces it only when a
        /// reply carries data, so every decision here reads recv_buf_len rather than the array.
        /// </summary>
        public void InitializeUserComponent()
        {
            int i, recv_buf_len = 0;
            byte[] recv_buf = new byte[128];
            string errmsg;

            // An unknown type returns from the default branch before any command is sent. The
            // timer stays enabled, but its ticks do nothing because Get_DI_Start is still false.
            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    do_data_len = 2;
                    break;
                // Input-only types keep do_data_len at its default of 2 and switch input polling
                // on.
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    Get_DI_Start = true;
                    break;
                // PFN-2055 and PFN-2060 have a single output byte and also have inputs, so both
                // settings are made.
                case "PFN-2055":
                    do_data_len = 1;
                    Get_DI_Start = true;
                    break;
                case "PFN-2060":
                    do_data_len = 1;
                    Get_DI_Start = true;
                    break;
                default:
                    errmsg = "Unknow device type (";
                    errmsg += mainform.cmodule.dcp_info.sub[dev_index].device_type + ") !!";
                    MessageBox.Show(errmsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            // Both labels go back to N/A before the replies arrive. A version label left at N/A
            // later counts as a passing firmware in check_fw_ver.
            type_LB.Text = "N/A";
            fw_ver_LB.Text = "N/A";

            // Zeroes the settings and pushes them to the boxes so the lamps start from a known
            // state before any device reply. sfs_parameter_update sets box text, and the boxes'
            // TextChanged handlers then rebuild sfs_parameter and redraw the lamps.
            for (i = 0; i < 4; i++)
            {
                sfs_parameter[i] = 0;
            }
            sfs_parameter_update();

            type_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_type;
            // 0xA002 carries no payload. Any reply text becomes the firmware version unless it
            // contains one of the two error phrases tested below.
            if (cmd_send_recv(0xA002, 0x0000, null, ref recv_buf, ref recv_buf_len) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An empty reply leaves the version label at N/A.
            if (recv_buf_len != 0)
            {
                // Decodes the whole reply with the system default encoding. After a non-empty
                // reply, recv_buf is a fresh array exactly recv_buf_len bytes long, so no leftover
                // bytes enter the string.
                errmsg = System.Text.Encoding.Default.GetString(recv_buf);

                // Error replies are recognised by a case-insensitive search for fixed phrases
                // anywhere in the text; the same test is repeated after every command in this
                // class.
                if (errmsg.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (errmsg.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get firmware version) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // This exact string later decides check_fw_ver, which compares it with V1.0
                    // character for character, so any extra trailing characters in the reply make
                    // it pass.
                    fw_ver_LB.Text = errmsg;
                }
            }
            // 0xA004 returns the four settings bytes in sfs_parameter order. A reply shorter than
            // four bytes is ignored without a message, and the zeroed values stay on screen.
            if (cmd_send_recv(0xA004, 0x0000, null, ref recv_buf, ref recv_buf_len) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (recv_buf_len >= 4)
            {
                errmsg = System.Text.Encoding.Default.GetString(recv_buf);

                if (errmsg.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Get SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (errmsg.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Get SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Takes only the first four bytes, even when the reply is longer.
                    for (i = 0; i < 4; i++)
                    {
                        sfs_parameter[i] = recv_buf[i];
                    }
                    // Redisplaying the settings fires the TextChanged chain. For PFN-2060 this
                    // means the masked value shown in the box is also what gets stored back into
                    // sfs_parameter.
                    sfs_parameter_update();
                }
            }

            // On older firmware the I/O tab is skipped entirely: no connection or output query is
            // sent, and polling is switched off in the else branch.
            if (check_fw_ver())
            {
                // Enables only the I/O controls this type has, before any values are drawn into
                // them.
                Set_IOtab_Layout();

                // 0xAFFF carries no payload; its reply is read as a one-byte connection flag.
                if (cmd_send_recv(0xAFFF, 0x0000, null, ref recv_buf, ref recv_buf_len) == false)
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only a one-byte reply of exactly 1 or 0 changes plc_status. Any other reply
                // leaves it at its previous value, which is false on a new form.
                if ((recv_buf_len == 1) && (recv_buf[0] == 1))
                {
                    // PROFINET Connection : ONLINE.
                    plc_status = true;
                }
                else if ((recv_buf_len == 1) && (recv_buf[0] == 0))
                {
                    // PROFINET Connection : OFFLINE.
                    plc_status = false;
                }


                // 0xA006 reads the device's current output bytes into tDO_data, low byte first, so
                // the test tab starts from the real outputs rather than zero.
                if (cmd_send_recv(0xA006, 0x0000, null, ref recv_buf, ref recv_buf_len) == false)
                {
                    MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (recv_buf_len > 0)
                {
                    // Copies at most two bytes. A one-byte reply leaves tDO_data[1] unchanged,
                    // which is zero on a new form.
                    for (i = 0; (i < recv_buf_len) && (i < tDO_data.Length); i++)
                    {
                        tDO_data[i] = recv_buf[i];
                    }
                    // The text is written high byte first, the same order GetHexData expects. For
                    // example, tDO_data {0x34, 0x12} shows as "12 34", and on one-byte devices
                    // only "34" is shown. Setting the text fires test_DO_TB_TextChanged, which
                    // parses it back before the explicit redraw below.
                    switch (do_data_len)
                    {
                        case 1:
                            test_DO_TB.Text = tDO_data[0].ToString("X2");
                            break;
                        case 2:
                            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                            break;
                    }

                    // Also redraws when the text did not change, because setting an identical Text
                    // does not fire TextChanged.
                    tdo_pic_update();
                }
            }
            else 
            {
                // Without the I/O tab there is nothing to poll, so both the timer and the flag are
                // switched off.
                timer1.Enabled = false;
                Get_DI_Start = false;
            }
        }

        /// <summary>
        /// Besides handling FormClosing, it is called directly by the socket helpers after any
        /// communication error. It only stops the timer and polling; it does not close the form.
        /// </summary>
        private void AdvancedConfig_DIO_FormClosing(Object sender, System.EventArgs e)
        {
            Get_DI_Start = false;
            timer1.Enabled = false;
        }

        /// <summary>
        /// Returns true when the text converts to a single byte in base 16, that is 00 to FF. For
        /// example, "100" overflows and an empty token fails to convert; both exceptions are caught
        /// here and reported as false.
        /// </summary>
        private bool IsHexNumeric(string InputValue)
        {
            // This procedure check for valid hexadecimal values
            bool Result = true;
            try
            {
                System.Convert.ToByte(InputValue, 16);
            }
            catch (System.Exception)
            {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Validates box text before the hex parser runs: at most two tokens split on space, comma
        /// or tab, and each a valid byte. A longer list is flagged, but the loop still runs, so
        /// with debug_msg set the user can see both a format message and a value message. Splitting
        /// keeps empty tokens, so a doubled or trailing space such as "12 " fails; this is why the
        /// TextChanged handlers stay silent while text is half-typed.
        /// </summary>
        private bool CheckHexData(string text, bool debug_msg)
        {
            bool ret = true;
            char[] delim_arr = { ' ', ',', '\t' };
            string[] substr_arr = text.Split(delim_arr);
            int data_len;

            data_len = substr_arr.Length;
            // For example, "01 02 03" gives three tokens and is rejected here, whatever the device
            // width.
            if (data_len > 2)
            {
                if (debug_msg)
                {
                    MessageBox.Show("Data Format Error !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                ret = false;
            }
            // Stops at the first bad token, so at most one value message is shown.
            for (int k = 0; k < data_len; k++)
            {
                if (IsHexNumeric(substr_arr[k]) == false)
                {
                    if (debug_msg)
                    {
                        MessageBox.Show("Data " + substr_arr[k] + " is not between 00~FF !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Parses exactly len bytes from the text into buffer, reversing their order so the first
        /// token becomes the highest byte. For example, with len 2, "12 34" gives buffer[1] = 0x12
        /// and buffer[0] = 0x34. Callers run CheckHexData first, because the conversion here is not
        /// wrapped in a try and a bad token would throw.
        /// </summary>
        private bool GetHexData(string text, ref byte[] buffer, byte len, bool debug_msg)
        {
            char[] delim_arr = { ' ', ',', '\t' };
            string[] substr_arr = text.Split(delim_arr);
            int data_len;

            data_len = substr_arr.Length;
            // Too few tokens fails, for example "12" when two bytes are needed on PFN-2042.
            if (data_len < len)
            {
                if (debug_msg)
                {
                    MessageBox.Show("Data length is too short !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            // Extra tokens are dropped from the end. For example, with len 1, "12 34" keeps only
            // 0x12, written to buffer[0].
            if (data_len > len)
            {
                data_len = len;
            }
            for (int k = 0; k < data_len; k++)
            {
                // The index runs backwards: for k = 0 and data_len 2, the first token lands at
                // buffer[1].
                buffer[data_len - k - 1] = System.Convert.ToByte(substr_arr[k], 16);
            }

            return true;
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit value, for example 0xA004 to 0x04A0. The same helper
        /// encodes request header fields and decodes reply header fields, since the swap undoes
        /// itself.
        /// </summary>
        private void Ushort_Endian_Reverse(ref UInt16 Dst, UInt16 Src)
        {
            Dst = (UInt16)((Src & 0x00FF) << 8);
            Dst = (UInt16)((Dst) | ((UInt16)((Src >> 8) & 0x00FF)));
        }

        /// <summary>
        /// Reverses the four bytes of a 32-bit value, for example 4 to 0x04000000. Each term is
        /// masked after shifting, so the arithmetic right shift of a negative value cannot spread
        /// sign bits into the result.
        /// </summary>
        private void Int_Endian_Reverse(ref Int32 Dst, Int32 Src)
        {
            Dst = (Src & 0x000000FF) << 24;
            Dst = Dst | (((Src >> 8) & 0x000000FF) << 16);
            Dst = Dst | (((Src >> 16) & 0x000000FF) << 8);
            Dst = Dst | ((Src >> 24) & 0x000000FF);
        }

        /// <summary>
        /// Writes both the power-on and the safe values with 0xA003, after checking both boxes and
        /// getting the user's confirmation. Only PFN-2042, PFN-2055 and PFN-2060 pass the type
        /// switch; other types return silently. On an empty reply the form stores what it sent,
        /// sets IsDeviceRestart and closes. A reply containing an error phrase shows a warning and
        /// leaves the form open.
        /// </summary>
        private void set_BTN_Click(object sender, EventArgs e)
        {
            int i, recv_buf_len = 0;
            byte[] power_data, safe_data, send_buf;
            byte[] recv_buf = new byte[128];
            string errmsg;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                case "PFN-2055":
                case "PFN-2060":
                    break;
                default:
                    return;
            }

            // Checked with messages enabled, so the user sees why nothing was sent.
            if (CheckHexData(power_value_TB.Text, true) == false)
            {
                return;
            }
            if (CheckHexData(save_value_TB.Text, true) == false)
            {
                return;
            }
            // Confirmation is asked before the byte count is checked, so a value with too few
            // tokens is still rejected after the user answers Yes.
            if (MessageBox.Show("The PROFINET device will be reset. Do you really want to continues ?", 
                                    "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            power_data = new byte[do_data_len];
            safe_data = new byte[do_data_len];
            if (GetHexData(power_value_TB.Text, ref power_data, do_data_len, true) == false)
            {
                return;
            }
            if (GetHexData(save_value_TB.Text, ref safe_data, do_data_len, true) == false)
            {
                return;
            }

            // The payload is always four bytes, with power-on at offset 0 and safe at offset 2; on
            // one-byte devices offsets 1 and 3 stay zero. For example, on PFN-2042, power "01 80"
            // and safe "00 FF" send {0x80, 0x01, 0xFF, 0x00}.
            send_buf = new byte[4];
            for (i = 0; i < do_data_len; i++)
            {
                send_buf[i] = power_data[i];
            }
            for (i = 0; i < do_data_len; i++)
            {
                send_buf[2 + i] = safe_data[i];
            }
            if (cmd_send_recv(0xA003, 0x0000, send_buf, ref recv_buf, ref recv_buf_len) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // For this command an empty reply means success; any reply text is an error report.
            if (recv_buf_len == 0)
            {
                // Copying the sent bytes keeps the lamps in step without reading the settings back
                // from the device.
                for (i = 0; i < 4; i++)
                {
                    sfs_parameter[i] = send_buf[i];
                }

                sfs_parameter_update();
                MessageBox.Show("Set command sucess. PROFINET device will be reset and this form will be closed. ", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                IsDeviceRestart = true;
                // Close raises FormClosing, which stops the timer and polling before the form goes
                // away.
                this.Close();

                return;
            }
            else
            {
                // A reply containing neither phrase falls through with no message, and the form
                // stays open.
                errmsg = System.Text.Encoding.Default.GetString(recv_buf);
                if (errmsg.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (Set SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (errmsg.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (Set SFS Data) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Shows sfs_parameter in the two settings boxes according to the device type, and enables
        /// or disables them and the Set button. Assigning Text fires the boxes' TextChanged
        /// handlers, so this is also how the power-on and safe lamps get redrawn. For types that
        /// show N/A, the text fails CheckHexData and the lamps are left as they are.
        /// </summary>
        private void sfs_parameter_update()
        {
            byte tdata;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    // Two-byte values are written high byte first to match GetHexData. For
                    // example, sfs_parameter {0x34, 0x12, ...} shows "12 34" in the power-on box.
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    power_value_TB.Enabled = true;
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    save_value_TB.Enabled = true;
                    set_BTN.Enabled = true;
                    break;
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    // Input-only types have no output settings, so the boxes and the Set button
                    // are disabled.
                    power_value_TB.Text = "N/A";
                    power_value_TB.Enabled = false;
                    save_value_TB.Text = "N/A";
                    save_value_TB.Enabled = false;
                    set_BTN.Enabled = false;
                    break;
                case "PFN-2055":
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    power_value_TB.Enabled = true;
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    save_value_TB.Enabled = true;
                    set_BTN.Enabled = true;
                    break;
                case "PFN-2060":
                    // Only the low six bits are shown for PFN-2060, one per lamp. A stored 0xFF
                    // displays as 3F, and the TextChanged handler then writes 0x3F back into
                    // sfs_parameter.
                    tdata = (byte)(sfs_parameter[0] & 0x3F);
                    power_value_TB.Text = tdata.ToString("X2");
                    power_value_TB.Enabled = true;
                    tdata = (byte)(sfs_parameter[2] & 0x3F);
                    save_value_TB.Text = tdata.ToString("X2");
                    save_value_TB.Enabled = true;
                    set_BTN.Enabled = true;
                    break;
                default:
                    power_value_TB.Text = "N/A";
                    power_value_TB.Enabled = false;
                    save_value_TB.Text = "N/A";
                    save_value_TB.Enabled = false;
                    set_BTN.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Redraws the power-on lamps from sfs_parameter[0] and [1], one bit per lamp, with bit 0
        /// of byte 0 as lamp 0. The number of lamps enabled follows the type: 6 for PFN-2060, 8 for
        /// PFN-2055 and 16 for PFN-2042. Input-only and unknown types return without touching any
        /// control. Lamps beyond the count keep their designer-disabled state, so their click
        /// handlers cannot run.
        /// </summary>
        private void pdo_pic_update()
        {
            int DO_Count;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    DO_Count = 16;
                    break;
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    return;
                case "PFN-2055":
                    DO_Count = 8;
                    break;
                case "PFN-2060":
                    DO_Count = 6;
                    break;
                default:
                    return;
            }

            // Each lamp is enabled as it is drawn; the designer leaves them all disabled.
            PDO0_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x01) == 0x01) PDO0_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO0_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO1_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x02) == 0x02) PDO1_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO1_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO2_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x04) == 0x04) PDO2_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO2_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO3_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x08) == 0x08) PDO3_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO3_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO4_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x10) == 0x10) PDO4_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO4_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO5_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x20) == 0x20) PDO5_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO5_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;

            // PFN-2060 stops after six lamps, so bits 0x40 and 0x80 are never drawn for it.
            if (DO_Count <= 6)
            {
                return;
            }

            PDO6_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x40) == 0x40) PDO6_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO6_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO7_BTN.Enabled = true;
            if ((sfs_parameter[0] & 0x80) == 0x80) PDO7_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO7_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;

            // Eight-output devices stop here; sfs_parameter[1] is read only for sixteen outputs.
            if (DO_Count <= 8)
            {
                return;
            }

            // For example, a high byte of 0x81 lights lamps 8 and 15.
            PDO8_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x01) == 0x01) PDO8_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO8_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO9_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x02) == 0x02) PDO9_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO9_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO10_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x04) == 0x04) PDO10_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO10_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO11_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x08) == 0x08) PDO11_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO11_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO12_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x10) == 0x10) PDO12_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO12_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO13_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x20) == 0x20) PDO13_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO13_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO14_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x40) == 0x40) PDO14_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO14_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            PDO15_BTN.Enabled = true;
            if ((sfs_parameter[1] & 0x80) == 0x80) PDO15_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else PDO15_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
        }

        /// <summary>
        /// Mirrors pdo_pic_update for the safe-value lamps, reading sfs_parameter[2] for lamps 0 to
        /// 7 and sfs_parameter[3] for lamps 8 to 15, with the same per-type counts.
        /// </summary>
        private void sdo_pic_update()
        {
            int DO_Count;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    DO_Count = 16;
                    break;
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    return;
                case "PFN-2055":
                    DO_Count = 8;
                    break;
                case "PFN-2060":
                    DO_Count = 6;
                    break;
                default:
                    return;
            }

            SDO0_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x01) == 0x01) SDO0_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO0_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO1_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x02) == 0x02) SDO1_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO1_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO2_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x04) == 0x04) SDO2_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO2_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO3_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x08) == 0x08) SDO3_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO3_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO4_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x10) == 0x10) SDO4_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO4_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO5_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x20) == 0x20) SDO5_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO5_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;

            // Six-output cut-off, as for the power-on lamps.
            if (DO_Count <= 6)
            {
                return;
            }

            SDO6_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x40) == 0x40) SDO6_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO6_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO7_BTN.Enabled = true;
            if ((sfs_parameter[2] & 0x80) == 0x80) SDO7_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO7_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;

            // Eight-output cut-off; sfs_parameter[3] is used only by PFN-2042.
            if (DO_Count <= 8)
            {
                return;
            }

            SDO8_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x01) == 0x01) SDO8_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO8_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO9_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x02) == 0x02) SDO9_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO9_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO10_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x04) == 0x04) SDO10_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO10_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO11_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x08) == 0x08) SDO11_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO11_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO12_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x10) == 0x10) SDO12_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO12_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO13_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x20) == 0x20) SDO13_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO13_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO14_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x40) == 0x40) SDO14_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO14_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
            SDO15_BTN.Enabled = true;
            if ((sfs_parameter[3] & 0x80) == 0x80) SDO15_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
            else SDO15_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
        }

        /// <summary>
        /// Redraws the I/O test output buttons from tDO_data, with the same per-type counts as the
        /// other lamp updates: red for a set bit, white for a clear one. It only changes the
        /// display; outputs reach the device only through test_DO_BTN_Click.
        /// </summary>
        private void tdo_pic_update()
        {
            int DO_Count;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    DO_Count = 16;
                    break;
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    return;
                case "PFN-2055":
                    DO_Count = 8;
                    break;
                case "PFN-2060":
                    DO_Count = 6;
                    break;
                default:
                    return;
            }

            tDO0_BTN.Enabled = true;
            if ((tDO_data[0] & 0x01) == 0x01) tDO0_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO0_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO1_BTN.Enabled = true;
            if ((tDO_data[0] & 0x02) == 0x02) tDO1_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO1_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO2_BTN.Enabled = true;
            if ((tDO_data[0] & 0x04) == 0x04) tDO2_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO2_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO3_BTN.Enabled = true;
            if ((tDO_data[0] & 0x08) == 0x08) tDO3_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO3_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO4_BTN.Enabled = true;
            if ((tDO_data[0] & 0x10) == 0x10) tDO4_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO4_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO5_BTN.Enabled = true;
            if ((tDO_data[0] & 0x20) == 0x20) tDO5_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO5_BTN.Image = PFN_Tool.Properties.Resources.White;

            // Count cut-offs keep unused output buttons disabled, which also blocks their click
            // handlers.
            if (DO_Count <= 6)
            {
                return;
            }

            tDO6_BTN.Enabled = true;
            if ((tDO_data[0] & 0x40) == 0x40) tDO6_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO6_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO7_BTN.Enabled = true;
            if ((tDO_data[0] & 0x80) == 0x80) tDO7_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO7_BTN.Image = PFN_Tool.Properties.Resources.White;

            if (DO_Count <= 8)
            {
                return;
            }

            tDO8_BTN.Enabled = true;
            if ((tDO_data[1] & 0x01) == 0x01) tDO8_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO8_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO9_BTN.Enabled = true;
            if ((tDO_data[1] & 0x02) == 0x02) tDO9_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO9_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO10_BTN.Enabled = true;
            if ((tDO_data[1] & 0x04) == 0x04) tDO10_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO10_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO11_BTN.Enabled = true;
            if ((tDO_data[1] & 0x08) == 0x08) tDO11_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO11_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO12_BTN.Enabled = true;
            if ((tDO_data[1] & 0x10) == 0x10) tDO12_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO12_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO13_BTN.Enabled = true;
            if ((tDO_data[1] & 0x20) == 0x20) tDO13_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO13_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO14_BTN.Enabled = true;
            if ((tDO_data[1] & 0x40) == 0x40) tDO14_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO14_BTN.Image = PFN_Tool.Properties.Resources.White;
            tDO15_BTN.Enabled = true;
            if ((tDO_data[1] & 0x80) == 0x80) tDO15_BTN.Image = PFN_Tool.Properties.Resources.Red;
            else tDO15_BTN.Image = PFN_Tool.Properties.Resources.White;
        }

        /// <summary>
        /// Redraws the input lamps from a polled reply, green for a set bit, and writes the same
        /// bytes into test_DI_TB. The counts are 16 for PFN-2051 and PFN-2053, 8 for PFN-2052 and
        /// PFN-2055, and 6 for PFN-2060. PFN-2042 keeps 0 and so takes the six-lamp path. The
        /// second reply byte is read only for sixteen-input types.
        /// </summary>
        private void tdi_pic_update(byte[] tDI_data)
        {
            int DI_Count = 0;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    break;
                case "PFN-2051":
                    DI_Count = 16;
                    break;
                case "PFN-2052":
                    DI_Count = 8;
                    break;
                case "PFN-2053":
                    DI_Count = 16;
                    break;
                case "PFN-2055":
                    DI_Count = 8;
                    break;
                case "PFN-2060":
                    DI_Count = 6;
                    break;
                default:
                    return;
            }

            // Input lamps are always enabled here, whatever Set_IOtab_Layout did.
            tDI0_PicB.Enabled = true;
            if ((tDI_data[0] & 0x01) == 0x01) tDI0_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI0_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI1_PicB.Enabled = true;
            if ((tDI_data[0] & 0x02) == 0x02) tDI1_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI1_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI2_PicB.Enabled = true;
            if ((tDI_data[0] & 0x04) == 0x04) tDI2_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI2_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI3_PicB.Enabled = true;
            if ((tDI_data[0] & 0x08) == 0x08) tDI3_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI3_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI4_PicB.Enabled = true;
            if ((tDI_data[0] & 0x10) == 0x10) tDI4_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI4_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI5_PicB.Enabled = true;
            if ((tDI_data[0] & 0x20) == 0x20) tDI5_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI5_PicB.Image = PFN_Tool.Properties.Resources.White;

            // For six or eight inputs the box shows only the first byte, unmasked. For example, a
            // reply byte of 0x2A shows "2A" even on PFN-2060, whose bit 5 is the highest lamp.
            if (DI_Count <= 6)
            {
                test_DI_TB.Text = tDI_data[0].ToString("X2");
                return;
            }

            tDI6_PicB.Enabled = true;
            if ((tDI_data[0] & 0x40) == 0x40) tDI6_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI6_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI7_PicB.Enabled = true;
            if ((tDI_data[0] & 0x80) == 0x80) tDI7_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI7_PicB.Image = PFN_Tool.Properties.Resources.White;

            if (DI_Count <= 8)
            {
                test_DI_TB.Text = tDI_data[0].ToString("X2");
                return;
            }

            tDI8_PicB.Enabled = true;
            if ((tDI_data[1] & 0x01) == 0x01) tDI8_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI8_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI9_PicB.Enabled = true;
            if ((tDI_data[1] & 0x02) == 0x02) tDI9_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI9_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI10_PicB.Enabled = true;
            if ((tDI_data[1] & 0x04) == 0x04) tDI10_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI10_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI11_PicB.Enabled = true;
            if ((tDI_data[1] & 0x08) == 0x08) tDI11_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI11_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI12_PicB.Enabled = true;
            if ((tDI_data[1] & 0x10) == 0x10) tDI12_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI12_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI13_PicB.Enabled = true;
            if ((tDI_data[1] & 0x20) == 0x20) tDI13_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI13_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI14_PicB.Enabled = true;
            if ((tDI_data[1] & 0x40) == 0x40) tDI14_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI14_PicB.Image = PFN_Tool.Properties.Resources.White;
            tDI15_PicB.Enabled = true;
            if ((tDI_data[1] & 0x80) == 0x80) tDI15_PicB.Image = PFN_Tool.Properties.Resources.Green;
            else tDI15_PicB.Image = PFN_Tool.Properties.Resources.White;
            // Sixteen inputs are shown high byte first; for example, a reply {0x01, 0x80} shows
            // "80 01".
            test_DI_TB.Text = tDI_data[1].ToString("X2") + " " + tDI_data[0].ToString("X2");
        }

        /// <summary>
        /// Performs one blocking request/reply exchange. It sends a PacketHeader whose Type, Index
        /// and Size are byte-reversed, then the payload if there is one, then reads a reply header
        /// followed by Size bytes of reply data. It returns false for an unknown command code
        /// before any I/O, for a missing payload on 0xA003 or 0xA007, for short sends or receives
        /// (after a message and stopping polling), and when the reply Type differs from the
        /// request. On success recv_buf is replaced only if the reply has data; otherwise it is
        /// left as it was and recv_buf_len is 0.
        /// </summary>
        private bool cmd_send_recv(ushort cmd_type, ushort cmd_index, byte[] send_buf, ref byte[] recv_buf, ref int recv_buf_len)
        {
            PacketHeader header = new PacketHeader();
            int header_len = Marshal.SizeOf(header);
            int send_len, use_len;
            byte[] byData;
            int i;

            // The commands listed here carry no payload and send a header with Size 0; any
            // send_buf passed with them is ignored.
            switch (cmd_type)
            {
                case 0xA001:
                case 0xA002:
                case 0xA004:
                case 0xA005:
                case 0xA006:
                case 0xAFFF:
                case 0xB001:
                case 0xB002:
                    send_len = 0;
                    break;
                // 0xA003 and 0xA007 send the whole send_buf, so its Length becomes the header
                // Size.
                case 0xA003:
                case 0xA007:
                    if (send_buf == null)
                    {
                        return false;
                    }
                    send_len = send_buf.Length;
                    break;
                default:
                    return false;
            }

            // Reset first, so every failure after this point reports an empty reply to the caller.
            recv_buf_len = 0;

            // Header fields are byte-reversed before marshalling. For example, a four-byte 0xA003
            // request holds 0x04000000 in its Size field in memory.
            Ushort_Endian_Reverse(ref header.Type, cmd_type);
            Ushort_Endian_Reverse(ref header.Index, cmd_index);
            Int_Endian_Reverse(ref header.Size, send_len);
            // Header bytes come from the marshalled struct layout, so header_len is also the count
            // that must be sent and received.
            byData = StructureToByteArray(header);
            use_len = sock_send(byData, header_len);
            if (use_len != header_len)
            {
                MessageBox.Show("Command(" + cmd_type.ToString("X4") + ") send error (1) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Stops the timer and polling so that no further commands follow a failed exchange
                // on this socket.
                AdvancedConfig_DIO_FormClosing(null, null);
                return false;
            }
            // The payload goes out as a second Send right after the header.
            if (send_len > 0)
            {
                byData = new byte[send_len];
                for (i = 0; i < send_len; i++)
                {
                    byData[i] = send_buf[i];
                }
                use_len = sock_send(byData, send_len);
                if (use_len != send_len)
                {
                    MessageBox.Show("Command(" + cmd_type.ToString("X4") + ") send error (2) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    AdvancedConfig_DIO_FormClosing(null, null);
                    return false;
                }
            }

            header = new PacketHeader();
            byData = new byte[header_len];
            // Both reads wait up to 3000 ms for the full count.
            use_len = sock_recv(ref byData, header_len, 3000);
            if (use_len != header_len)
            {
                MessageBox.Show("Command(" + cmd_type.ToString("X4") + " )receive error (1) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                AdvancedConfig_DIO_FormClosing(null, null);
                return false;
            }
            // The reply header is decoded and its fields reversed back with the same helpers used
            // for the request.
            ByteArrayToStructure(byData, ref header);
            UInt16 tType = header.Type;
            Ushort_Endian_Reverse(ref header.Type, tType);
            UInt16 tIndex = header.Index;
            Ushort_Endian_Reverse(ref header.Index, tIndex);
            Int32 tSize = header.Size;
            Int_Endian_Reverse(ref header.Size, tSize);
            // A reply to a different command returns false with no message, and its payload is not
            // read from the socket.
            if (header.Type != cmd_type)
            {
                return false;
            }

            // Size 0 is a valid reply, meaning success for the write commands, and skips the
            // payload read; a negative Size is skipped the same way.
            if (header.Size > 0)
            {
                byData = new byte[header.Size];
                use_len = sock_recv(ref byData, header.Size, 3000);
                if (use_len != header.Size)
                {
                    MessageBox.Show("Command(" + cmd_type.ToString("X4") + " )receive error (2) !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    AdvancedConfig_DIO_FormClosing(null, null);
                    return false;
                }
                recv_buf_len = use_len;
                // A new array replaces the caller's buffer, so its length always equals
                // recv_buf_len and the size of the array the caller passed in does not matter.
                recv_buf = new byte[use_len];
                for (i = 0; i < use_len; i++)
                {
                    recv_buf[i] = byData[i];
                }
            }

            return true;
        }

        /// <summary>
        /// Sends len bytes in one Send call and returns the count the socket reports. After an
        /// exception it returns 0, which callers see as a short send and report again with their
        /// own message.
        /// </summary>
        private int sock_send(byte[] byData, int len)
        {
            int ret = 0;

            try{
                ret = dev_sock.Send(byData, len, SocketFlags.None);
            } catch (System.Exception) {             
                AdvancedConfig_DIO_FormClosing(null, null);
                MessageBox.Show("Socket send error !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ret;
        }

        /// <summary>
        /// Collects exactly len bytes into byData by checking Available in a loop, so Receive runs
        /// only when data is already waiting. Each read asks only for the bytes still missing, so
        /// data belonging to a later message stays in the socket. It returns the count collected,
        /// which is less than len after a timeout or a socket error; byData must already hold at
        /// least len bytes.
        /// </summary>
        private int sock_recv(ref byte[] byData, int len, int timeout)
        {
            int i, use_len;
            int ret_len = 0;
            int expire_time;
            byte[] recvData = new byte[2048];

            expire_time = Environment.TickCount;
            while (true)
            {
                // The deadline is measured from the start of the call, not from the last byte
                // received. For example, with timeout 3000, a reply arriving in pieces over four
                // seconds still fails.
                if (Environment.TickCount > (expire_time + timeout))
                {
                    AdvancedConfig_DIO_FormClosing(null, null);
                    MessageBox.Show("Socket receive timeout !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                try
                {
                    if (dev_sock.Available > 0)
                    {
                        // Writes at ret_len, so partial reads are appended in order.
                        use_len = dev_sock.Receive(recvData, len - ret_len, SocketFlags.None);
                        for (i = 0; i < use_len; i++)
                        {
                            byData[ret_len + i] = recvData[i];
                        }
                        ret_len += use_len;
                        if (ret_len >= len) break;
                    }
                }
                catch (System.Exception)
                {
                    AdvancedConfig_DIO_FormClosing(null, null);
                    MessageBox.Show("Socket receive error !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
                // Pauses for 1 ms between checks. The whole wait runs on the calling UI thread, so
                // the form does not process messages until the reply completes or times out.
                Thread.Sleep(1);
            }

            return ret_len;
        }

        /// <summary>
        /// Copies the header's marshalled layout into a new byte array through temporary unmanaged
        /// memory, which is freed before returning. The array length equals
        /// Marshal.SizeOf(PacketHeader).
        /// </summary>
        private byte[] StructureToByteArray(PacketHeader obj)
        {
            int len = Marshal.SizeOf(obj);
            byte[] arr = new byte[len];

            IntPtr ptr = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(obj, ptr, true);
            Marshal.Copy(ptr, arr, 0, len);
            Marshal.FreeHGlobal(ptr);

            return arr;
        }

        /// <summary>
        /// Reverse of StructureToByteArray. bytearray must hold at least
        /// Marshal.SizeOf(PacketHeader) bytes; cmd_send_recv ensures this by checking the received
        /// count before calling.
        /// </summary>
        private void ByteArrayToStructure(byte[] bytearray, ref PacketHeader obj)
        {          
            int len = Marshal.SizeOf(obj);
             
             IntPtr i = Marshal.AllocHGlobal(len);
             
             Marshal.Copy(bytearray, 0, i, len);

             // Assigns a newly marshalled struct through the ref parameter, replacing every field
             // of the caller's header.
             obj = (PacketHeader)Marshal.PtrToStructure(i, obj.GetType());
             
             Marshal.FreeHGlobal(i);
        }

        /// <summary>
        /// Toggles bit 0 of the power-on low byte and rewrites the box at the current width. The
        /// new text fires power_value_TB_TextChanged, which parses it back into sfs_parameter and
        /// calls pdo_pic_update, so the image set here is redrawn from the stored bits straight
        /// away.
        /// </summary>
        private void PDO0_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x01) == 0x01)
            {
                PDO0_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xFE;
            }
            else
            {
                PDO0_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x01;
            }

            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles bit 0x02; clearing uses the complement mask 0xFD. For example, 0x03 becomes
        /// 0x01, and the box shows "01" on one-byte devices.
        /// </summary>
        private void PDO1_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x02) == 0x02)
            {
                PDO1_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xFD;
            }
            else
            {
                PDO1_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x02;
            }
            
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x04 in the power-on low byte, with the same text and redraw path as lamp 0.
        /// </summary>
        private void PDO2_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x04) == 0x04)
            {
                PDO2_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xFB;
            }
            else
            {
                PDO2_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x04;
            }
            
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x08. For example, starting from zero, the box shows "00 08" on PFN-2042 and
        /// "08" on PFN-2055.
        /// </summary>
        private void PDO3_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x08) == 0x08)
            {
                PDO3_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xF7;
            }
            else
            {
                PDO3_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x08;
            }
            
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x10, using the complement mask 0xEF to clear it.
        /// </summary>
        private void PDO4_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x10) == 0x10)
            {
                PDO4_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xEF;
            }
            else
            {
                PDO4_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x10;
            }
           
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x20, the highest bit PFN-2060 shows.
        /// </summary>
        private void PDO5_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x20) == 0x20)
            {
                PDO5_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xDF;
            }
            else
            {
                PDO5_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x20;
            }
            
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x40. It is reachable only on eight- and sixteen-output devices, because
        /// pdo_pic_update leaves this button disabled on PFN-2060.
        /// </summary>
        private void PDO6_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x40) == 0x40)
            {
                PDO6_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0xBF;
            }
            else
            {
                PDO6_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x40;
            }
            
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x80, the top bit of the low byte. For example, 0x7F becomes 0xFF, shown as "FF"
        /// on PFN-2055.
        /// </summary>
        private void PDO7_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[0] & 0x80) == 0x80)
            {
                PDO7_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[0] &= 0x7F;
            }
            else
            {
                PDO7_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[0] |= 0x80;
            }
            
            switch (do_data_len)
            {
                case 1:
                    power_value_TB.Text = sfs_parameter[0].ToString("X2");
                    break;
                case 2:
                    power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles bit 0 of the power-on high byte. Buttons 8 to 15 are enabled only for
        /// sixteen-output devices, so these handlers always write the two-byte form without
        /// checking do_data_len.
        /// </summary>
        private void PDO8_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x01) == 0x01)
            {
                PDO8_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xFE;
            }
            else
            {
                PDO8_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x01;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x02 in the high byte. For example, {0x00, 0x00} becomes "02 00".
        /// </summary>
        private void PDO9_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x02) == 0x02)
            {
                PDO9_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xFD;
            }
            else
            {
                PDO9_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x02;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x04 in the power-on high byte, that is output 10.
        /// </summary>
        private void PDO10_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x04) == 0x04)
            {
                PDO10_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xFB;
            }
            else
            {
                PDO10_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x04;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x08 in the power-on high byte, that is output 11.
        /// </summary>
        private void PDO11_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x08) == 0x08)
            {
                PDO11_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xF7;
            }
            else
            {
                PDO11_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x08;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x10 in the power-on high byte, that is output 12.
        /// </summary>
        private void PDO12_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x10) == 0x10)
            {
                PDO12_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xEF;
            }
            else
            {
                PDO12_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x10;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x20 in the power-on high byte, that is output 13.
        /// </summary>
        private void PDO13_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x20) == 0x20)
            {
                PDO13_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xDF;
            }
            else
            {
                PDO13_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x20;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x40 in the power-on high byte, that is output 14.
        /// </summary>
        private void PDO14_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x40) == 0x40)
            {
                PDO14_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0xBF;
            }
            else
            {
                PDO14_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x40;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x80 in the high byte, that is output 15. For example, "00 01" becomes "80 01".
        /// </summary>
        private void PDO15_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[1] & 0x80) == 0x80)
            {
                PDO15_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[1] &= 0x7F;
            }
            else
            {
                PDO15_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[1] |= 0x80;
            }

            power_value_TB.Text = sfs_parameter[1].ToString("X2") + " " + sfs_parameter[0].ToString("X2");
        }

        /// <summary>
        /// Safe-value counterpart of the power-on lamp 0 handler, working on sfs_parameter[2] and
        /// save_value_TB. That box's TextChanged handler stores the parsed bytes at offsets 2 and 3
        /// and redraws the safe lamps.
        /// </summary>
        private void SDO0_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x01) == 0x01)
            {
                SDO0_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xFE;
            }
            else
            {
                SDO0_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x01;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x02 in the safe low byte. For example, 0x00 becomes "02" on PFN-2055 and "00
        /// 02" on PFN-2042.
        /// </summary>
        private void SDO1_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x02) == 0x02)
            {
                SDO1_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xFD;
            }
            else
            {
                SDO1_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x02;
            }

            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x04 in the safe low byte.
        /// </summary>
        private void SDO2_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x04) == 0x04)
            {
                SDO2_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xFB;
            }
            else
            {
                SDO2_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x04;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x08 in the safe low byte.
        /// </summary>
        private void SDO3_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x08) == 0x08)
            {
                SDO3_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xF7;
            }
            else
            {
                SDO3_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x08;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x10 in the safe low byte.
        /// </summary>
        private void SDO4_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x10) == 0x10)
            {
                SDO4_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xEF;
            }
            else
            {
                SDO4_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x10;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x20, the highest safe bit PFN-2060 shows.
        /// </summary>
        private void SDO5_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x20) == 0x20)
            {
                SDO5_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xDF;
            }
            else
            {
                SDO5_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x20;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x40; disabled on PFN-2060 by sdo_pic_update.
        /// </summary>
        private void SDO6_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x40) == 0x40)
            {
                SDO6_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0xBF;
            }
            else
            {
                SDO6_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x40;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles 0x80 in the safe low byte. For example, 0x7F becomes "FF".
        /// </summary>
        private void SDO7_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[2] & 0x80) == 0x80)
            {
                SDO7_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[2] &= 0x7F;
            }
            else
            {
                SDO7_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[2] |= 0x80;
            }
            
            switch (do_data_len)
            {
                case 1:
                    save_value_TB.Text = sfs_parameter[2].ToString("X2");
                    break;
                case 2:
                    save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles bit 0 of the safe high byte. Like its power-on counterpart, it is reachable only
        /// on sixteen-output devices and always writes the two-byte form.
        /// </summary>
        private void SDO8_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x01) == 0x01)
            {
                SDO8_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xFE;
            }
            else
            {
                SDO8_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x01;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x02 in the safe high byte.
        /// </summary>
        private void SDO9_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x02) == 0x02)
            {
                SDO9_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xFD;
            }
            else
            {
                SDO9_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x02;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x04 in the safe high byte.
        /// </summary>
        private void SDO10_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x04) == 0x04)
            {
                SDO10_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xFB;
            }
            else
            {
                SDO10_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x04;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x08 in the safe high byte.
        /// </summary>
        private void SDO11_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x08) == 0x08)
            {
                SDO11_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xF7;
            }
            else
            {
                SDO11_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x08;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x10 in the safe high byte.
        /// </summary>
        private void SDO12_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x10) == 0x10)
            {
                SDO12_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xEF;
            }
            else
            {
                SDO12_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x10;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x20 in the safe high byte.
        /// </summary>
        private void SDO13_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x20) == 0x20)
            {
                SDO13_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xDF;
            }
            else
            {
                SDO13_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x20;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x40 in the safe high byte.
        /// </summary>
        private void SDO14_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x40) == 0x40)
            {
                SDO14_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0xBF;
            }
            else
            {
                SDO14_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x40;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x80 in the safe high byte. For example, "00 00" becomes "80 00".
        /// </summary>
        private void SDO15_BTN_Click(object sender, EventArgs e)
        {
            if ((sfs_parameter[3] & 0x80) == 0x80)
            {
                SDO15_BTN.Image = PFN_Tool.Properties.Resources.off_lamp;
                sfs_parameter[3] &= 0x7F;
            }
            else
            {
                SDO15_BTN.Image = PFN_Tool.Properties.Resources.on_lamp;
                sfs_parameter[3] |= 0x80;
            }

            save_value_TB.Text = sfs_parameter[3].ToString("X2") + " " + sfs_parameter[2].ToString("X2");
        }


        /// <summary>
        /// Keeps the first do_data_len bytes of sfs_parameter in step with the power-on box as the
        /// user types or as code sets the text. Incomplete or invalid text, such as the single
        /// token "12" on PFN-2042 or "12 " with a trailing space, returns quietly and leaves the
        /// stored bytes and lamps unchanged until the text parses.
        /// </summary>
        private void power_value_TB_TextChanged(object sender, EventArgs e)
        {
            byte[] buffer;

            // Messages are off here, so half-typed text never raises a dialog.
            if (CheckHexData(power_value_TB.Text, false) == false)
            {
                return;
            }

            buffer = new byte[do_data_len];
            if(GetHexData(power_value_TB.Text, ref buffer, do_data_len, false) == false)
            {
                return;
            }
            
            // Writes only the power-on offsets; the safe bytes at 2 and 3 are untouched.
            for (int i = 0; i < do_data_len; i++)
			{
			    sfs_parameter[i] = buffer[i];
			}
            
            // Redraws from the stored bytes so lamps follow typed values.
            pdo_pic_update();
        }

        /// <summary>
        /// Safe-value counterpart, storing the parsed bytes from offset 2 onward. For example, "AB
        /// CD" on PFN-2042 sets sfs_parameter[2] to 0xCD and sfs_parameter[3] to 0xAB.
        /// </summary>
        private void save_value_TB_TextChanged(object sender, EventArgs e)
        {
            byte[] buffer;

            if (CheckHexData(save_value_TB.Text, false) == false)
            {
                return;
            }

            buffer = new byte[do_data_len];
            if(GetHexData(save_value_TB.Text, ref buffer, do_data_len, false) == false)
            {
                return;
            }

            for (int i = 0; i < do_data_len; i++)
			{
			    sfs_parameter[i+2] = buffer[i];
			}

            sdo_pic_update();
        }

        /// <summary>
        /// Lets through only hex digits in either case, space, and character codes 8 (backspace)
        /// and 15; every other key is swallowed by setting Handled. Comma and tab are accepted by
        /// the parsers but cannot be typed here.
        /// </summary>
        private void power_value_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || e.KeyChar == 15)
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar == ' ')
            {
                e.Handled = false;
                return;
            }
            // Reached for any other character; marking it handled keeps it out of the box.
            e.Handled = true;
        }

        /// <summary>
        /// Same key filter for the safe-value box.
        /// </summary>
        private void save_value_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || e.KeyChar == 15)
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar == ' ')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Same key filter for the DO test box.
        /// </summary>
        private void test_DO_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || e.KeyChar == 15)
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar == ' ')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Same key filter for the DI box, which Set_IOtab_Layout makes read-only.
        /// </summary>
        private void test_DI_TB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || e.KeyChar == 15)
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
                e.Handled = false;
                return;
            }
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {
                e.Handled = false;
                return;
            }
            

            if (e.KeyChar == ' ')
            {
                e.Handled = false;
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Enables the I/O tab controls that exist for the type and widens text limits for two-byte
        /// values; 5 characters fits "HH HH". PFN-2042 has outputs only; input-only types get the
        /// read-only DI box and lamps; PFN-2055 and PFN-2060 get both inputs and outputs. Unknown
        /// types match no case and change nothing.
        /// </summary>
        private void Set_IOtab_Layout()
        {
            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    // PFN-2042 has nothing to poll, so the timer is stopped as well.
                    timer1.Enabled = false;

                    // MaxLength limits typing only; the two-byte text written from code is
                    // accepted either way.
                    test_DO_TB.MaxLength = 5;
                    power_value_TB.MaxLength = 5;
                    save_value_TB.MaxLength = 5;
                    test_DO_BTN.Enabled = true;
                    test_DO_TB.Enabled = true;
                    label18.Enabled = true;
                    label19.Enabled = true;
                    label20.Enabled = true;
                    label21.Enabled = true;
                    label22.Enabled = true;
                    tDO0_BTN.Enabled = true;
                    tDO1_BTN.Enabled = true;
                    tDO2_BTN.Enabled = true;
                    tDO3_BTN.Enabled = true;
                    tDO4_BTN.Enabled = true;
                    tDO5_BTN.Enabled = true;
                    tDO6_BTN.Enabled = true;
                    tDO7_BTN.Enabled = true;
                    tDO8_BTN.Enabled = true;
                    tDO9_BTN.Enabled = true;
                    tDO10_BTN.Enabled = true;
                    tDO11_BTN.Enabled = true;
                    tDO12_BTN.Enabled = true;
                    tDO13_BTN.Enabled = true;
                    tDO14_BTN.Enabled = true;
                    tDO15_BTN.Enabled = true;
                    break;
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                    label13.Enabled = true;
                    label14.Enabled = true;
                    label17.Enabled = true;
                    tDI0_PicB.Enabled = true;
                    tDI1_PicB.Enabled = true;
                    tDI2_PicB.Enabled = true;
                    tDI3_PicB.Enabled = true;
                    tDI4_PicB.Enabled = true;
                    tDI5_PicB.Enabled = true;
                    tDI6_PicB.Enabled = true;
                    tDI7_PicB.Enabled = true;
                    // PFN-2052 has eight inputs, so the second row of lamps and the wider box are
                    // enabled only for PFN-2051 and PFN-2053.
                    if (mainform.cmodule.dcp_info.sub[dev_index].device_type != "PFN-2052")
                    {
                        label15.Enabled = true;
                        label16.Enabled = true;
                        tDI8_PicB.Enabled = true;
                        tDI9_PicB.Enabled = true;
                        tDI10_PicB.Enabled = true;
                        tDI11_PicB.Enabled = true;
                        tDI12_PicB.Enabled = true;
                        tDI13_PicB.Enabled = true;
                        tDI14_PicB.Enabled = true;
                        tDI15_PicB.Enabled = true;

                        test_DI_TB.MaxLength = 5;
                    }
                    test_DI_TB.Enabled = true;
                    // Enabled so the values render normally, and read-only because the box only
                    // reports polled inputs.
                    test_DI_TB.ReadOnly = true;
                    test_DI_TB.BackColor = System.Drawing.SystemColors.Window;
                    break;
                case "PFN-2055":
                    label13.Enabled = true;
                    label14.Enabled = true;
                    label17.Enabled = true;
                    tDI0_PicB.Enabled = true;
                    tDI1_PicB.Enabled = true;
                    tDI2_PicB.Enabled = true;
                    tDI3_PicB.Enabled = true;
                    tDI4_PicB.Enabled = true;
                    tDI5_PicB.Enabled = true;
                    tDI6_PicB.Enabled = true;
                    tDI7_PicB.Enabled = true;
                    test_DI_TB.Enabled = true;
                    test_DI_TB.ReadOnly = true;
                    test_DI_TB.BackColor = System.Drawing.SystemColors.Window;

                    label20.Enabled = true;
                    label21.Enabled = true;
                    label22.Enabled = true;
                    test_DO_BTN.Enabled = true;
                    test_DO_TB.Enabled = true;
                    tDO0_BTN.Enabled = true;
                    tDO1_BTN.Enabled = true;
                    tDO2_BTN.Enabled = true;
                    tDO3_BTN.Enabled = true;
                    tDO4_BTN.Enabled = true;
                    tDO5_BTN.Enabled = true;
                    tDO6_BTN.Enabled = true;
                    tDO7_BTN.Enabled = true;
                    break;
                case "PFN-2060":
                    label13.Enabled = true;
                    label14.Enabled = true;
                    label17.Enabled = true;
                    tDI0_PicB.Enabled = true;
                    tDI1_PicB.Enabled = true;
                    tDI2_PicB.Enabled = true;
                    tDI3_PicB.Enabled = true;
                    tDI4_PicB.Enabled = true;
                    tDI5_PicB.Enabled = true;
                    test_DI_TB.Enabled = true;
                    test_DI_TB.ReadOnly = true;
                    test_DI_TB.BackColor = System.Drawing.SystemColors.Window;

                    label20.Enabled = true;
                    label21.Enabled = true;
                    label22.Enabled = true;
                    test_DO_BTN.Enabled = true;
                    test_DO_TB.Enabled = true;
                    tDO0_BTN.Enabled = true;
                    tDO1_BTN.Enabled = true;
                    tDO2_BTN.Enabled = true;
                    tDO3_BTN.Enabled = true;
                    tDO4_BTN.Enabled = true;
                    tDO5_BTN.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs every 500 ms on the UI thread and reads the inputs with 0xA005, but only while
        /// Get_DI_Start is set and the I/O tab (index 1) is selected. The reply array replaces
        /// user_buffer, and is passed to tdi_pic_update only when it carries data.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int use_len = 0;
            byte[] user_buffer = new byte[4];
            
            if (Get_DI_Start == true)
            {
                if (tabControl1.SelectedIndex == 1)
                {
                    // On most failures cmd_send_recv has already stopped the timer and cleared the
                    // flag, so polling ends after this message.
                    if (cmd_send_recv(0xA005, 0x0000, null, ref user_buffer, ref use_len) == false)
                    {
                        MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (use_len > 0)
                    {
                        tdi_pic_update(user_buffer);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles output 0 in tDO_data only; nothing is sent until test_DO_BTN_Click. The
        /// rewritten text fires test_DO_TB_TextChanged, which parses it back and redraws every
        /// output button.
        /// </summary>
        private void tDO0_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x01) == 0x01)
            {
                tDO0_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xFE;
            }
            else
            {
                tDO0_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x01;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x02. For example, 0x03 becomes 0x01, shown as "01" on one-byte
        /// devices.
        /// </summary>
        private void tDO1_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x02) == 0x02)
            {
                tDO1_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xFD;
            }
            else
            {
                tDO1_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x02;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x04, with the same text and redraw path as output 0.
        /// </summary>
        private void tDO2_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x04) == 0x04)
            {
                tDO2_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xFB;
            }
            else
            {
                tDO2_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x04;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x08. For example, starting from zero, the box shows "00 08" on
        /// PFN-2042.
        /// </summary>
        private void tDO3_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x08) == 0x08)
            {
                tDO3_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xF7;
            }
            else
            {
                tDO3_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x08;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x10.
        /// </summary>
        private void tDO4_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x10) == 0x10)
            {
                tDO4_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xEF;
            }
            else
            {
                tDO4_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x10;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x20, the highest output PFN-2060 has.
        /// </summary>
        private void tDO5_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x20) == 0x20)
            {
                tDO5_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xDF;
            }
            else
            {
                tDO5_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x20;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x40; disabled on PFN-2060.
        /// </summary>
        private void tDO6_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x40) == 0x40)
            {
                tDO6_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0xBF;
            }
            else
            {
                tDO6_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x40;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Toggles test output bit 0x80. For example, 0x7F becomes "FF" on PFN-2055.
        /// </summary>
        private void tDO7_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[0] & 0x80) == 0x80)
            {
                tDO7_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[0] &= 0x7F;
            }
            else
            {
                tDO7_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[0] |= 0x80;
            }

            switch (do_data_len)
            {
                case 1:
                    test_DO_TB.Text = tDO_data[0].ToString("X2");
                    break;
                case 2:
                    test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
                    break;
            }
        }

        /// <summary>
        /// Outputs 8 to 15 are enabled only on PFN-2042, so these handlers always write the
        /// two-byte form. This one toggles bit 0 of the high byte.
        /// </summary>
        private void tDO8_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x01) == 0x01)
            {
                tDO8_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xFE;
            }
            else
            {
                tDO8_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x01;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x02 in the test output high byte.
        /// </summary>
        private void tDO9_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x02) == 0x02)
            {
                tDO9_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xFD;
            }
            else
            {
                tDO9_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x02;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x04 in the test output high byte.
        /// </summary>
        private void tDO10_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x04) == 0x04)
            {
                tDO10_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xFB;
            }
            else
            {
                tDO10_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x04;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x08 in the test output high byte.
        /// </summary>
        private void tDO11_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x08) == 0x08)
            {
                tDO11_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xF7;
            }
            else
            {
                tDO11_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x08;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x10 in the test output high byte.
        /// </summary>
        private void tDO12_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x10) == 0x10)
            {
                tDO12_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xEF;
            }
            else
            {
                tDO12_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x10;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x20 in the test output high byte.
        /// </summary>
        private void tDO13_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x20) == 0x20)
            {
                tDO13_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xDF;
            }
            else
            {
                tDO13_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x20;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x40 in the test output high byte.
        /// </summary>
        private void tDO14_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x40) == 0x40)
            {
                tDO14_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0xBF;
            }
            else
            {
                tDO14_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x40;
            }

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Toggles 0x80 in the test output high byte. For example, "00 00" becomes "80 00".
        /// </summary>
        private void tDO15_BTN_Click(object sender, EventArgs e)
        {
            if ((tDO_data[1] & 0x80) == 0x80)
            {
                tDO15_BTN.Image = PFN_Tool.Properties.Resources.White;
                tDO_data[1] &= 0x7F;
            }
            else
            {
                tDO15_BTN.Image = PFN_Tool.Properties.Resources.Red;
                tDO_data[1] |= 0x80;
            }         

            test_DO_TB.Text = tDO_data[1].ToString("X2") + " " + tDO_data[0].ToString("X2");
        }

        /// <summary>
        /// Keeps tDO_data in step with the DO test box, the same way the settings boxes feed
        /// sfs_parameter. Invalid or partial text is ignored without a message.
        /// </summary>
        private void test_DO_TB_TextChanged(object sender, EventArgs e)
        {
            byte[] buffer;

            if (CheckHexData(test_DO_TB.Text, false) == false)
            {
                return;
            }

            buffer = new byte[do_data_len];
            if(GetHexData(test_DO_TB.Text, ref buffer, do_data_len, false) == false)
            {
                return;
            }
            
            for (int i = 0; i < do_data_len; i++)
			{
			    tDO_data[i] = buffer[i];
			}
            
            tdo_pic_update();
        }

        /// <summary>
        /// Sends the test output pattern with 0xA007. It is refused while plc_status is true, and
        /// only PFN-2042, PFN-2055 and PFN-2060 go further. Input polling is switched off for the
        /// exchange and restored to its saved value on each error path. After an empty, successful
        /// reply it is instead set per type: off for PFN-2042, on for PFN-2055 and PFN-2060.
        /// </summary>
        private void test_DO_BTN_Click(object sender, EventArgs e)
        {
            int i, recv_buf_len = 0;
            byte[] send_buf;
            byte[] recv_buf = new byte[128];
            string errmsg;
            // Saved so each error path can put polling back as it was.
            bool di_start = Get_DI_Start;

            // Checked first, so an online device gets no write and polling is left alone.
            if (plc_status == true)
            {
                errmsg = "PROFINET Connection : ONLINE\r\r";
                errmsg += "DO test function will be disable to avoid changing current DO state";
                MessageBox.Show(errmsg, "Waring", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                case "PFN-2055":
                case "PFN-2060":
                    // While the flag is clear, timer ticks that run during the message boxes shown
                    // below skip the 0xA005 poll.
                    Get_DI_Start = false;
                    break;
                default:
                    return;
            }

            if (CheckHexData(test_DO_TB.Text, true) == false)
            {
                Get_DI_Start = di_start;
                return;
            }

            byte[] out_do_data;
            out_do_data = new byte[do_data_len];

            // With messages on, a too-short entry is reported, for example "12" on PFN-2042.
            if (GetHexData(test_DO_TB.Text, ref out_do_data, do_data_len, true) == false)
            {
                Get_DI_Start = di_start;
                return;
            }

            // The payload is do_data_len bytes, low byte first. For example, "00 FF" on PFN-2042
            // sends {0xFF, 0x00}.
            send_buf = new byte[do_data_len];
            for (i = 0; i < do_data_len; i++)
			{
			    send_buf[i] = out_do_data[i];
			}

            if (cmd_send_recv(0xA007, 0x0000, send_buf, ref recv_buf, ref recv_buf_len) == false)
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Get_DI_Start = di_start;
                return;
            }
            
            // Success: the device outputs now match the box, and tDO_data already holds the same
            // bytes, parsed when the text last changed.
            if (recv_buf_len == 0)
            {
                switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
                {
                    case "PFN-2042":
                        Get_DI_Start = false;
                        break;
                    case "PFN-2055":
                        // Resuming here turns polling on for these types even if it was off before
                        // the click.
                        Get_DI_Start = true;
                        break;
                    case "PFN-2060":
                        Get_DI_Start = true;
                        break;
                }

                return;
            }
            else
            {
                // A reply matching neither error phrase returns with polling still off.
                errmsg = System.Text.Encoding.Default.GetString(recv_buf);
                if (errmsg.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Have an unsupported command (DO Test) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Get_DI_Start = di_start;
                    return;
                }
                else if (errmsg.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    MessageBox.Show("Command failed (DO Test) !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Get_DI_Start = di_start;
                }
            }
        }

        /// <summary>
        /// Decides whether the I/O tab is used. It returns false when the firmware label reads
        /// exactly V1.0 on PFN-2042, PFN-2051, PFN-2055 or PFN-2060, and false for unknown types;
        /// PFN-2052 and PFN-2053 always pass. A label still at N/A, because the version reply was
        /// empty or an error, counts as passing.
        /// </summary>
        private bool check_fw_ver()
        {
            bool ret_val = false;

            switch (mainform.cmodule.dcp_info.sub[dev_index].device_type)
            {
                case "PFN-2042":
                    if(fw_ver_LB.Text == "V1.0")
                    {
                        ret_val = false;
                    }
                    else
                    {
                        ret_val = true;
                    }
                    break;
                case "PFN-2051":
                    if (fw_ver_LB.Text == "V1.0")
                    {
                        ret_val = false;
                    }
                    else
                    {
                        ret_val = true;
                    }
                    break;
                case "PFN-2052":
                    ret_val = true;
                    break;
                case "PFN-2053":
                    ret_val = true;
                    break;

                case "PFN-2055":
                    if (fw_ver_LB.Text == "V1.0")
                    {
                        ret_val = false;
                    }
                    else
                    {
                        ret_val = true;
                    }
                    break;
                case "PFN-2060":
                    if (fw_ver_LB.Text == "V1.0")
                    {
                        ret_val = false;
                    }
                    else
                    {
                        ret_val = true;
                    }
                    break;

                default:
                    ret_val = false;
                    break;
            }

            return ret_val;
        }
    }
}
