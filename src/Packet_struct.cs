/*
 * Declares packet records: a generic header, the parameter set of a 2024 module, and a nested
 * layout of DCP frames whose Set, Get and Ident parts hold the option blocks of each service. The
 * records only carry values and contain no parsing or building logic.
 */
using System;

/// <summary>
/// Size is a signed int, so a negative value can be stored here, and any code that uses it as a
/// length has to reject that case.
/// </summary>
public struct PacketHeader
{
    public ushort Type;
    public ushort Index;
    public int Size;
}

public struct Parameters_2024
{
    /// <summary>
    /// TotalChannel is not tied to the lengths of AO_GetMode, Stop_Value or AO_Value; those arrays
    /// start null and must be allocated before indexing.
    /// </summary>
    public byte TotalChannel;
    public byte Byte_Order;
    public string strByteorder;
    public byte Data_Format;
    public string strDataFormat;
    public byte Stop_mode;
    public string strStopMode;

    public byte[] AO_GetMode;//用于设置此字段长度
    public UInt16[] Stop_Value;    //用于设置此字段长度

    //参数长度使用条件:当前模块类型不同时,代码大小就不同时才使用
    public byte module_value;//0x00出现异常,0xFD固定参数长度,0xFF可变参数长度
    public byte module_paraslen;
    public string str_module;
    public short[] AO_Value;    //用于设置此字段长度
}

/*
 本文件中按dcp设备格式命令协议,可以不用对其中组成SET类型指令的结构体进行最终解析,
 只要可以判断数据包内部特定区域数据类型是NOS指令,IP批量配置或者名称批量配置,是否功能
 执行成功使用逻辑功能的Response部分的标志位就已经能够正常判断了,其中DRE数据模式为成功
 */
public struct L2PNT_DCP
{
    public UInt16 FrameID;//标识该为此包为哪种包，如0xfefe,为命令协议查询-0xfefd，为按MAC设置名称、IP等
    public byte ServiceID;//包的种类(单播远程命令),0x04为NFNetwork命令包
    public byte ServiceType;//包的类型(请求报文还是回复报文),0x00请求报文,0x01响应报文,组播指令
    public UInt32 Xid;
    public UInt16 DataLength;
    /// <summary>
    /// Each frame value embeds all three service parts whatever service it carries, so unused parts
    /// stay at their default zero and null values.
    /// </summary>
    public SERVICESET Set;
    public SERVICEGET Get;
    public SERVICEIDENT Ident;
}
public struct SERVICESET
{
    public SBLOCK Block;
    public SBLOCK EndBlock;
}
public struct SBLOCK
{
    public byte Enable;//偏移量10
    public byte Option;//选项,标识设备,0x02为实时以太网设备,0x04为IP相关的东西，0x05为名称
    public byte SubOption1;//子选项，用于区分
    public UInt16 BlockLength;
    public byte Response;
    public byte SubOption2;//子选项，用于区分
    public byte BlockError;//2,5,6可通过名称选择设备IP地址；1,2,5,6可通过名称选择设备名称
    public byte Padding;
}
public struct SERVICEGET
{
    /// <summary>
    /// Block is null until allocated, and since no count field exists, its length alone tells how
    /// many get blocks there are.
    /// </summary>
    public GBLOCK[] Block;
}
/// <summary>
/// Holds exactly one block of each identification kind, so a second block of the same kind has no
/// place in this record.
/// </summary>
public struct SERVICEIDENT
{
    public NOSBLOCK NOSBlock;
    public DPTBLOCK DptBlock;
    public MANBLOCK ManBlock;

    public DIDBLOCK DidBlock;

    public DREBLOCK DreBlock;

    public IPBLOCK IPBlock;
}
public struct NOSBLOCK
{
    public byte Option;
    public byte SubOption;//NOS指令，01 : VendorName, 02 : DeviceName, 03: DeviceID, 04: DeviceRole, 05: DeviceInstance, 06: OEM DeviceID, 07: Alias name, 0x0c StandardGateway ，0x0d  NameDatBase
    public UInt16 BlockLength;//长度，就是下面字段的长度
    public UInt16 BlockInfo;
    public byte Padding;
}
public struct MANBLOCK
{
    public byte Option;
    public byte SubOption;//manbuf中的第一个字节数据,包括页码、批次、序列号、生产日期、时间代码、硬件品种
    public UInt16 BlockLength;
    public UInt16 BlockInfo;//manbuf中的后面2个字节数据，报类型0x00=string，0x02=page1(LGW文件中的manufacture)，0x03=string ，其他一律""
    public byte Padding;
}
public struct GBLOCK
{
    public byte Option;
    public byte SubOption;
    public UInt16 BlockLength;
    public UInt16 BlockInfo;
}
public struct DPTBLOCK
{
    public byte Option;
    public byte SubOption;//0x02 0x01: DeviceVendorValue, the type of station
    public UInt16 BlockLength;
    public UInt16 BlockInfo;
    public string DeviceVendorValue;
    public byte Padding;
}
public struct DIDBLOCK
{
    public byte Option;
    public byte SubOption;//0x02 0x03: DeviceID
    public UInt16 BlockLength;
    public UInt16 BlockInfo;
    public UInt16 VendorID;
    public UInt16 DeviceID;
}
public struct DREBLOCK
{
    public byte Option;
    public byte SubOption;//0x02 0x04: DeviceRole
    public UInt16 BlockLength;
    public UInt16 BlockInfo;
    public byte DeviceRole;
    public byte Padding;
}
public struct IPBLOCK
{
    public byte Option;
    public byte SubOption;//0x01 0x02: IP parameter
    public UInt16 BlockLength;
    public UInt16 BlockInfo;
    /// <summary>
    /// The three address arrays start null and are references, so copying an IPBLOCK shares the
    /// same bytes instead of duplicating them.
    /// </summary>
    public byte[] IPAddress;
    public byte[] SubnetMask;
    public byte[] StandardGateway;
}
