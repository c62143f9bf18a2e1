/*
 * Groups the parameters for several simulated station modules: shared user settings, per-module
 * entries, per-IP entries, and two 16-bit input and output totals.
 */
using System;
using System.Windows.Forms;

//模拟多个站模块的参数集合
public struct Parameters_7663
{
    public  CommonParameter_7663             user_paras;
    /// <summary>
    /// Both arrays stay null until assigned.
    /// </summary>
    public  ModuleParameter_7663[]           module;
    public  IPParameter_7663[]               ip;
    public  UInt16                           pfn_total_input;
    public  UInt16                           pfn_total_output;
}

public struct CommonParameter_7663
{
}

public struct ModuleParameter_7663
{
}

public struct IPParameter_7663
{
}
