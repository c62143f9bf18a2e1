using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;

namespace gw7663.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}

namespace Ini
{
    public class IniFile
    {
        public string path;

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        public string IniReadValue(string Section, string Key)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }
}

namespace PFN_Tool
{
    class PlaceholderModule
    {

    }

    public class CModule
    {
        private const System.UInt16 MAX_MODULE_NUM = 256;

        //For bebug to log message window in main form
        public bool debug_msg;
        public bool debug_log_file;

        public STRUC_DCP_Info dcp_info;

        // PCAP module
        public string pcap_device_description;
        public byte[] local_mac_b;
        public string local_mac_wo_dash;

        public STRUC_NIC_Info[] nic_info;
        private string ini_mac_fun;
        private string ini_mac_addr;

        public CModule()
        {
            dcp_info.device_count = 0;
            dcp_info.sub = new STRUC_DCP_SubInfo[MAX_MODULE_NUM];
            for (int i = 0; i < MAX_MODULE_NUM; i++)
            {
                dcp_info.sub[i].device_type = "";
                dcp_info.sub[i].device_name = "";
                dcp_info.sub[i].device_ip = "";
                dcp_info.sub[i].device_mask = "";
                dcp_info.sub[i].device_gateway = "";
                dcp_info.sub[i].device_mac = "";
                dcp_info.sub[i].device_ip_b = new byte[4];
                dcp_info.sub[i].device_mask_b = new byte[4];
                dcp_info.sub[i].device_gateway_b = new byte[4];
                dcp_info.sub[i].device_mac_b = new byte[6];
            }

            pcap_device_description = "Empty";
            local_mac_b = new byte[6];
        }

        public void NIC_Initial(int count)
        {
            nic_info = new STRUC_NIC_Info[count];
            for (int i = 0; i < count; i++)
            {
                nic_info[i].nic_ip = "IP: ";
                nic_info[i].nic_mac = "MAC: ";
                nic_info[i].nic_ip_b = new byte[4];
                nic_info[i].nic_mac_b = new byte[6];
            }
        }
        public string GetNICname(byte[] NIC_MAC)
        {

            string name = "";
            int i;

            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                i = 0;
                byte[] nic_mac_temp = nic.GetPhysicalAddress().GetAddressBytes();
                int compare_loop_count = nic_mac_temp.Length;
                if (compare_loop_count > NIC_MAC.Length)
                {
                    compare_loop_count = NIC_MAC.Length;
                }
                for (int cnt = 0; cnt < compare_loop_count; cnt++)
                {
                    if (nic_mac_temp[cnt] == NIC_MAC[cnt]) i++;
                }
                if (compare_loop_count > 0 && i == compare_loop_count)
                {
                    name = nic.Description.ToString();
                    break;
                }
            }
            return name;
        }
        public string GetCONNECTIONname(byte[] NIC_MAC)
        {

            string name = "";
            int i;
            foreach (System.Net.NetworkInformation.NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                i = 0;
                byte[] nic_mac_temp = nic.GetPhysicalAddress().GetAddressBytes();
                if (nic_mac_temp.Length < 6 || NIC_MAC.Length < 6) continue;
                for (int cnt = 0; cnt < 6; cnt++)
                {
                    if (nic_mac_temp[cnt] == NIC_MAC[cnt]) i++;
                }
                if (i == 6)
                {
                    name = nic.Name;
                    break;
                }
            }


            return name;
        }

        protected bool IsHexNumeric(string InputValue)
        {
            bool return_value = true;

            try
            {
                byte num = Convert.ToByte(InputValue, 16);
            }
            catch (Exception e)
            {
                return_value = false;
            }

            return return_value;
        }
    }

    public class DevBasicConfig : System.Windows.Forms.Form
    {
        public MainForm mainform;
        public int dev_index;
        public bool IsDeviceRestart;

        public string[] icpdastype_list = new string[] {    "PFN-2042","PFN-2051", "PFN-2052", "PFN-2053", "PFN-2055", "PFN-2060",
                                                              "PFN-2019","PFN-2024", "I-7580", "GW-7662", "GW-7663"};

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button advanced_BTN;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mac_LB;
        private System.Windows.Forms.Label gateway_LB;
        private System.Windows.Forms.Label mask_LB;
        private System.Windows.Forms.Label ip_LB;
        private System.Windows.Forms.Label name_LB;
        private System.Windows.Forms.Label type_LB;
        private System.Windows.Forms.TextBox name_TB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button name_set_BTN;
        private System.Windows.Forms.TextBox gateway_TB;
        private System.Windows.Forms.TextBox mask_TB;
        private System.Windows.Forms.TextBox ip_TB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button network_set_BTN;

        public DevBasicConfig(MainForm myForm, int index)
        {
            InitializeComponent();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            mainform = myForm;
            dev_index = index;
            this.InitializeUserComponent();
        }

        private void Form_FormClosing(object sender, System.EventArgs e)
        {
            mainform.Search_Function_Enable();
        }

        public void InitializeUserComponent()
        {
            type_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_type;
            name_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_name;
            ip_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_ip;
            mask_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_mask;
            gateway_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_gateway;
            mac_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_mac;

            name_TB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_name;
            ip_TB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_ip;
            mask_TB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_mask;
            gateway_TB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_gateway;

            foreach (string type_string in icpdastype_list)
            {
                if (mainform.cmodule.dcp_info.sub[dev_index].device_type == type_string)
                {
                    advanced_BTN.Enabled = true;
                    return;
                }
            }
        }

        public void Enable_Control()
        {
            name_set_BTN.Enabled = true;
            network_set_BTN.Enabled = true;
            advanced_BTN.Enabled = Array.IndexOf(icpdastype_list, type_LB.Text) >= 0;
        }

        public void Disable_Control()
        {
            name_set_BTN.Enabled = false;
            network_set_BTN.Enabled = false;
            advanced_BTN.Enabled = false;
        }

        private void name_set_BTN_Click(object sender, System.EventArgs e)
        {
            if (name_TB.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("The length of name is too short", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (name_TB.Text.Length > 240)
            {
                System.Windows.Forms.MessageBox.Show("The length of name is bigger than 240", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (name_TB.Text[0] == '-' || name_TB.Text[name_TB.Text.Length - 1] == '-')
            {
                System.Windows.Forms.MessageBox.Show("Name can't start/end with '-'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (int i = 0; i < name_TB.Text.Length; i++)
            {
                if (name_TB.Text[i] >= '0' && name_TB.Text[i] <= '9')
                {
                    continue;
                }
                if (name_TB.Text[i] >= 'a' && name_TB.Text[i] <= 'z')
                {
                    continue;
                }
                if (name_TB.Text[i] == '-')
                {
                    continue;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Name should be consist of [a-z,0-9 or -].", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            DisableControl();

            if (mainform.SetDevName(name_TB.Text, dev_index))
            {
                mainform.cmodule.dcp_info.sub[dev_index].device_name = name_TB.Text;
                this.name_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_name;
                mainform.live_list_update();
                System.Windows.Forms.MessageBox.Show("Set 'device name' sucess.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Set 'device name' failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnableControl();
        }

        private bool IsTextAValidIPAddress(string text, ref byte[] byte_result)
        {
            bool is_valid_ip_address = true;
            string[] parts = text.Split(new string[] { "." }, StringSplitOptions.None);
            is_valid_ip_address &= parts.Length == 4;
            if (is_valid_ip_address)
            {
                for (int i = 0; i < 4; i++)
                {
                    is_valid_ip_address &= byte.TryParse(parts[i], out byte_result[i]);
                }
            }
            return is_valid_ip_address;
        }

        private void network_set_BTN_Click(object sender, System.EventArgs e)
        {
            bool is_valid_ip_address = true;
            byte[] ip_byte_arr = new byte[4];
            byte[] mask_byte_arr = new byte[4];
            byte[] gateway_byte_arr = new byte[4];

            is_valid_ip_address = this.IsTextAValidIPAddress(ip_TB.Text, ref ip_byte_arr);
            is_valid_ip_address = is_valid_ip_address && this.IsTextAValidIPAddress(mask_TB.Text, ref mask_byte_arr);
            is_valid_ip_address = is_valid_ip_address && this.IsTextAValidIPAddress(gateway_TB.Text, ref gateway_byte_arr);

            if (is_valid_ip_address==false)
            {   System.Windows.Forms.MessageBox.Show("The network settings is not valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DisableControl();

            if (mainform.SetNetwork(ip_byte_arr, mask_byte_arr, gateway_byte_arr, dev_index))
            {
                for (int i = 0; i < 4; i++)
                {
                    mainform.cmodule.dcp_info.sub[dev_index].device_ip_b[i] = ip_byte_arr[i];
                    mainform.cmodule.dcp_info.sub[dev_index].device_mask_b[i] = mask_byte_arr[i];
                    mainform.cmodule.dcp_info.sub[dev_index].device_gateway_b[i] = gateway_byte_arr[i];
                }
                mainform.cmodule.dcp_info.sub[dev_index].device_ip = ip_byte_arr[0].ToString() + "." + ip_byte_arr[1].ToString() + "." + ip_byte_arr[2].ToString() + "." + ip_byte_arr[3].ToString();
                mainform.cmodule.dcp_info.sub[dev_index].device_mask = mask_byte_arr[0].ToString() + "." + mask_byte_arr[1].ToString() + "." + mask_byte_arr[2].ToString() + "." + mask_byte_arr[3].ToString();
                mainform.cmodule.dcp_info.sub[dev_index].device_gateway = gateway_byte_arr[0].ToString() + "." + gateway_byte_arr[1].ToString() + "." + gateway_byte_arr[2].ToString() + "." + gateway_byte_arr[3].ToString();

                this.ip_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_ip;
                this.mask_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_mask;
                this.gateway_LB.Text = mainform.cmodule.dcp_info.sub[dev_index].device_gateway;

                mainform.live_list_update();
                System.Windows.Forms.MessageBox.Show("Set 'network configure' sucess.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Set 'network configure' failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnableControl();

        }

        private void advanced_BTN_Click(object sender, System.EventArgs e)
        {
            byte[] ip_byte_arr = new byte[4];
            if (this.IsTextAValidIPAddress(ip_LB.Text, ref ip_byte_arr) == false)
            {
                System.Windows.Forms.MessageBox.Show("IP is not valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ip_byte_arr[0] == 0 && ip_byte_arr[1] == 0 && ip_byte_arr[2] == 0 && ip_byte_arr[3] == 0)
            {
                System.Windows.Forms.MessageBox.Show("IP(0.0.0.0) is not valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Process myProcess = new Process();
            string execute_file_path = "";

            switch (type_LB.Text)
            {
                case "PFN-2042":
                case "PFN-2051":
                case "PFN-2052":
                case "PFN-2053":
                case "PFN-2055":
                case "PFN-2060":
                    execute_file_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "pfndio.exe");
                    break;
                case "PFN-2019":
                    execute_file_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "pfn2019.exe");
                    break;
                case "PFN-2024":
                    execute_file_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "pfn2024.exe");
                    break;
                case "I-7580":
                    execute_file_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "i7580.exe");
                    break;
                case "GW-7662":
                    execute_file_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "gw7662.exe");
                    break;
                case "GW-7663":
                    execute_file_path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model", "gw7663.exe");
                    break;
            }
            try{
                myProcess.StartInfo.FileName = execute_file_path;
                myProcess.StartInfo.Arguments = ip_LB.Text;
                myProcess.Start();
                myProcess.Close();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("[model].exe was not found", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void EnableControl()
        {
            name_set_BTN.Enabled = true;
            network_set_BTN.Enabled = true;
            advanced_BTN.Enabled = Array.IndexOf(icpdastype_list, type_LB.Text) >= 0;
        }

        private void DisableControl()
        {
            name_set_BTN.Enabled = false;
            network_set_BTN.Enabled = false;
            advanced_BTN.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mac_LB = new System.Windows.Forms.Label();
            this.gateway_LB = new System.Windows.Forms.Label();
            this.mask_LB = new System.Windows.Forms.Label();
            this.ip_LB = new System.Windows.Forms.Label();
            this.name_LB = new System.Windows.Forms.Label();
            this.type_LB = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.name_set_BTN = new System.Windows.Forms.Button();
            this.name_TB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.network_set_BTN = new System.Windows.Forms.Button();
            this.gateway_TB = new System.Windows.Forms.TextBox();
            this.mask_TB = new System.Windows.Forms.TextBox();
            this.ip_TB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.advanced_BTN = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mac_LB);
            this.groupBox1.Controls.Add(this.gateway_LB);
            this.groupBox1.Controls.Add(this.mask_LB);
            this.groupBox1.Controls.Add(this.ip_LB);
            this.groupBox1.Controls.Add(this.name_LB);
            this.groupBox1.Controls.Add(this.type_LB);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(353, 103);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Information";
            // 
            // mac_LB
            // 
            this.mac_LB.AutoSize = true;
            this.mac_LB.Location = new System.Drawing.Point(88, 78);
            this.mac_LB.Name = "mac_LB";
            this.mac_LB.Size = new System.Drawing.Size(24, 12);
            this.mac_LB.TabIndex = 11;
            this.mac_LB.Text = "N/A";
            // 
            // gateway_LB
            // 
            this.gateway_LB.AutoSize = true;
            this.gateway_LB.Location = new System.Drawing.Point(88, 66);
            this.gateway_LB.Name = "gateway_LB";
            this.gateway_LB.Size = new System.Drawing.Size(24, 12);
            this.gateway_LB.TabIndex = 10;
            this.gateway_LB.Text = "N/A";
            // 
            // mask_LB
            // 
            this.mask_LB.AutoSize = true;
            this.mask_LB.Location = new System.Drawing.Point(88, 54);
            this.mask_LB.Name = "mask_LB";
            this.mask_LB.Size = new System.Drawing.Size(24, 12);
            this.mask_LB.TabIndex = 9;
            this.mask_LB.Text = "N/A";
            // 
            // ip_LB
            // 
            this.ip_LB.AutoSize = true;
            this.ip_LB.Location = new System.Drawing.Point(88, 42);
            this.ip_LB.Name = "ip_LB";
            this.ip_LB.Size = new System.Drawing.Size(24, 12);
            this.ip_LB.TabIndex = 8;
            this.ip_LB.Text = "N/A";
            // 
            // name_LB
            // 
            this.name_LB.AutoSize = true;
            this.name_LB.Location = new System.Drawing.Point(88, 30);
            this.name_LB.Name = "name_LB";
            this.name_LB.Size = new System.Drawing.Size(24, 12);
            this.name_LB.TabIndex = 7;
            this.name_LB.Text = "N/A";
            // 
            // type_LB
            // 
            this.type_LB.AutoSize = true;
            this.type_LB.Location = new System.Drawing.Point(88, 18);
            this.type_LB.Name = "type_LB";
            this.type_LB.Size = new System.Drawing.Size(24, 12);
            this.type_LB.TabIndex = 6;
            this.type_LB.Text = "N/A";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "Mac Address  :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "Gateway         :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "Subnet Mask  :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "IP Address      :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Device Name  :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Type   :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.name_set_BTN);
            this.groupBox2.Controls.Add(this.name_TB);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(12, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 45);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Device Name Configure";
            // 
            // name_set_BTN
            // 
            this.name_set_BTN.Location = new System.Drawing.Point(288, 15);
            this.name_set_BTN.Name = "name_set_BTN";
            this.name_set_BTN.Size = new System.Drawing.Size(59, 22);
            this.name_set_BTN.TabIndex = 4;
            this.name_set_BTN.Text = "Set";
            this.name_set_BTN.UseVisualStyleBackColor = true;
            this.name_set_BTN.Click += new System.EventHandler(this.name_set_BTN_Click);
            // 
            // name_TB
            // 
            this.name_TB.Location = new System.Drawing.Point(90, 15);
            this.name_TB.MaxLength = 240;
            this.name_TB.Name = "name_TB";
            this.name_TB.Size = new System.Drawing.Size(192, 22);
            this.name_TB.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "Device Name  :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.network_set_BTN);
            this.groupBox3.Controls.Add(this.gateway_TB);
            this.groupBox3.Controls.Add(this.mask_TB);
            this.groupBox3.Controls.Add(this.ip_TB);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(12, 172);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(353, 107);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Network Configure";
            // 
            // network_set_BTN
            // 
            this.network_set_BTN.Location = new System.Drawing.Point(287, 74);
            this.network_set_BTN.Name = "network_set_BTN";
            this.network_set_BTN.Size = new System.Drawing.Size(59, 22);
            this.network_set_BTN.TabIndex = 8;
            this.network_set_BTN.Text = "Set";
            this.network_set_BTN.UseVisualStyleBackColor = true;
            this.network_set_BTN.Click += new System.EventHandler(this.network_set_BTN_Click);
            // 
            // gateway_TB
            // 
            this.gateway_TB.Location = new System.Drawing.Point(87, 74);
            this.gateway_TB.Name = "gateway_TB";
            this.gateway_TB.Size = new System.Drawing.Size(194, 22);
            this.gateway_TB.TabIndex = 7;
            // 
            // mask_TB
            // 
            this.mask_TB.Location = new System.Drawing.Point(88, 46);
            this.mask_TB.Name = "mask_TB";
            this.mask_TB.Size = new System.Drawing.Size(194, 22);
            this.mask_TB.TabIndex = 6;
            // 
            // ip_TB
            // 
            this.ip_TB.Location = new System.Drawing.Point(88, 18);
            this.ip_TB.Name = "ip_TB";
            this.ip_TB.Size = new System.Drawing.Size(194, 22);
            this.ip_TB.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "Gateway         :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "Subnet Mask  :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "IP Address      :";
            // 
            // advanced_BTN
            // 
            this.advanced_BTN.Enabled = false;
            this.advanced_BTN.Location = new System.Drawing.Point(256, 285);
            this.advanced_BTN.Name = "advanced_BTN";
            this.advanced_BTN.Size = new System.Drawing.Size(109, 27);
            this.advanced_BTN.TabIndex = 3;
            this.advanced_BTN.Text = "Advanced Settings";
            this.advanced_BTN.UseVisualStyleBackColor = true;
            this.advanced_BTN.Click += new System.EventHandler(this.advanced_BTN_Click);
            // 
            // DevBasicConfig
            // 
            this.AcceptButton = this.advanced_BTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 320);
            this.Controls.Add(this.advanced_BTN);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "DevBasicConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Basic Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
