/// <summary>
/// Holds the full configuration of the 7662 and 7663 forms, each combining shared settings, an
/// array of per-module mapping entries and totals for PFN input and output. The 7662 form adds
/// serial port settings, while the 7663 form adds an array of IP entries and each of its module
/// entries carries a TCP_Idx.
/// </summary>
public struct Parameters_7662
{
    public CommonParameter_7662 user_paras;
    public ComportParameter_7662 comport;//缓冲区259字节

    public ModuleParameter_7662[] module;

    public ushort pfn_total_input;
    public ushort pfn_total_output;

}

public struct Parameters_7663
{
    public CommonParameter_7663 user_paras;
    /// <summary>
    /// module and ip start null, and total_module_cnt in user_paras is stored apart from module's
    /// length, so both must be set together.
    /// </summary>
    public ModuleParameter_7663[] module;
    public IPParameter_7663[] ip;

    public ushort pfn_total_input;
    public ushort pfn_total_output;
}

public struct CommonParameter_7662
{
    public byte Modbus_type;
    public byte Modbus_Format;
    public byte Stop_mode;
    public byte Byte_Order;
    public byte Output_mode;
    public byte Modbus_Device_ID;
    public ushort Polling_interval_time;
    public ushort Timeout_value;
    public ushort total_module_cnt;
}

public struct ComportParameter_7662
{
    public byte baudidx;
    public byte linectlidx;
    public byte databit;
    public byte parity;
    public byte stopbit;
}

public struct CommonParameter_7663
{
    public byte Modbus_type;
    public byte Stop_mode;
    public byte Byte_Order;
    public byte Output_mode;
    public byte Modbus_Device_ID;
    public byte TCP_Connect_Num;
    public ushort Polling_interval_time;
    public ushort Timeout_value;
    public ushort total_module_cnt;
}

public struct ModuleParameter_7662
{
    public byte Device_ID;//565只有0x01和0x02
    public byte FC_type;
    public byte FC_idx;
    public ushort NO_of_point;
    public ushort Pfn_base_outaddr;
    public ushort Pfn_base_inaddr;
    public ushort Data_length;

    public ushort Start_addr;

    public byte Multiple_Write;
    public byte Change_word_order;
    /// <summary>
    /// safeval starts null and has no fixed length here, so it must be sized for each module before
    /// use.
    /// </summary>
    public byte []safeval;
}

public struct ModuleParameter_7663
{
    public byte Device_ID;
    public byte FC_type;
    public byte FC_idx;
    public ushort NO_of_point;
    public ushort Pfn_base_outaddr;
    public ushort Pfn_base_inaddr;
    public ushort Data_length;

    public ushort Start_addr;

    public byte Multiple_Write;
    public byte Change_word_order;
    public byte TCP_Idx;
    public byte[] safeval;
}
