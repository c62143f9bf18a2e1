/*
 * Groups the parameters for several simulated station modules: shared user settings, serial-port
 * settings, per-module entries and two 16-bit input and output totals.
 */
using System;
using System.Windows.Forms;
//模拟多个站模块的参数集合
public struct Parameters_7662
{
    public CommonParameter_7662 user_paras;
    public ComportParameter_7662 comport;
    public ModuleParameter_7662[] module;
    public UInt16 pfn_total_input;
    public UInt16 pfn_total_output;
}

public struct CommonParameter_7662
{
}

public struct ComportParameter_7662
{
}

public struct ModuleParameter_7662
{
}
