/*
 * Declares two module settings records, one holding serial line settings and one for PFN2019,
 * where most settings pair a raw byte value with the string shown for it.
 */
namespace PFN_Tool
{
    /// <summary>
    /// Each byte field that has a str_ field beside it is meant to match that string, and nothing
    /// in the struct keeps the two in step.
    /// </summary>
    public struct ModuleParameter
    {
        public int baudrate;

        public byte databit;
        
        public byte stopbit;

        public byte paritybit;      //当前参数字值
        public string str_parity;   //哪个字符串

        public byte endchar;        //当前参数字值
        public string str_endchar;  //哪个字符串

        public byte fixedmode;
        public string str_fixedmode;

        public byte timeoutunit;    //当前参数字值
        public string str_timeoutunit;  //哪个字符串

        public byte diagmode;   //诊断码,0x00为正常诊断码及码大小;0xFD表示无代码
        public string str_diagmode;

        //参数长度使用条件:当前模块类型不同时,代码大小就不同时才使用
        public byte module_paraslen;
        public byte module_value;       //0x00出现异常,0xFD固定参数长度,0xFF可变参数长度
        public string str_module;
    }

    public struct PFN2019Parameter
    {
        public byte Byteorder;
        public string strByteorder;
        public byte DataFormat;
        public string strDataFormat;
        public byte Filter;
        public string strFilter;
        public byte EN_CJC;     //0-Disable,1-Enable
        public byte EN_WIRE;    //0-2Wire,1-4Wire
        /// <summary>
        /// As struct fields these arrays start null, so they must be allocated to the needed length
        /// before any element is read or written.
        /// </summary>
        public byte[] CH_Enabled;    //用于设置此字段长度
        public byte[] AI_GetMode;    //用于设置此字段长度
        public short[] CJC_Offset;    //用于设置此字段长度

        //参数长度使用条件:当前模块类型不同时,代码大小就不同时才使用
        public byte module_paraslen;
        public byte module_value;       //0x00出现异常,0xFD固定参数长度,0xFF可变参数长度
        public string str_module;
    }

}
