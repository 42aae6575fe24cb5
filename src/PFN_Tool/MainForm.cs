/*
 * Finds PROFINET DCP devices through a pcap adapter, lists them, sets their IP parameters and
 * station name with DCP Set, and opens a configuration form for each device type over TCP. The
 * constructor fills pcap_devices and cmodule.nic_info. Choosing an adapter fills
 * cmodule.local_mac_b, which every DCP frame uses as its source MAC. Search fills
 * cmodule.dcp_info.sub and one list row per device, so a list index is also an index into sub. The
 * Set handlers and the config forms work only on the device picked in the list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using SharpPcap;
using SharpPcap.LibPcap;

namespace PFN_Tool
{
    public partial class MainForm : Form
    {
        public const int CMD_PORT = 10000;          // TCP port of the device commands
        private const int DCP_WAIT_TIME = 1000;     // ms the DCP answers are collected
        /// <summary>
        /// Destination of the Identify All request in Search; Set requests go to the chosen
        /// device's own MAC instead.
        /// </summary>
        private static readonly byte[] DCP_MULTICAST_MAC = { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Shared with the configuration forms, which get this form and the device index.
        /// </summary>
        public CModule cmodule = new CModule();
        /// <summary>
        /// Only LibPcap devices are kept, so index i here matches nic_info[i] and nic_CB item i;
        /// nic_CB.SelectedIndex picks the device to send on.
        /// </summary>
        private List<LibPcapLiveDevice> pcap_devices = new List<LibPcapLiveDevice>();
        /// <summary>
        /// Pre-incremented for each request, so the first Xid is 1; answers must echo it, which
        /// drops late answers to an earlier request.
        /// </summary>
        private uint dcp_xid;

        public MainForm()
        {
            InitializeComponent();

            foreach (ILiveDevice device in CaptureDeviceList.Instance)
            {
                if (device is LibPcapLiveDevice)
                {
                    pcap_devices.Add((LibPcapLiveDevice)device);
                }
            }
            // Called before the loop, which writes nic_info[0] to nic_info[Count-1].
            cmodule.NIC_Initial(pcap_devices.Count);
            for (int i = 0; i < pcap_devices.Count; i++)
            {
                foreach (PcapAddress addr in pcap_devices[i].Addresses)
                {
                    // Only the first IPv4 address is taken (break); with none, nic_ip keeps its
                    // earlier value.
                    if (addr.Addr != null && addr.Addr.ipAddress != null && addr.Addr.ipAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        cmodule.nic_info[i].nic_ip_b = addr.Addr.ipAddress.GetAddressBytes();
                        cmodule.nic_info[i].nic_ip += addr.Addr.ipAddress.ToString();
                        break;
                    }
                }
                PhysicalAddress mac = pcap_devices[i].MacAddress;
                // Kept only when it has 6 bytes; otherwise nic_mac_b keeps its earlier value,
                // which the next line still formats.
                if (mac != null && mac.GetAddressBytes().Length == 6)
                {
                    cmodule.nic_info[i].nic_mac_b = mac.GetAddressBytes();
                }
                cmodule.nic_info[i].nic_mac += BitConverter.ToString(cmodule.nic_info[i].nic_mac_b).Replace('-', ':');

                // Both are looked up by MAC; an empty name falls back to the pcap device name, and
                // an empty description is left out rather than shown as empty parentheses.
                string name = cmodule.GetCONNECTIONname(cmodule.nic_info[i].nic_mac_b);
                string description = cmodule.GetNICname(cmodule.nic_info[i].nic_mac_b);
                nic_CB.Items.Add((name != "" ? name : pcap_devices[i].Name) + (description != "" ? " (" + description + ")" : "")
                                 + "  " + cmodule.nic_info[i].nic_ip + "  " + cmodule.nic_info[i].nic_mac);
            }
        }

        private void nic_CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            LibPcapLiveDevice device = pcap_devices[nic_CB.SelectedIndex];

            // The description falls back to the device name when null; the label shows local_mac_b
            // only when GetLocalMACAddress reports success.
            cmodule.pcap_device_description = device.Description ?? device.Name;
            if (cmodule.GetLocalMACAddress())
            {
                local_mac_LB.Text = "Local MAC: " + BitConverter.ToString(cmodule.local_mac_b).Replace('-', ':');
            }
            else
            {
                local_mac_LB.Text = "Local MAC: not found";
            }
        }

        private void search_BTN_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            // Cleared before the adapter check, so a search without an adapter leaves an empty
            // list.
            cmodule.dcp_info.device_count = 0;
            dev_listView.Items.Clear();
            if (nic_CB.SelectedIndex < 0)
            {
                return;
            }

            // Identify All: Option 0xFF, SubOption 0xFF, no value
            foreach (byte[] frame in dcp_send_recv(DCP_MULTICAST_MAC, 0xFEFE, 0xFEFF, 5, new byte[] { 0xFF, 0xFF, 0x00, 0x00 }, cmodule.dcp_info.sub.Length))
            {
                // Devices are stored in the order their answers arrive; the break guards the case
                // where sub is already full.
                int i = cmodule.dcp_info.device_count;
                if (i >= cmodule.dcp_info.sub.Length)
                {
                    break;
                }
                // dcp_read fills the name and IP parameters into sub[i]; the type comes from the
                // vendor block, empty when the answer has none.
                L2PNT_DCP dcp = dcp_read(frame, ref cmodule.dcp_info.sub[i]);
                cmodule.dcp_info.sub[i].device_type = dcp.Ident.DptBlock.DeviceVendorValue ?? "";
                // Bytes 6 to 11 of the Ethernet frame are the sender's MAC; dcp_set later sends to
                // it. The copy needs device_mac_b to be an array of at least 6 bytes.
                Array.Copy(frame, 6, cmodule.dcp_info.sub[i].device_mac_b, 0, 6);
                cmodule.dcp_info.sub[i].device_mac = BitConverter.ToString(cmodule.dcp_info.sub[i].device_mac_b).Replace('-', ':');
                cmodule.dcp_info.device_count++;
                // The row must exist first, as show_device fills dev_listView.Items[i].
                dev_listView.Items.Add(new ListViewItem(new string[] { "" }));
                show_device(i);
            }
        }

        private void advanced_BTN_Click(object sender, EventArgs e)
        {
            if (dev_listView.SelectedIndices.Count == 1)
            {
                OpenAdvancedConfig(dev_listView.SelectedIndices[0]);
            }
        }

        // Opens the configuration form of the device's type over a TCP connection to its IP;
        // searches again when the form says the device restarts.
        private void OpenAdvancedConfig(int index)
        {
            // Stays false for an unknown type, so no new search follows.
            bool restart = false;
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                // The IP is the one from the last Identify or successful Set.
                sock.Connect(new IPEndPoint(new IPAddress(cmodule.dcp_info.sub[index].device_ip_b), CMD_PORT));
            }
            catch (SocketException)
            {
                MessageBox.Show("Can not connect to " + cmodule.dcp_info.sub[index].device_ip + " !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sock.Close();
                return;
            }
            // Exact match on the vendor string from the DCP answer; anything else is reported and
            // the socket closed.
            switch (cmodule.dcp_info.sub[index].device_type)
            {
                case "PFN-2042":
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                case "PFN-2055":
                case "PFN-2060":
                    AdvancedConfig_DIO dio_form = new AdvancedConfig_DIO(this, index, sock);
                    // ShowDialog blocks until the form closes; the form uses sock meanwhile, and
                    // it is closed only afterwards.
                    dio_form.ShowDialog();
                    restart = dio_form.IsDeviceRestart;
                    break;
                case "GW-7662":
                    AdvancedConfig_7662 gw7662_form = new AdvancedConfig_7662(this, index, sock);
                    gw7662_form.ShowDialog();
                    restart = gw7662_form.IsDeviceRestart;
                    break;
                case "GW-7663":
                    AdvancedConfig_7663 gw7663_form = new AdvancedConfig_7663(this, index, sock);
                    gw7663_form.ShowDialog();
                    restart = gw7663_form.IsDeviceRestart;
                    gw7663_form.Dispose();      // its timers poll the device: they end with the form
                    break;
                default:
                    MessageBox.Show("Unknow device type (" + cmodule.dcp_info.sub[index].device_type + ") !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // Reached for every type, unknown ones included.
            sock.Close();
            if (restart)
            {
                // A new Identify makes the list show the device as it is after its restart.
                Search();
            }
        }

        private void dev_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dev_listView.SelectedIndices.Count == 1)
            {
                STRUC_DCP_SubInfo sub = cmodule.dcp_info.sub[dev_listView.SelectedIndices[0]];
                ip_TB.Text = sub.device_ip;
                mask_TB.Text = sub.device_mask;
                gateway_TB.Text = sub.device_gateway;
                name_TB.Text = sub.device_name;
            }
        }

        private void setIP_BTN_Click(object sender, EventArgs e)
        {
            TextBox[] text_boxes = { ip_TB, mask_TB, gateway_TB };
            // Byte 1 holds the qualifier 1, then IP at 2 to 5, mask at 6 to 9, gateway at 10 to
            // 13.
            byte[] value = new byte[14];    // BlockQualifier (1: save permanent), IP, mask, gateway
            byte[][] addrs = new byte[3][];
            IPAddress addr;

            value[1] = 1;
            for (int k = 0; k < 3; k++)
            {
                // The count of four dot-separated parts is checked as well because
                // IPAddress.TryParse also accepts shorter forms such as a single number.
                if (text_boxes[k].Text.Split('.').Length != 4 || !IPAddress.TryParse(text_boxes[k].Text, out addr))
                {
                    MessageBox.Show(text_boxes[k].Text + " is not an IP address !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                addrs[k] = addr.GetAddressBytes();
                addrs[k].CopyTo(value, 2 + 4 * k);
            }
            // Option 1, suboption 2 is the IP block that dcp_read also parses.
            int i = dcp_set(1, 2, value);
            if (i >= 0)
            {
                // The local copy and the row change only after the device answered with BlockError
                // 0.
                set_ip_parameter(ref cmodule.dcp_info.sub[i], addrs[0], addrs[1], addrs[2]);
                show_device(i);
            }
        }

        private void setName_BTN_Click(object sender, EventArgs e)
        {
            // ASCII encoding turns any non-ASCII character into '?'; an odd-length name is padded
            // by dcp_set.
            byte[] name = Encoding.ASCII.GetBytes(name_TB.Text);
            byte[] value = new byte[2 + name.Length];   // BlockQualifier (1: save permanent), name of station

            value[1] = 1;
            name.CopyTo(value, 2);
            int i = dcp_set(2, 2, value);
            if (i >= 0)
            {
                cmodule.dcp_info.sub[i].device_name = name_TB.Text;
                show_device(i);
            }
        }

        // Sets one block of the device chosen in the list with a DCP Set; its index when the device did it, else -1.
        private int dcp_set(byte option, byte suboption, byte[] value)
        {
            if (dev_listView.SelectedIndices.Count != 1)
            {
                return -1;
            }
            int i = dev_listView.SelectedIndices[0];
            // The block is padded to an even length while its length field keeps the value's own
            // length; e.g. a 15-byte value gives 4 + 15 + 1 = 20 bytes, with a zero last byte.
            byte[] blocks = new byte[4 + value.Length + value.Length % 2];
            blocks[0] = option;
            blocks[1] = suboption;
            blocks[2] = (byte)(value.Length >> 8);
            blocks[3] = (byte)value.Length;
            value.CopyTo(blocks, 4);

            // Sent to the device's MAC with FrameID 0xFEFD and ServiceID 4, waiting for at most
            // one answer.
            List<byte[]> answers = dcp_send_recv(cmodule.dcp_info.sub[i].device_mac_b, 0xFEFD, 0xFEFD, 4, blocks, 1);
            if (answers.Count == 0)
            {
                MessageBox.Show("No answer from the device !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            // The answer is parsed for its control block; any IP or name blocks in it would also
            // update sub[i].
            L2PNT_DCP dcp = dcp_read(answers[0], ref cmodule.dcp_info.sub[i]);
            if (dcp.Set.Block.BlockError != 0)
            {
                MessageBox.Show("The device refused the setting (BlockError " + dcp.Set.Block.BlockError + ") !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            return i;
        }

        private void show_device(int i)
        {
            STRUC_DCP_SubInfo sub = cmodule.dcp_info.sub[i];
            // Needs the row at index i to exist already; the columns are rebuilt as type, name,
            // IP, mask, gateway and MAC.
            ListViewItem item = dev_listView.Items[i];

            item.SubItems.Clear();
            item.Text = sub.device_type;
            item.SubItems.Add(sub.device_name);
            item.SubItems.Add(sub.device_ip);
            item.SubItems.Add(sub.device_mask);
            item.SubItems.Add(sub.device_gateway);
            item.SubItems.Add(sub.device_mac);
        }

        // Sends one DCP request from local_mac_b on the chosen adapter and collects the answers
        // (Ethernet frames whose FrameID, ServiceID and Xid match, ServiceType 1) for DCP_WAIT_TIME ms or until max of them.
        private List<byte[]> dcp_send_recv(byte[] dst_mac, ushort frame_id, ushort answer_frame_id, byte service_id, byte[] blocks, int max)
        {
            List<byte[]> answers = new List<byte[]>();
            LibPcapLiveDevice device = pcap_devices[nic_CB.SelectedIndex];
            // 14 bytes of Ethernet header (EtherType 0x8892 for PROFINET), 12 bytes of DCP header
            // (FrameID, ServiceID, ServiceType 0, Xid, response delay, DataLength), then the
            // blocks.
            byte[] frame = new byte[26 + blocks.Length];
            uint xid = ++dcp_xid;

            Array.Copy(dst_mac, 0, frame, 0, 6);
            Array.Copy(cmodule.local_mac_b, 0, frame, 6, 6);
            frame[12] = 0x88;
            frame[13] = 0x92;
            frame[14] = (byte)(frame_id >> 8);
            frame[15] = (byte)frame_id;
            frame[16] = service_id;
            frame[18] = (byte)(xid >> 24);
            frame[19] = (byte)(xid >> 16);
            frame[20] = (byte)(xid >> 8);
            frame[21] = (byte)xid;
            frame[23] = (byte)(service_id == 5 ? 1 : 0);    // Identify: ResponseDelay
            frame[24] = (byte)(blocks.Length >> 8);
            frame[25] = (byte)blocks.Length;
            Array.Copy(blocks, 0, frame, 26, blocks.Length);

            // The device is opened with a 20 ms read timeout for each request and closed in
            // finally, so no capture stays open between calls.
            device.Open(DeviceModes.Promiscuous, 20);
            try
            {
                device.NonBlockingMode = true;
                // Only PROFINET frames pass the capture filter.
                device.Filter = "ether proto 0x8892";
                device.SendPacket(frame);
                int expire_time = Environment.TickCount + DCP_WAIT_TIME;
                while (Environment.TickCount < expire_time && answers.Count < max)
                {
                    PacketCapture capture;
                    // In non-blocking mode nothing read means no frame yet; the 1 ms sleep keeps
                    // the loop from spinning until the time runs out.
                    if (device.GetNextPacket(out capture) != GetPacketStatus.PacketRead)
                    {
                        System.Threading.Thread.Sleep(1);
                        continue;
                    }
                    byte[] data = capture.GetPacket().Data;
                    // ServiceType must be 1, so the request itself (ServiceType 0) is not taken as
                    // an answer if it is captured.
                    if (data.Length >= 26 && ((data[14] << 8) | data[15]) == answer_frame_id && data[16] == service_id && data[17] == 1
                        && data[18] == frame[18] && data[19] == frame[19] && data[20] == frame[20] && data[21] == frame[21])
                    {
                        answers.Add(data);
                    }
                }
            }
            finally
            {
                device.Close();
            }
            return answers;
        }

        // Reads a DCP answer frame: the header and its blocks into L2PNT_DCP, the station's name and IP parameters into sub.
        private static L2PNT_DCP dcp_read(byte[] f, ref STRUC_DCP_SubInfo sub)
        {
            L2PNT_DCP dcp = new L2PNT_DCP();
            // The blocks start right after the 26 header bytes.
            int p = 26;

            dcp.FrameID = (UInt16)((f[14] << 8) | f[15]);
            dcp.ServiceID = f[16];
            dcp.ServiceType = f[17];
            dcp.Xid = (UInt32)((f[18] << 24) | (f[19] << 16) | (f[20] << 8) | f[21]);
            dcp.DataLength = (UInt16)((f[24] << 8) | f[25]);
            // End is capped by both the frame size and DataLength, so padding after the blocks is
            // not read, and a short frame is not read past its end.
            int end = Math.Min(f.Length, 26 + dcp.DataLength);
            while (p + 4 <= end)
            {
                byte option = f[p], suboption = f[p + 1];
                UInt16 length = (UInt16)((f[p + 2] << 8) | f[p + 3]);
                int v = p + 4;
                // A block that runs past the end stops parsing; blocks already read stay in dcp
                // and sub.
                if (v + length > end)
                {
                    break;
                }
                // The first two value bytes are BlockInfo (0 when the value is shorter); the data
                // of each block below starts at v + 2.
                UInt16 info = (UInt16)(length >= 2 ? (f[v] << 8) | f[v + 1] : 0);
                // 14 bytes: BlockInfo 2, then IP, mask and gateway, 4 each.
                if (option == 1 && suboption == 2 && length >= 14)
                {
                    dcp.Ident.IPBlock = new IPBLOCK { Option = option, SubOption = suboption, BlockLength = length, BlockInfo = info,
                        IPAddress = new byte[4], SubnetMask = new byte[4], StandardGateway = new byte[4] };
                    Array.Copy(f, v + 2, dcp.Ident.IPBlock.IPAddress, 0, 4);
                    Array.Copy(f, v + 6, dcp.Ident.IPBlock.SubnetMask, 0, 4);
                    Array.Copy(f, v + 10, dcp.Ident.IPBlock.StandardGateway, 0, 4);
                    set_ip_parameter(ref sub, dcp.Ident.IPBlock.IPAddress, dcp.Ident.IPBlock.SubnetMask, dcp.Ident.IPBlock.StandardGateway);
                }
                else if (option == 2 && suboption == 1 && length >= 2)
                {
                    dcp.Ident.DptBlock = new DPTBLOCK { Option = option, SubOption = suboption, BlockLength = length, BlockInfo = info,
                        DeviceVendorValue = Encoding.ASCII.GetString(f, v + 2, length - 2) };
                }
                else if (option == 2 && suboption == 2 && length >= 2)
                {
                    dcp.Ident.NOSBlock = new NOSBLOCK { Option = option, SubOption = suboption, BlockLength = length, BlockInfo = info };
                    sub.device_name = Encoding.ASCII.GetString(f, v + 2, length - 2);
                }
                else if (option == 2 && suboption == 3 && length >= 6)
                {
                    dcp.Ident.DidBlock = new DIDBLOCK { Option = option, SubOption = suboption, BlockLength = length, BlockInfo = info,
                        VendorID = (UInt16)((f[v + 2] << 8) | f[v + 3]), DeviceID = (UInt16)((f[v + 4] << 8) | f[v + 5]) };
                }
                else if (option == 2 && suboption == 4 && length >= 3)
                {
                    dcp.Ident.DreBlock = new DREBLOCK { Option = option, SubOption = suboption, BlockLength = length, BlockInfo = info,
                        DeviceRole = f[v + 2] };
                }
                else if (option == 5 && suboption == 4 && length >= 3)
                {
                    // Control, Response: the option and suboption that were set, and the BlockError (0 = done)
                    dcp.Set.Block = new SBLOCK { Option = option, SubOption1 = suboption, BlockLength = length,
                        Response = f[v], SubOption2 = f[v + 1], BlockError = f[v + 2] };
                }
                // Blocks are padded to an even length; e.g. length 5 puts the next block at v + 6.
                p = v + length + (length % 2);
            }
            return dcp;
        }

        private static void set_ip_parameter(ref STRUC_DCP_SubInfo sub, byte[] ip, byte[] mask, byte[] gateway)
        {
            // Copies into the existing 4-byte arrays, which must already be allocated, and keeps
            // the dotted text forms in step with them.
            Array.Copy(ip, sub.device_ip_b, 4);
            Array.Copy(mask, sub.device_mask_b, 4);
            Array.Copy(gateway, sub.device_gateway_b, 4);
            sub.device_ip = new IPAddress(ip).ToString();
            sub.device_mask = new IPAddress(mask).ToString();
            sub.device_gateway = new IPAddress(gateway).ToString();
        }
    }
}
