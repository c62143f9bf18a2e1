using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace pfn2019
{
    public partial class Config_2019 : Form
    {
        string FileVersion="";        
        string IPaddr = "";
        string devtype = "";
        string devfw = "";
        bool STOP_AI_AUTO_UPDATE = true;
        public Socket dev_sock;
        public bool IsDeviceRestart = false;
        bool plc_status = false;
        bool have_error = false;
        byte p_mV50TYPE = 1;
        byte p_mV100TYPE = 2;
        byte p_mV500TYPE = 3;
        byte p_V1TYPE = 4;
        byte p_V2dot5TYPE = 5;
        byte p_mA20TYPE = 6;
        byte p_mA04_20TYPE = 7;
        byte p_V10TYPE = 8;
        byte p_V5TYPE = 9;

        byte p_TC_JTYPE = 0x0E;
        byte p_TC_KTYPE = 0x0F;
        byte p_TC_TTYPE = 0x10;
        byte p_TC_ETYPE = 0x11;
        byte p_TC_RTYPE = 0x12;
        byte p_TC_STYPE = 0x13;
        byte p_TC_BTYPE = 0x14;
        byte p_TC_NTYPE = 0x15;
        byte p_TC_CTYPE = 0x16;
        byte p_TC_LTYPE = 0x17;
        byte p_TC_MTYPE = 0x18;
        byte p_TC_L2TYPE = 0x19;
        byte p_mA00_20TYPE = 0x1A;
        byte p_mV15TYPE;
       
        string[] AI_type = { "+/-15mV (Code:0x00)", 
                             "+/-50mV (Code:0x01)", 
                             "+/-100mV (Code:0x02)", 
                             "+/-500mV (Code:0x03)", 
                             "+/-1.0V (Code:0x04)", 
                             "+/-2.5V (Code:0x05)", 
                             "+/-20mA (Code:0x06)", 
                             "+4~20mA (Code:0x07)",  
                             "+/-10V (Code:0x08)", 
                             "+/-5V (Code:0x09)", 
                             "","","","",//10,11,12,13
                             "TC J-Type (Code:0x0E)",//14 
                             "TC K-Type (Code:0x0F)",//15  
                             "TC T-Type (Code:0x10)",//16  
                             "TC E-Type (Code:0x11)",//17 
                             "TC R-Type (Code:0x12)",//18 
                             "TC S-Type (Code:0x13)",//19 
                             "TC B-Type (Code:0x14)",//20  
                             "TC N-Type (Code:0x15)",//21  
                             "TC C-Type (Code:0x16)",//22 
                             "","","",//23,24,25
                             "+0~20mA (Code:0x1A)",//26 
        };     
        string[] EU_Max  = {"15000","5000","10000","5000","10000","25000","20000","20000","10000","5000",
                            "0","0","0","0",
                            "12000","13720","4000","10000","17650","17650","18200","13000","23200","0","0","0",
                            "20000"};
        string[] EU_Min  = {"-15000","-5000","-10000","-5000","-10000","-25000","-20000","4000","-10000","-5000",
                            "0","0","0","0",
                            "-2100","-2700","-2700","-2700","-500","-500","0","-2700","0","0","0","0",
                            "0"};
        string[] HEX_Max = {"0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF",
                            "0","0","0","0",
                            "0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0x7FFF","0","0","0",
                            "0x7FFF"};
        string[] HEX_Min = {"0x8000","0x8000","0x8000","0x8000","0x8000","0x8000","0x8000","0x1999","0x8000","0x8000",
                            "0","0","0","0",
                            "0xE99A","0xE6D0","0xA99A","0xDD71","0xFC60","0xFC60","0x0000","0xE56B","0x0000","0","0","0",
                            "0x0000"};

        //PSX-PFN Configuration List
        string[] byteorderlist = { "Little Endian(Intel)", "Big Endian(Motorola)"};
        string[] formatlist = { "Engineer-Unit", "2's Complement HEX"};
        string[] filterlist = { "60HZ rejection", "50HZ rejection"};
        string[] enablelist = { "Disable", "Enable" };

        PFN2019Parameter Paras;
        PFN2019Parameter TestParas;
        
        public Config_2019()
        {
            InitializeComponent();
        }

        public Config_2019(string[] args)
        {
            InitializeComponent();          
            CONNIP_TB.Text = args[0];
        }
        private void Config_2019_Load(object sender, EventArgs e)
        {
            Paras.CH_Enabled = new byte[10];
            Paras.AI_GetMode = new byte[10];
            Paras.CJC_Offset = new short[10];
            TestParas.CH_Enabled = new byte[10];
            TestParas.AI_GetMode = new byte[10];
            TestParas.CJC_Offset = new short[10];
           
            UserInit();
            
            if (CONNIP_TB.Text.IndexOf("192.168.255.255") < 0)
            {
               CONN_BTN_Click(null, null);
            }
        }

        private void UserInit()
        {
            FileVersion = "PFN-2019 Configuration v" + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
            this.Text = FileVersion;
            for (int i = 0; i < 10; i++)
            {
                Paras.CH_Enabled[i] = 0;
                Paras.AI_GetMode[i] = 0;
                Paras.CJC_Offset[i] = 0;
                TestParas.CH_Enabled[i] = 0;
                TestParas.AI_GetMode[i] = 0;
                TestParas.CJC_Offset[i] = 0;
            }
            this.Init_AI_tabPg(0);
            updateInfo_BTN.Enabled = false;
            AI_tabPg.Parent = null; //隠藏
            Test_tabPg.Parent = null; //隠藏
            Diag_tabPg.Parent = null; //隠藏
            Info_tabPg.Parent = tabControl1; //顯示

            //AI_type range
            TEST_CH0_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH1_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH2_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH3_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH4_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH5_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH6_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH7_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH8_TYPE_CB.Items.AddRange(AI_type);
            TEST_CH9_TYPE_CB.Items.AddRange(AI_type);
           
            TEST_BYTEORDER_CB.Items.AddRange(byteorderlist);
            TEST_DATAFORMAT_CB.Items.AddRange(formatlist);
            TEST_FILTER_CB.Items.AddRange(filterlist);
            TEST_CJC_CB.Items.AddRange(enablelist);
            TEST_WIRE_CB.Items.AddRange(enablelist);


            AutoDropDownWidthComboBox();


            TEST_CH0_TYPE_CB.SelectedIndex = 0;
            TEST_CH1_TYPE_CB.SelectedIndex = 0;
            TEST_CH2_TYPE_CB.SelectedIndex = 0;
            TEST_CH3_TYPE_CB.SelectedIndex = 0;
            TEST_CH4_TYPE_CB.SelectedIndex = 0;
            TEST_CH5_TYPE_CB.SelectedIndex = 0;
            TEST_CH6_TYPE_CB.SelectedIndex = 0;
            TEST_CH7_TYPE_CB.SelectedIndex = 0;
            TEST_CH8_TYPE_CB.SelectedIndex = 0;
            TEST_CH9_TYPE_CB.SelectedIndex = 0;
            TEST_BYTEORDER_CB.SelectedIndex =1;
            TEST_DATAFORMAT_CB.SelectedIndex = 0;
            TEST_FILTER_CB.SelectedIndex = 0;
            TEST_CJC_CB.SelectedIndex = 0;
            TEST_WIRE_CB.SelectedIndex = 0;

            TEST_CH0_EN_CKB.Checked = false;
            TEST_CH1_EN_CKB.Checked = false;
            TEST_CH2_EN_CKB.Checked = false;
            TEST_CH3_EN_CKB.Checked = false;
            TEST_CH4_EN_CKB.Checked = false;
            TEST_CH5_EN_CKB.Checked = false;
            TEST_CH6_EN_CKB.Checked = false;
            TEST_CH7_EN_CKB.Checked = false;
            TEST_CH8_EN_CKB.Checked = false;
            TEST_CH9_EN_CKB.Checked = false;

            TEST_CH0_OFFSET_TB.Text = "0";
            TEST_CH1_OFFSET_TB.Text = "0";
            TEST_CH2_OFFSET_TB.Text = "0";
            TEST_CH3_OFFSET_TB.Text = "0";
            TEST_CH4_OFFSET_TB.Text = "0";
            TEST_CH5_OFFSET_TB.Text = "0";
            TEST_CH6_OFFSET_TB.Text = "0";
            TEST_CH7_OFFSET_TB.Text = "0";
            TEST_CH8_OFFSET_TB.Text = "0";
            TEST_CH9_OFFSET_TB.Text = "0";            
            Mode_LB.Visible = false;
        }

        private void AutoDropDownWidthComboBox()
        {
            int maxWidth = 0;
            Graphics g = this.CreateGraphics();
            for (int i = 0; i < TEST_BYTEORDER_CB.Items.Count ; i++)
            {
                TEST_BYTEORDER_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_BYTEORDER_CB.Text, TEST_BYTEORDER_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_BYTEORDER_CB.DropDownWidth = TEST_BYTEORDER_CB.Width;
            if (TEST_BYTEORDER_CB.DropDownWidth < maxWidth)
            {
                TEST_BYTEORDER_CB.DropDownWidth = maxWidth;
            }
            TEST_BYTEORDER_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_DATAFORMAT_CB.Items.Count; i++)
            {
                TEST_DATAFORMAT_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_DATAFORMAT_CB.Text, TEST_DATAFORMAT_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_DATAFORMAT_CB.DropDownWidth = TEST_DATAFORMAT_CB.Width;
            if (TEST_DATAFORMAT_CB.DropDownWidth < maxWidth)
            {
                TEST_DATAFORMAT_CB.DropDownWidth = maxWidth;
            }
            TEST_DATAFORMAT_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_FILTER_CB.Items.Count; i++)
            {
                TEST_FILTER_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_FILTER_CB.Text, TEST_FILTER_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_FILTER_CB.DropDownWidth = TEST_FILTER_CB.Width;
            if (TEST_FILTER_CB.DropDownWidth < maxWidth)
            {
                TEST_FILTER_CB.DropDownWidth = maxWidth;
            }
            TEST_FILTER_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CJC_CB.Items.Count; i++)
            {
                TEST_CJC_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CJC_CB.Text, TEST_CJC_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CJC_CB.DropDownWidth = TEST_CJC_CB.Width;
            if (TEST_CJC_CB.DropDownWidth < maxWidth)
            {
                TEST_CJC_CB.DropDownWidth = maxWidth;
            }
            TEST_CJC_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_WIRE_CB.Items.Count; i++)
            {
                TEST_WIRE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_WIRE_CB.Text, TEST_WIRE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_WIRE_CB.DropDownWidth = TEST_WIRE_CB.Width;
            if (TEST_WIRE_CB.DropDownWidth < maxWidth)
            {
                TEST_WIRE_CB.DropDownWidth = maxWidth;
            }
            TEST_WIRE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH0_TYPE_CB.Items.Count; i++)
            {
                TEST_CH0_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH0_TYPE_CB.Text, TEST_CH0_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH0_TYPE_CB.DropDownWidth = TEST_CH0_TYPE_CB.Width;
            if (TEST_CH0_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH0_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH0_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH1_TYPE_CB.Items.Count; i++)
            {
                TEST_CH1_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH1_TYPE_CB.Text, TEST_CH1_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH1_TYPE_CB.DropDownWidth = TEST_CH1_TYPE_CB.Width;
            if (TEST_CH1_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH1_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH1_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH2_TYPE_CB.Items.Count; i++)
            {
                TEST_CH2_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH2_TYPE_CB.Text, TEST_CH2_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH2_TYPE_CB.DropDownWidth = TEST_CH2_TYPE_CB.Width;
            if (TEST_CH2_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH2_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH2_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH3_TYPE_CB.Items.Count; i++)
            {
                TEST_CH3_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH3_TYPE_CB.Text, TEST_CH3_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH3_TYPE_CB.DropDownWidth = TEST_CH3_TYPE_CB.Width;
            if (TEST_CH3_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH3_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH3_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH4_TYPE_CB.Items.Count; i++)
            {
                TEST_CH4_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH4_TYPE_CB.Text, TEST_CH4_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH4_TYPE_CB.DropDownWidth = TEST_CH4_TYPE_CB.Width;
            if (TEST_CH4_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH4_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH4_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH5_TYPE_CB.Items.Count; i++)
            {
                TEST_CH5_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH5_TYPE_CB.Text, TEST_CH5_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH5_TYPE_CB.DropDownWidth = TEST_CH5_TYPE_CB.Width;
            if (TEST_CH5_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH5_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH5_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH6_TYPE_CB.Items.Count; i++)
            {
                TEST_CH6_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH6_TYPE_CB.Text, TEST_CH6_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH6_TYPE_CB.DropDownWidth = TEST_CH6_TYPE_CB.Width;
            if (TEST_CH6_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH6_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH6_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH7_TYPE_CB.Items.Count; i++)
            {
                TEST_CH7_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH7_TYPE_CB.Text, TEST_CH7_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH7_TYPE_CB.DropDownWidth = TEST_CH7_TYPE_CB.Width;
            if (TEST_CH7_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH7_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH7_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH8_TYPE_CB.Items.Count; i++)
            {
                TEST_CH8_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH8_TYPE_CB.Text, TEST_CH8_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH8_TYPE_CB.DropDownWidth = TEST_CH8_TYPE_CB.Width;
            if (TEST_CH8_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH8_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH8_TYPE_CB.SelectedIndex = 0;

            for (int i = 0; i < TEST_CH9_TYPE_CB.Items.Count; i++)
            {
                TEST_CH9_TYPE_CB.SelectedIndex = i;
                SizeF sizef = g.MeasureString(TEST_CH9_TYPE_CB.Text, TEST_CH9_TYPE_CB.Font);
                if (maxWidth < (int)sizef.Width)
                {
                    maxWidth = (int)sizef.Width;
                }
            }
            TEST_CH9_TYPE_CB.DropDownWidth = TEST_CH9_TYPE_CB.Width;
            if (TEST_CH9_TYPE_CB.DropDownWidth < maxWidth)
            {
                TEST_CH9_TYPE_CB.DropDownWidth = maxWidth;
            }
            TEST_CH9_TYPE_CB.SelectedIndex = 0;            
        }
        private bool IsIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        public bool IsIPConnectable(string host, int port, double timeOut)
        {
            TcpClient tc = new TcpClient();

            DateTime timebegin = DateTime.Now;

            try
            {
                IAsyncResult ir = tc.BeginConnect(host, port, null, null);
                while (!(ir.IsCompleted))
                {
                    if (DateTime.Now > (timebegin.AddSeconds(timeOut)))
                    {
                        throw new Exception("Connection timeout!");
                    }
                    Thread.Sleep(100);
                }

                tc.EndConnect(ir);
                tc.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
