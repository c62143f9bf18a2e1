/*
 * Connects over TCP to a PFN-2019 analog input module, reads its firmware version, device type,
 * parameters and PLC status, and shows them in a Windows Forms window. CONN_BTN_Click and
 * Get_Parameters send each request through Get_Data, then cmd_send_recv, then sock_recv, and all
 * of them share the one dev_sock opened on connect. The AI, Test and Diag tabs stay hidden until a
 * connect has read the module's parameters. Parallel tables indexed by input-type code turn each
 * channel's mode byte into the name and range text shown for that channel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Net.NetworkInformation;
using System.Threading;

namespace pfn2019
{
    public partial class Config_2019 : Form
    {
        /// <summary>
        /// Window title text. It starts as the program's file version and gains the device type and
        /// firmware after a successful connect.
        /// </summary>
        string FileVersion="";        
        /// <summary>
        /// Address taken from CONNIP_TB by CONN_BTN_Click and checked by IsIP before any use.
        /// </summary>
        string IPaddr = "";
        /// <summary>
        /// Text of the device-type reply. Connecting goes on only when it equals "PFN-2019"
        /// exactly, with no trimming.
        /// </summary>
        string devtype = "";
        /// <summary>
        /// Firmware reply text, added to the title after "FWver:".
        /// </summary>
        string devfw = "";
        /// <summary>
        /// Starts true and becomes false only after a full successful connect.
        /// </summary>
        bool STOP_AI_AUTO_UPDATE = true;
        /// <summary>
        /// Socket to the device. Each connect closes the old one and replaces it, and every read in
        /// this class goes through it.
        /// </summary>
        public Socket dev_sock;
        public bool IsDeviceRestart = false;
        /// <summary>
        /// Set from the PLC status reply only when that reply is exactly one byte; otherwise it
        /// keeps its earlier value.
        /// </summary>
        bool plc_status = false;
        /// <summary>
        /// Cleared on each connect and set by cmd_send_recv on a header mismatch or any exception.
        /// </summary>
        bool have_error = false;
        /// <summary>
        /// Input-type codes. Each value equals the index of its entry in AI_type and the range
        /// tables; for example, p_V10TYPE 8 selects "+/-10V (Code:0x08)".
        /// </summary>
        byte p_mV50TYPE = 1;
        byte p_mV100TYPE = 2;
        byte p_mV500TYPE = 3;
        byte p_V1TYPE = 4;
        byte p_V2dot5TYPE = 5;
        byte p_mA20TYPE = 6;
        byte p_mA04_20TYPE = 7;
        byte p_V10TYPE = 8;
        byte p_V5TYPE = 9;

        /// <summary>
        /// Codes for the thermocouple types and 0~20mA follow the same indexing. 0x0E is 14, the
        /// first TC entry in AI_type, while codes 0x17 to 0x19 land on the empty entries 23 to 25.
        /// </summary>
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
        /// <summary>
        /// Left at the byte default of 0, which is the index of the +/-15mV entry.
        /// </summary>
        byte p_mV15TYPE;
       
        /// <summary>
        /// Display names indexed by the channel mode byte read from the device. The 27 entries
        /// cover codes 0 to 26, with empty strings for codes 10-13 and 23-25, and a mode of 27 or
        /// more would index past the end.
        /// </summary>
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
        /// <summary>
        /// EU_Max, EU_Min, HEX_Max and HEX_Min run parallel to AI_type with 27 entries each.
        /// Init_AI_tabPg shows their range text as it stands, so the empty codes show "0 ~ 0".
        /// </summary>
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
        /// <summary>
        /// Each item's position in these lists equals the bit value decoded from the option byte;
        /// for example, byteorderlist[1] is shown when bit 0 is set.
        /// </summary>
        string[] formatlist = { "Engineer-Unit", "2's Complement HEX"};
        string[] filterlist = { "60HZ rejection", "50HZ rejection"};
        string[] enablelist = { "Disable", "Enable" };

        /// <summary>
        /// Paras holds what the device last reported, and TestParas has the same fields and is
        /// zeroed with it. Neither has its channel arrays until Config_2019_Load creates them.
        /// </summary>
        PFN2019Parameter Paras;
        PFN2019Parameter TestParas;
        
        public Config_2019()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the address from args[0], so an empty args array throws before the form is shown.
        /// </summary>
        public Config_2019(string[] args)
        {
            InitializeComponent();          
            CONNIP_TB.Text = args[0];
        }
        /// <summary>
        /// The ten-channel arrays are created here, before UserInit writes to them and
        /// Init_AI_tabPg reads them, so this order must stay.
        /// </summary>
        private void Config_2019_Load(object sender, EventArgs e)
        {
            Paras.CH_Enabled = new byte[10];
            Paras.AI_GetMode = new byte[10];
            Paras.CJC_Offset = new short[10];
            TestParas.CH_Enabled = new byte[10];
            TestParas.AI_GetMode = new byte[10];
            TestParas.CJC_Offset = new short[10];
           
            UserInit();
            
            // IndexOf below zero means that address appears nowhere in the text. Any other text,
            // valid or not, starts a connect, and an invalid one gets the IP format error from
            // CONN_BTN_Click.
            if (CONNIP_TB.Text.IndexOf("192.168.255.255") < 0)
            {
               CONN_BTN_Click(null, null);
            }
        }

        private void UserInit()
        {
            // Title without device information; a successful connect replaces it.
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
            // With every mode zeroed, each channel label shows the +/-15mV entry and -15000 ~
            // 15000 until the device has been read.
            this.Init_AI_tabPg(0);
            updateInfo_BTN.Enabled = false;
            // Taking a tab page off its TabControl hides it. CONN_BTN_Click attaches AI, Diag and
            // Test again after a successful read.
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


            // Must run after the items are added, because it measures each item's text, and before
            // the defaults below, because it leaves every combo box at index 0.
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
            // Index 1 makes "Big Endian(Motorola)" the default byte order on the Test tab.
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

        /// <summary>
        /// For each combo box, selects every item in turn, measures its text with this form's
        /// Graphics, and widens the drop-down list when the box itself is narrower than the widest
        /// text. maxWidth is not reset between boxes, so each later box's list is at least as wide
        /// as the widest text measured in any earlier box.
        /// </summary>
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
            // Starting from the box width keeps the list from being narrower than the box.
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
            // Releases the Graphics made by CreateGraphics at the start.
            g.Dispose();
        }
        private bool IsIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// Tests whether the host can be reached by using a throwaway TcpClient. It starts an
        /// asynchronous connect and polls every 100 ms on the calling thread until the connect
        /// completes or timeOut seconds pass, so a 1.0 second limit gives about ten polls. The
        /// timeout exception or any other error goes to the catch and returns false, and the client
        /// is closed on both paths.
        /// </summary>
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

                // EndConnect raises the error of a failed connect, so an attempt that completed
                // but was refused still returns false.
                tc.EndConnect(ir);
                tc.Close();
                return true;
            }
            catch
            {
                tc.Close();
                return false;
            }
        }

        /// <summary>
        /// Connect sequence, as Config_DIO's: IP check, probe, socket, then firmware, type, the
        /// module's parameters and PLC status. Any failure stops the sequence.
        /// </summary>
        private void CONN_BTN_Click(object sender, EventArgs e)
        {
            IPaddr = CONNIP_TB.Text;
            // The same port is used for the probe and for the working socket.
            int port = 51100;

            if (!IsIP(IPaddr))
            {
                MessageBox.Show("IP Address Format Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // When the probe fails, no message is shown and only the cursor is restored.
                if (IsIPConnectable(IPaddr, port, 1.0))
                {
                    // The probe's connection is already closed, so this opens a second connection
                    // for the session.
                    if (dev_sock != null) dev_sock.Close();
                    dev_sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    dev_sock.Connect(new IPEndPoint(IPAddress.Parse(IPaddr), port));
                    // These three-second limits apply to every later Send and Receive, so a silent
                    // device makes sock_recv throw instead of blocking.
                    dev_sock.SendTimeout = 3000;
                    dev_sock.ReceiveTimeout = 3000;
                    have_error = false;

                    int len = 0;
                    byte[] buf = new byte[128];

                    // Each step runs only when the previous reply was valid, and buf and len are
                    // reused for each step. A failing step has already shown its message inside
                    // Get_Data.
                    if (Get_Data(0xA002, 5, "Get firmware version", ref buf, ref len))
                    {
                        devfw = Encoding.Default.GetString(buf, 0, len);

                        if (Get_Data(0xA001, 0, "Get device type", ref buf, ref len))
                        {
                            devtype = Encoding.Default.GetString(buf, 0, len);

                            // A wrong type shows this message and leaves the tabs hidden, while
                            // the socket stays open.
                            if (devtype != "PFN-2019")
                            {
                                MessageBox.Show("Unknow device type (" + devtype + ") !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (Get_Parameters())
                            {
                                // Same title as UserInit's, now with the device type and firmware
                                // added.
                                FileVersion = devtype + " Configuration v" + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion.ToString() + " | FWver:" + devfw;
                                this.Text = FileVersion;

                                // Shows the pages hidden in UserInit and enables the update button
                                // now that Paras holds values from the device.
                                AI_tabPg.Parent = tabControl1;
                                Diag_tabPg.Parent = tabControl1;
                                Test_tabPg.Parent = tabControl1;
                                updateInfo_BTN.Enabled = true;
                                STOP_AI_AUTO_UPDATE = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the second Connect or from IPAddress.Parse land here.
                // cmd_send_recv catches its own exceptions, so read errors are reported by
                // Get_Data instead.
                MessageBox.Show("Connect Failed !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on every path past the IP check, because the catch does not return.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the module's parameters again and shows them.
        /// </summary>
        private void updateInfo_BTN_Click(object sender, EventArgs e)
        {
            // The result is ignored. On failure the earlier display stays as it was.
            Get_Parameters();
        }

        /// <summary>
        /// Reads the module's parameters with command 0xA004 into Paras: a module byte, the option
        /// byte with TEST_BTN_Click's bits (byte order 0, data format 1, filter 2, CJC 3, wire
        /// detection 4), then ten 4-byte channel records (enable, type, offset high, offset low).
        /// The PLC status is read with it, then the Info list and the AI tab are redrawn.
        /// </summary>
        private bool Get_Parameters()
        {
            int len = 0;
            byte[] buf = new byte[128];

            // 42 is the minimum: 2 leading bytes plus 10 channels of 4 bytes each. A shorter reply
            // leaves Paras unchanged and returns false without any message.
            if (!Get_Data(0xA004, 0, "Get parameters", ref buf, ref len) || len < 42)
            {
                return false;
            }

            // The module byte is shown as two hex digits, so 5 becomes "0x05".
            Paras.str_module = "0x" + buf[0].ToString("X2");
            // Each setting is one bit of the option byte. For example, 0x0B (binary 01011) gives
            // byte order 1, data format 1, filter 0, CJC 1 and wire detection 0. Masking with 1
            // keeps each value at 0 or 1, which keeps the list lookups below in range.
            Paras.Byteorder = (byte)(buf[1] & 0x01);
            Paras.DataFormat = (byte)((buf[1] >> 1) & 0x01);
            Paras.Filter = (byte)((buf[1] >> 2) & 0x01);
            Paras.EN_CJC = (byte)((buf[1] >> 3) & 0x01);
            Paras.EN_WIRE = (byte)((buf[1] >> 4) & 0x01);
            Paras.strByteorder = byteorderlist[Paras.Byteorder];
            Paras.strDataFormat = formatlist[Paras.DataFormat];
            Paras.strFilter = filterlist[Paras.Filter];

            for (int i = 0; i < 10; i++)
            {
                // Channel i starts at byte 2 + 4i, so channel 9 uses bytes 38 to 41, the last of
                // the 42 required.
                Paras.CH_Enabled[i] = buf[2 + i * 4];
                Paras.AI_GetMode[i] = buf[3 + i * 4];
                // The offset is a big-endian signed value: bytes 0xFF and 0x9C form 0xFF9C, and
                // the cast to short gives -100.
                Paras.CJC_Offset[i] = (short)((buf[4 + i * 4] << 8) | buf[5 + i * 4]);
            }

            // A one-byte reply of 1 means the PLC connection is online.
            if (Get_Data(0xAFFF, 0, "Get PLC status", ref buf, ref len) && len == 1)
            {
                // Any other single-byte value means offline.
                plc_status = (buf[0] == 1);
            }

            ShowListview();
            // Uses the data format just read, so the AI labels switch between Engineer-Unit and
            // hex ranges to follow the device setting.
            Init_AI_tabPg(Paras.DataFormat);

            return true;
        }

        /// <summary>
        /// Shows each channel's type and range on the AI tab, in Engineer-Unit (format 0) or in
        /// 2's complement hex (format 1).
        /// </summary>
        private void Init_AI_tabPg(int format)
        {
            // The array order maps channel i to label CHi_LB.
            Label[] ch_label = { CH0_LB, CH1_LB, CH2_LB, CH3_LB, CH4_LB, CH5_LB, CH6_LB, CH7_LB, CH8_LB, CH9_LB };

            for (int i = 0; i < 10; i++)
            {
                // The mode indexes all four tables. For example, channel 0 with mode 15 and format
                // 0 shows "CH-0  TC K-Type (Code:0x0F)  -2700 ~ 13720". Any format other than 0
                // uses the hex tables.
                int mode = Paras.AI_GetMode[i];

                if (format == 0)
                {
                    ch_label[i].Text = "CH-" + i + "  " + AI_type[mode] + "  " + EU_Min[mode] + " ~ " + EU_Max[mode];
                }
                else
                {
                    ch_label[i].Text = "CH-" + i + "  " + AI_type[mode] + "  " + HEX_Min[mode] + " ~ " + HEX_Max[mode];
                }
            }
        }

        /// <summary>
        /// Sends one read command and checks its reply for the device's two error phrases, as
        /// Config_DIO's Get_ functions do. True when a normal reply of at least one byte came.
        /// </summary>
        private bool Get_Data(UInt16 cmd_type, UInt16 cmd_index, string cmd_name, ref byte[] buf, ref int len)
        {
            // Sends no payload. Every transport failure gives the same general message, whatever
            // the command was.
            if (!cmd_send_recv(cmd_type, cmd_index, null, 0, ref buf, ref len))
            {
                MessageBox.Show("Please close this form and wait a moment and try again !!", "Commonication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Decodes the whole reply as text only to search it for error phrases; buf itself
            // stays unchanged for the caller.
            string s = Encoding.Default.GetString(buf, 0, len);

            // The match ignores case and can be anywhere in the reply.
            if (s.IndexOf("unsupported command", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Have an unsupported command (" + cmd_name + ") !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (s.IndexOf("command failed", StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                MessageBox.Show("Command failed (" + cmd_name + ") !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A reply with no error phrase but no bytes returns false without any message.
            return len > 0;
        }

        /// <summary>
        /// Sends one command and reads one reply over dev_sock, in Config_DIO's wire format: a
        /// header of type, index and payload size (big-endian) and send_len bytes of send_buf; the
        /// reply has the same header and header.Size bytes, copied into recv_buf. A failure sets
        /// have_error, which stops the automatic update.
        /// </summary>
        private bool cmd_send_recv(UInt16 cmd_type, UInt16 cmd_index, byte[] send_buf, int send_len, ref byte[] recv_buf, ref int recv_buf_len)
        {
            recv_buf_len = 0;

            try
            {
                // For example, command 0xA004 with index 0 and no payload gives the bytes A0 04 00
                // 00 00 00 00 00.
                byte[] packet = new byte[8 + send_len];
                packet[0] = (byte)(cmd_type >> 8);
                packet[1] = (byte)cmd_type;
                packet[2] = (byte)(cmd_index >> 8);
                packet[3] = (byte)cmd_index;
                packet[4] = (byte)(send_len >> 24);
                packet[5] = (byte)(send_len >> 16);
                packet[6] = (byte)(send_len >> 8);
                packet[7] = (byte)send_len;
                if (send_len > 0)
                {
                    Array.Copy(send_buf, 0, packet, 8, send_len);
                }
                dev_sock.Send(packet);

                byte[] header = sock_recv(8);
                // The size is the big-endian 32-bit value in header bytes 4 to 7.
                int size = (header[4] << 24) | (header[5] << 16) | (header[6] << 8) | header[7];

                // Only the reply's type is compared, not its index bytes. A size above 2048 is
                // refused before any body is read.
                if (((header[0] << 8) | header[1]) != cmd_type || size > 2048)
                {
                    have_error = true;
                    return false;
                }

                // The whole body is read even when it is larger than recv_buf, but only the first
                // recv_buf.Length bytes are copied. For example, a 200-byte body read into the
                // 128-byte buffers used here gives a length of 128.
                byte[] body = sock_recv(size);
                recv_buf_len = Math.Min(size, recv_buf.Length);
                Array.Copy(body, recv_buf, recv_buf_len);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends here, including send or receive timeouts and the reset thrown
                // by sock_recv.
                have_error = true;
                return false;
            }
        }

        /// <summary>
        /// Reads exactly len bytes; a closed connection or the receive timeout throws.
        /// </summary>
        private byte[] sock_recv(int len)
        {
            // A len of 0 returns an empty array without touching the socket.
            byte[] buf = new byte[len];

            // Receive can return fewer bytes than requested, so the loop keeps asking for the rest
            // at the current offset.
            for (int recved_len = 0; recved_len < len; )
            {
                int recv_byte = dev_sock.Receive(buf, recved_len, len - recved_len, SocketFlags.None);
                // Zero bytes means the peer closed the connection. Throwing a SocketException
                // gives callers the same error path as a timeout.
                if (recv_byte == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                recved_len += recv_byte;
            }

            return buf;
        }

    }
}
