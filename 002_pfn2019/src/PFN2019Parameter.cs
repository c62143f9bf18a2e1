using System;

//PFN-2019 的参数集合
public struct PFN2019Parameter
{
    /// <summary>
    /// The arrays start null in a default instance and must be allocated before use. Copies of this
    /// struct share them.
    /// </summary>
    public Byte[]  CH_Enabled;      //通道使能
    public Byte[]  AI_GetMode;      //通道类型代码
    public Int16[] CJC_Offset;      //冷端补偿偏移（0.1°C）

    public Byte    Byteorder;       //字节序
    public string  strByteorder;    //文字形式

    public Byte    DataFormat;      //数据格式
    public string  strDataFormat;   //文字形式

    public Byte    Filter;          //滤波
    public string  strFilter;       //文字形式

    public Byte    EN_CJC;          //冷端补偿使能
    public Byte    EN_WIRE;         //断线检测使能

    public string  str_module;      //当前站模块
}
