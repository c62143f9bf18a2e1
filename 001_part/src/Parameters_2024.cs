using System;
using System.Windows.Forms;

public struct Parameters_2024
{
    public Byte   TotalChannel;     //总点数

    public Byte   Byte_Order;       //输入和输出数据按2个字节为单位传输时的字节序
    public string strByteorder;     //文字形式

    public Byte   Data_Format;      //输入和输出数据传输时的数据模式 Intel 格式和Motorola 格式
    public string strDataFormat;    //文字形式

    public Byte   Stop_mode;        //链路中断时自动使用哪种输出值
    public string strStopMode;      //文字形式

    /// <summary>
    /// The arrays start null in a default instance and must be allocated before use. Copies of this
    /// struct share them.
    /// </summary>
    public Byte[]   AO_GetMode;     //AO通道的写方式
    public UInt16[] Stop_Value;     //输出通道停止时将输出的值（最高3位无用）

    public Byte     module_value;   //站模块的编号和值

    public Byte     module_paraslen; //当前站模块的详细信息
    public string   str_module;      //当前站模块的编号和值
    //当前站模块的详细信息，都转换为short类型，原始类型Int16，现在写成有符号数
    public Int16[]  AO_Value;        //按通道排列
}
