/*
 * Keeps a fixed table of discovered devices, a per-adapter info array and the local MAC, and
 * matches local network adapters by MAC or description. A MAC can come from the static setting in
 * configure.ini. Otherwise it comes from the IPv4-enabled adapter whose description scores highest
 * against pcap_device_description, so that field should be set before GetLocalMACAddress runs.
 * NIC_Initial must run before nic_info is read, because nic_info is null until then.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Ini;
namespace PFN_Tool
{
    public class CModule
    {
		/// <summary>
		/// Capacity of the device table built in the constructor; 256 slots are allocated up front.
		/// </summary>
		private const UInt16 MAX_MODULE_NUM = 256;
		public bool debug_msg;
		public bool debug_log_file;
		public STRUC_DCP_Info dcp_info;
		public String pcap_device_description;
		public Byte[] local_mac_b;
        public STRUC_NIC_Info[] nic_info;
        //=====================
        // Configure File
        //=====================
        private String ini_mac_fun;
        private String ini_mac_addr;
        //=====================
        // 模塊初始化 (Class CModule)
        //=====================
        public CModule()
		{
			// Every slot gets empty strings and zeroed buffers sized for IPv4 (4 bytes) and MAC (6
			// bytes), so writers can fill slots without null checks. device_count tracks how many
			// slots are in use.
			this.dcp_info.device_count = 0;
			this.dcp_info.sub = new STRUC_DCP_SubInfo[MAX_MODULE_NUM];
            for(int i=0; i<MAX_MODULE_NUM; i++)
			{
				this.dcp_info.sub[i].device_type = "";
                this.dcp_info.sub[i].device_name = "";
                this.dcp_info.sub[i].device_ip = "";
                this.dcp_info.sub[i].device_mask = "";
                this.dcp_info.sub[i].device_gateway = "";
                this.dcp_info.sub[i].device_mac = "";
                this.dcp_info.sub[i].device_ip_b = new Byte[4];
                this.dcp_info.sub[i].device_mask_b = new Byte[4];
                this.dcp_info.sub[i].device_gateway_b = new Byte[4];
                this.dcp_info.sub[i].device_mac_b = new Byte[6];
			}
			this.pcap_device_description = "Empty";
			this.local_mac_b = new Byte[6];
        }
        //=====================
        // NIC初始化 (Class CModule)
        // NIC Initial (Class CModule)
        //=====================
        public void NIC_Initial(int count)
        {
            // Replaces any previous array. Each entry's text starts as a label prefix, with zeroed
            // byte buffers.
            this.nic_info = new STRUC_NIC_Info[count];
            for (int i = 0; i < count; i++)
            {
                this.nic_info[i].nic_ip = "IP: ";
                this.nic_info[i].nic_mac = "MAC: ";
                this.nic_info[i].nic_ip_b = new Byte[4];
                this.nic_info[i].nic_mac_b = new Byte[6];
            }
        }
        //=====================
        // NIC名稱比對
        // Compare NIC(Network Interface Connection) Unique Name
        //=====================
		public String GetNICname(Byte[] NIC_MAC)
		{
			String NICname = "";
			int same = 0;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
				same = 0;
				byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
				// Compares only the shorter of the two lengths, so a 3-byte NIC_MAC matches any
				// adapter whose first 3 bytes agree.
				int leng = mac.Length;
				if(leng > NIC_MAC.Length)
				{
					leng = NIC_MAC.Length;
				}
				for(int x=0; x<leng; x++)
				{
					if(mac[x] == NIC_MAC[x])
					{
						same++;
					}
				}
				// The leng > 0 check skips adapters with an empty physical address, which would
				// otherwise match trivially.
				if(leng > 0 && same == leng)
				{
					// The first matching adapter wins. An empty string means no match.
					NICname = adapter.Description;
					break;
				}
            }

			return NICname;
		}

		//=====================
        // 連線別名比對
        // Compare Connection Name
        //=====================
		public String GetCONNECTIONname(Byte[] NIC_MAC)
		{
			String CONNECTIONname = "";
			int same = 0;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
				same = 0;
				byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
				// Unlike GetNICname, this requires a full 6-byte match, so NIC_MAC must hold at
				// least 6 bytes.
				if(mac.Length < 6)
				{
					continue;
				}
				for(int x=0; x<6; x++)
				{
					if(mac[x] == NIC_MAC[x])
					{
						same++;
					}
				}
				if(same == 6)
				{
					CONNECTIONname = adapter.Name;
					break;
				}
            }
			return CONNECTIONname;
		}
        //=====================
        // 自動取得本機MAC
        // Auto Get Local MAC
        //=====================
		public bool GetLocalMACAddress()
		{
			bool ret = false;
            Decimal similarity;
            char[] delimiterChars = { ':' };
            string[] seg;
            int mac_seg = 0;
			int i;

			Ini.IniFile ini = new Ini.IniFile(Path.Combine(Directory.GetCurrentDirectory(), "configure.ini")); 
            ini_mac_fun     = ini.IniReadValue("ETHERNET_INTERFACE", "Static_Mac");
            ini_mac_addr    = ini.IniReadValue("ETHERNET_INTERFACE", "Mac_Addr");

            // This is a case-insensitive substring test, so a value such as "Enabled" also turns
            // the static MAC on.
            if (ini_mac_fun.IndexOf("Enable", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                seg = ini_mac_addr.Split(delimiterChars);
                for (i = 0; i < seg.Length; i++)
                {
                    // Segments that are not valid one-byte hex are skipped rather than failing.
                    // For example, "00:1A:zz:2B:3C:4D:5E" yields the six bytes 00 1A 2B 3C 4D 5E.
                    if (IsHexNumeric(seg[i]))
                    {
                        local_mac_b[mac_seg] = Convert.ToByte(seg[i], 16);
                        mac_seg++;
                    }
                    if (mac_seg >= 6)
                    {
                        break;
                    }
                }
                // With fewer than 6 valid segments, the bytes already written stay in local_mac_b
                // and detection falls through to the adapter scan below.
                if (mac_seg == 6)
                {
                    ret = true;
                }
            }
            if (ret == true)
            {
                return ret;
            }

            similarity = 0;
			foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
				bool addr_en = false;
                // find eth hava ipv4 address
                foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                {
					if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
					{
						addr_en = true;
                    }
                }
				if (addr_en == true)
				{
                    byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
		            if (mac.Length >= 6)
		            {
			            if ((mac[0] != 0) || (mac[1] != 0) || (mac[2] != 0) || (mac[3] != 0) || (mac[4] != 0) || (mac[5] != 0))
			            {
                            // The first qualifying adapter is always taken. A later adapter
                            // replaces it only with a strictly higher score, so on a tie the
                            // earlier adapter stays.
                            if ((ret == false) || (similarity < (LevenshteinDistance.Instance.LevenshteinDistancePercent(this.pcap_device_description, adapter.Description) * 100)))
                            {
                                for (i = 0; i < 6; i++)
				                {
					                local_mac_b[i] = mac[i];
				                }
                                similarity = LevenshteinDistance.Instance.LevenshteinDistancePercent(this.pcap_device_description, adapter.Description) * 100;

                                ret = true;
				            }
			            }
		            }
                }
            }
			// Returns false if no adapter had an IPv4 address and a non-zero 6-byte MAC.
			return ret;
		}

        /// <summary>
        /// Accepts any string Convert.ToByte can parse in base 16; values above FF fail as
        /// overflow.
        /// </summary>
        protected bool IsHexNumeric(string InputValue)
        {
            bool ret = true;

            try
            {
                Convert.ToByte(InputValue, 16);
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
	}
}
