/*
 * Plain data holders for a local network card's addresses and for a list of discovered devices,
 * with every address kept both as text and as a byte array.
 */
using SharpPcap;

public struct STRUC_NIC_Info
{
    public string nic_ip;
    public string nic_mac;
    public byte[] nic_ip_b;
    public byte[] nic_mac_b;
}

public struct STRUC_DCP_Info
{
    public int device_count;
    public STRUC_DCP_SubInfo[] sub;
}
public struct STRUC_DCP_SubInfo
{
    public string device_type;
    public string device_name;
    public string device_ip;
    public string device_mask;
    public string device_gateway;
    public string device_mac;
    public byte[] device_ip_b;
    public byte[] device_mask_b;
    public byte[] device_gateway_b;
    public byte[] device_mac_b;
}
