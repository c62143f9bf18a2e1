namespace pfn2019
{
    partial class Config_2019
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CONNIP_TB = new System.Windows.Forms.TextBox();
            this.CONN_BTN = new System.Windows.Forms.Button();
            this.Mode_LB = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Info_tabPg = new System.Windows.Forms.TabPage();
            this.AI_tabPg = new System.Windows.Forms.TabPage();
            this.Diag_tabPg = new System.Windows.Forms.TabPage();
            this.Test_tabPg = new System.Windows.Forms.TabPage();
            this.Info_listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.updateInfo_BTN = new System.Windows.Forms.Button();
            this.CH0_LB = new System.Windows.Forms.Label();
            this.CH0_TB = new System.Windows.Forms.TextBox();
            this.CH1_LB = new System.Windows.Forms.Label();
            this.CH1_TB = new System.Windows.Forms.TextBox();
            this.CH2_LB = new System.Windows.Forms.Label();
            this.CH2_TB = new System.Windows.Forms.TextBox();
            this.CH3_LB = new System.Windows.Forms.Label();
            this.CH3_TB = new System.Windows.Forms.TextBox();
            this.CH4_LB = new System.Windows.Forms.Label();
            this.CH4_TB = new System.Windows.Forms.TextBox();
            this.CH5_LB = new System.Windows.Forms.Label();
            this.CH5_TB = new System.Windows.Forms.TextBox();
            this.CH6_LB = new System.Windows.Forms.Label();
            this.CH6_TB = new System.Windows.Forms.TextBox();
            this.CH7_LB = new System.Windows.Forms.Label();
            this.CH7_TB = new System.Windows.Forms.TextBox();
            this.CH8_LB = new System.Windows.Forms.Label();
            this.CH8_TB = new System.Windows.Forms.TextBox();
            this.CH9_LB = new System.Windows.Forms.Label();
            this.CH9_TB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CJC_TB = new System.Windows.Forms.TextBox();
            this.AI_update_CHKB = new System.Windows.Forms.CheckBox();
            this.updateAI_BTN = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.Diagcnt_TB = new System.Windows.Forms.TextBox();
            this.Diag_listView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.updateDiag_BTN = new System.Windows.Forms.Button();
            this.TEST_CH0_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH0_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH0_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH1_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH1_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH1_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH2_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH2_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH2_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH3_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH3_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH3_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH4_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH4_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH4_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH5_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH5_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH5_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH6_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH6_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH6_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH7_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH7_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH7_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH8_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH8_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH8_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.TEST_CH9_EN_CKB = new System.Windows.Forms.CheckBox();
            this.TEST_CH9_TYPE_CB = new System.Windows.Forms.ComboBox();
            this.TEST_CH9_OFFSET_TB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TEST_BYTEORDER_CB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TEST_DATAFORMAT_CB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TEST_FILTER_CB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TEST_CJC_CB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TEST_WIRE_CB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TEST_BTN = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Info_tabPg.SuspendLayout();
            this.AI_tabPg.SuspendLayout();
            this.Diag_tabPg.SuspendLayout();
            this.Test_tabPg.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CONNIP_TB);
            this.groupBox1.Controls.Add(this.CONN_BTN);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Connect";
            // 
            // CONNIP_TB
            // 
            this.CONNIP_TB.Location = new System.Drawing.Point(9, 17);
            this.CONNIP_TB.Name = "CONNIP_TB";
            this.CONNIP_TB.Size = new System.Drawing.Size(168, 22);
            this.CONNIP_TB.TabIndex = 2;
            this.CONNIP_TB.Text = "192.168.255.255";
            // 
            // CONN_BTN
            // 
            this.CONN_BTN.Location = new System.Drawing.Point(190, 16);
            this.CONN_BTN.Name = "CONN_BTN";
            this.CONN_BTN.Size = new System.Drawing.Size(79, 23);
            this.CONN_BTN.TabIndex = 3;
            this.CONN_BTN.Text = "Connect";
            this.CONN_BTN.UseVisualStyleBackColor = true;
            this.CONN_BTN.Click += new System.EventHandler(this.CONN_BTN_Click);
            // 
            // Mode_LB
            // 
            this.Mode_LB.AutoSize = true;
            this.Mode_LB.ForeColor = System.Drawing.Color.Red;
            this.Mode_LB.Location = new System.Drawing.Point(330, 30);
            this.Mode_LB.Name = "Mode_LB";
            this.Mode_LB.Size = new System.Drawing.Size(59, 12);
            this.Mode_LB.TabIndex = 4;
            this.Mode_LB.Text = "Test Mode";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Info_tabPg);
            this.tabControl1.Controls.Add(this.AI_tabPg);
            this.tabControl1.Controls.Add(this.Diag_tabPg);
            this.tabControl1.Controls.Add(this.Test_tabPg);
            this.tabControl1.Location = new System.Drawing.Point(8, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 440);
            this.tabControl1.TabIndex = 5;
            // 
            // Info_tabPg
            // 
            this.Info_tabPg.Controls.Add(this.Info_listView);
            this.Info_tabPg.Controls.Add(this.updateInfo_BTN);
            this.Info_tabPg.Location = new System.Drawing.Point(4, 22);
            this.Info_tabPg.Name = "Info_tabPg";
            this.Info_tabPg.Padding = new System.Windows.Forms.Padding(3);
            this.Info_tabPg.Size = new System.Drawing.Size(552, 414);
            this.Info_tabPg.TabIndex = 6;
            this.Info_tabPg.Text = "Information";
            this.Info_tabPg.UseVisualStyleBackColor = true;
            // 
            // AI_tabPg
            // 
            this.AI_tabPg.Controls.Add(this.CH0_LB);
            this.AI_tabPg.Controls.Add(this.CH0_TB);
            this.AI_tabPg.Controls.Add(this.CH1_LB);
            this.AI_tabPg.Controls.Add(this.CH1_TB);
            this.AI_tabPg.Controls.Add(this.CH2_LB);
            this.AI_tabPg.Controls.Add(this.CH2_TB);
            this.AI_tabPg.Controls.Add(this.CH3_LB);
            this.AI_tabPg.Controls.Add(this.CH3_TB);
            this.AI_tabPg.Controls.Add(this.CH4_LB);
            this.AI_tabPg.Controls.Add(this.CH4_TB);
            this.AI_tabPg.Controls.Add(this.CH5_LB);
            this.AI_tabPg.Controls.Add(this.CH5_TB);
            this.AI_tabPg.Controls.Add(this.CH6_LB);
            this.AI_tabPg.Controls.Add(this.CH6_TB);
            this.AI_tabPg.Controls.Add(this.CH7_LB);
            this.AI_tabPg.Controls.Add(this.CH7_TB);
            this.AI_tabPg.Controls.Add(this.CH8_LB);
            this.AI_tabPg.Controls.Add(this.CH8_TB);
            this.AI_tabPg.Controls.Add(this.CH9_LB);
            this.AI_tabPg.Controls.Add(this.CH9_TB);
            this.AI_tabPg.Controls.Add(this.label1);
            this.AI_tabPg.Controls.Add(this.CJC_TB);
            this.AI_tabPg.Controls.Add(this.AI_update_CHKB);
            this.AI_tabPg.Controls.Add(this.updateAI_BTN);
            this.AI_tabPg.Location = new System.Drawing.Point(4, 22);
            this.AI_tabPg.Name = "AI_tabPg";
            this.AI_tabPg.Padding = new System.Windows.Forms.Padding(3);
            this.AI_tabPg.Size = new System.Drawing.Size(552, 414);
            this.AI_tabPg.TabIndex = 7;
            this.AI_tabPg.Text = "AI Value";
            this.AI_tabPg.UseVisualStyleBackColor = true;
            // 
            // Diag_tabPg
            // 
            this.Diag_tabPg.Controls.Add(this.label2);
            this.Diag_tabPg.Controls.Add(this.Diagcnt_TB);
            this.Diag_tabPg.Controls.Add(this.Diag_listView);
            this.Diag_tabPg.Controls.Add(this.updateDiag_BTN);
            this.Diag_tabPg.Location = new System.Drawing.Point(4, 22);
            this.Diag_tabPg.Name = "Diag_tabPg";
            this.Diag_tabPg.Padding = new System.Windows.Forms.Padding(3);
            this.Diag_tabPg.Size = new System.Drawing.Size(552, 414);
            this.Diag_tabPg.TabIndex = 8;
            this.Diag_tabPg.Text = "Diagnostic";
            this.Diag_tabPg.UseVisualStyleBackColor = true;
            // 
            // Test_tabPg
            // 
            this.Test_tabPg.Controls.Add(this.TEST_CH0_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH0_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH0_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH1_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH1_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH1_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH2_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH2_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH2_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH3_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH3_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH3_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH4_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH4_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH4_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH5_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH5_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH5_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH6_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH6_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH6_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH7_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH7_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH7_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH8_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH8_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH8_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.TEST_CH9_EN_CKB);
            this.Test_tabPg.Controls.Add(this.TEST_CH9_TYPE_CB);
            this.Test_tabPg.Controls.Add(this.TEST_CH9_OFFSET_TB);
            this.Test_tabPg.Controls.Add(this.label3);
            this.Test_tabPg.Controls.Add(this.TEST_BYTEORDER_CB);
            this.Test_tabPg.Controls.Add(this.label4);
            this.Test_tabPg.Controls.Add(this.TEST_DATAFORMAT_CB);
            this.Test_tabPg.Controls.Add(this.label5);
            this.Test_tabPg.Controls.Add(this.TEST_FILTER_CB);
            this.Test_tabPg.Controls.Add(this.label6);
            this.Test_tabPg.Controls.Add(this.TEST_CJC_CB);
            this.Test_tabPg.Controls.Add(this.label7);
            this.Test_tabPg.Controls.Add(this.TEST_WIRE_CB);
            this.Test_tabPg.Controls.Add(this.label8);
            this.Test_tabPg.Controls.Add(this.TEST_BTN);
            this.Test_tabPg.Location = new System.Drawing.Point(4, 22);
            this.Test_tabPg.Name = "Test_tabPg";
            this.Test_tabPg.Padding = new System.Windows.Forms.Padding(3);
            this.Test_tabPg.Size = new System.Drawing.Size(552, 414);
            this.Test_tabPg.TabIndex = 9;
            this.Test_tabPg.Text = "Test Mode";
            this.Test_tabPg.UseVisualStyleBackColor = true;
            // 
            // Info_listView
            // 
            this.Info_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.Info_listView.FullRowSelect = true;
            this.Info_listView.GridLines = true;
            this.Info_listView.Location = new System.Drawing.Point(6, 6);
            this.Info_listView.Name = "Info_listView";
            this.Info_listView.Size = new System.Drawing.Size(540, 370);
            this.Info_listView.TabIndex = 10;
            this.Info_listView.UseCompatibleStateImageBehavior = false;
            this.Info_listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 260;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 260;
            // 
            // updateInfo_BTN
            // 
            this.updateInfo_BTN.Location = new System.Drawing.Point(466, 382);
            this.updateInfo_BTN.Name = "updateInfo_BTN";
            this.updateInfo_BTN.Size = new System.Drawing.Size(80, 25);
            this.updateInfo_BTN.TabIndex = 11;
            this.updateInfo_BTN.Text = "Update";
            this.updateInfo_BTN.UseVisualStyleBackColor = true;
            this.updateInfo_BTN.Click += new System.EventHandler(this.updateInfo_BTN_Click);
            // 
            // CH0_LB
            // 
            this.CH0_LB.AutoSize = true;
            this.CH0_LB.Location = new System.Drawing.Point(12, 16);
            this.CH0_LB.Name = "CH0_LB";
            this.CH0_LB.Size = new System.Drawing.Size(35, 12);
            this.CH0_LB.TabIndex = 12;
            this.CH0_LB.Text = "CH-0";
            // 
            // CH0_TB
            // 
            this.CH0_TB.BackColor = System.Drawing.Color.White;
            this.CH0_TB.Location = new System.Drawing.Point(400, 12);
            this.CH0_TB.Name = "CH0_TB";
            this.CH0_TB.ReadOnly = true;
            this.CH0_TB.Size = new System.Drawing.Size(100, 22);
            this.CH0_TB.TabIndex = 13;
            // 
            // CH1_LB
            // 
            this.CH1_LB.AutoSize = true;
            this.CH1_LB.Location = new System.Drawing.Point(12, 48);
            this.CH1_LB.Name = "CH1_LB";
            this.CH1_LB.Size = new System.Drawing.Size(35, 12);
            this.CH1_LB.TabIndex = 14;
            this.CH1_LB.Text = "CH-1";
            // 
            // CH1_TB
            // 
            this.CH1_TB.BackColor = System.Drawing.Color.White;
            this.CH1_TB.Location = new System.Drawing.Point(400, 44);
            this.CH1_TB.Name = "CH1_TB";
            this.CH1_TB.ReadOnly = true;
            this.CH1_TB.Size = new System.Drawing.Size(100, 22);
            this.CH1_TB.TabIndex = 15;
            // 
            // CH2_LB
            // 
            this.CH2_LB.AutoSize = true;
            this.CH2_LB.Location = new System.Drawing.Point(12, 80);
            this.CH2_LB.Name = "CH2_LB";
            this.CH2_LB.Size = new System.Drawing.Size(35, 12);
            this.CH2_LB.TabIndex = 16;
            this.CH2_LB.Text = "CH-2";
            // 
            // CH2_TB
            // 
            this.CH2_TB.BackColor = System.Drawing.Color.White;
            this.CH2_TB.Location = new System.Drawing.Point(400, 76);
            this.CH2_TB.Name = "CH2_TB";
            this.CH2_TB.ReadOnly = true;
            this.CH2_TB.Size = new System.Drawing.Size(100, 22);
            this.CH2_TB.TabIndex = 17;
            // 
            // CH3_LB
            // 
            this.CH3_LB.AutoSize = true;
            this.CH3_LB.Location = new System.Drawing.Point(12, 112);
            this.CH3_LB.Name = "CH3_LB";
            this.CH3_LB.Size = new System.Drawing.Size(35, 12);
            this.CH3_LB.TabIndex = 18;
            this.CH3_LB.Text = "CH-3";
            // 
            // CH3_TB
            // 
            this.CH3_TB.BackColor = System.Drawing.Color.White;
            this.CH3_TB.Location = new System.Drawing.Point(400, 108);
            this.CH3_TB.Name = "CH3_TB";
            this.CH3_TB.ReadOnly = true;
            this.CH3_TB.Size = new System.Drawing.Size(100, 22);
            this.CH3_TB.TabIndex = 19;
            // 
            // CH4_LB
            // 
            this.CH4_LB.AutoSize = true;
            this.CH4_LB.Location = new System.Drawing.Point(12, 144);
            this.CH4_LB.Name = "CH4_LB";
            this.CH4_LB.Size = new System.Drawing.Size(35, 12);
            this.CH4_LB.TabIndex = 20;
            this.CH4_LB.Text = "CH-4";
            // 
            // CH4_TB
            // 
            this.CH4_TB.BackColor = System.Drawing.Color.White;
            this.CH4_TB.Location = new System.Drawing.Point(400, 140);
            this.CH4_TB.Name = "CH4_TB";
            this.CH4_TB.ReadOnly = true;
            this.CH4_TB.Size = new System.Drawing.Size(100, 22);
            this.CH4_TB.TabIndex = 21;
            // 
            // CH5_LB
            // 
            this.CH5_LB.AutoSize = true;
            this.CH5_LB.Location = new System.Drawing.Point(12, 176);
            this.CH5_LB.Name = "CH5_LB";
            this.CH5_LB.Size = new System.Drawing.Size(35, 12);
            this.CH5_LB.TabIndex = 22;
            this.CH5_LB.Text = "CH-5";
            // 
            // CH5_TB
            // 
            this.CH5_TB.BackColor = System.Drawing.Color.White;
            this.CH5_TB.Location = new System.Drawing.Point(400, 172);
            this.CH5_TB.Name = "CH5_TB";
            this.CH5_TB.ReadOnly = true;
            this.CH5_TB.Size = new System.Drawing.Size(100, 22);
            this.CH5_TB.TabIndex = 23;
            // 
            // CH6_LB
            // 
            this.CH6_LB.AutoSize = true;
            this.CH6_LB.Location = new System.Drawing.Point(12, 208);
            this.CH6_LB.Name = "CH6_LB";
            this.CH6_LB.Size = new System.Drawing.Size(35, 12);
            this.CH6_LB.TabIndex = 24;
            this.CH6_LB.Text = "CH-6";
            // 
            // CH6_TB
            // 
            this.CH6_TB.BackColor = System.Drawing.Color.White;
            this.CH6_TB.Location = new System.Drawing.Point(400, 204);
            this.CH6_TB.Name = "CH6_TB";
            this.CH6_TB.ReadOnly = true;
            this.CH6_TB.Size = new System.Drawing.Size(100, 22);
            this.CH6_TB.TabIndex = 25;
            // 
            // CH7_LB
            // 
            this.CH7_LB.AutoSize = true;
            this.CH7_LB.Location = new System.Drawing.Point(12, 240);
            this.CH7_LB.Name = "CH7_LB";
            this.CH7_LB.Size = new System.Drawing.Size(35, 12);
            this.CH7_LB.TabIndex = 26;
            this.CH7_LB.Text = "CH-7";
            // 
            // CH7_TB
            // 
            this.CH7_TB.BackColor = System.Drawing.Color.White;
            this.CH7_TB.Location = new System.Drawing.Point(400, 236);
            this.CH7_TB.Name = "CH7_TB";
            this.CH7_TB.ReadOnly = true;
            this.CH7_TB.Size = new System.Drawing.Size(100, 22);
            this.CH7_TB.TabIndex = 27;
            // 
            // CH8_LB
            // 
            this.CH8_LB.AutoSize = true;
            this.CH8_LB.Location = new System.Drawing.Point(12, 272);
            this.CH8_LB.Name = "CH8_LB";
            this.CH8_LB.Size = new System.Drawing.Size(35, 12);
            this.CH8_LB.TabIndex = 28;
            this.CH8_LB.Text = "CH-8";
            // 
            // CH8_TB
            // 
            this.CH8_TB.BackColor = System.Drawing.Color.White;
            this.CH8_TB.Location = new System.Drawing.Point(400, 268);
            this.CH8_TB.Name = "CH8_TB";
            this.CH8_TB.ReadOnly = true;
            this.CH8_TB.Size = new System.Drawing.Size(100, 22);
            this.CH8_TB.TabIndex = 29;
            // 
            // CH9_LB
            // 
            this.CH9_LB.AutoSize = true;
            this.CH9_LB.Location = new System.Drawing.Point(12, 304);
            this.CH9_LB.Name = "CH9_LB";
            this.CH9_LB.Size = new System.Drawing.Size(35, 12);
            this.CH9_LB.TabIndex = 30;
            this.CH9_LB.Text = "CH-9";
            // 
            // CH9_TB
            // 
            this.CH9_TB.BackColor = System.Drawing.Color.White;
            this.CH9_TB.Location = new System.Drawing.Point(400, 300);
            this.CH9_TB.Name = "CH9_TB";
            this.CH9_TB.ReadOnly = true;
            this.CH9_TB.Size = new System.Drawing.Size(100, 22);
            this.CH9_TB.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 336);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "CJC Temperature(°C)";
            // 
            // CJC_TB
            // 
            this.CJC_TB.Location = new System.Drawing.Point(400, 332);
            this.CJC_TB.Name = "CJC_TB";
            this.CJC_TB.ReadOnly = true;
            this.CJC_TB.Size = new System.Drawing.Size(100, 22);
            this.CJC_TB.TabIndex = 33;
            // 
            // AI_update_CHKB
            // 
            this.AI_update_CHKB.AutoSize = true;
            this.AI_update_CHKB.Location = new System.Drawing.Point(300, 382);
            this.AI_update_CHKB.Name = "AI_update_CHKB";
            this.AI_update_CHKB.Size = new System.Drawing.Size(88, 16);
            this.AI_update_CHKB.TabIndex = 34;
            this.AI_update_CHKB.Text = "Auto Update";
            this.AI_update_CHKB.UseVisualStyleBackColor = true;
            this.AI_update_CHKB.CheckedChanged += new System.EventHandler(this.AI_update_CHKB_CheckedChanged);
            // 
            // updateAI_BTN
            // 
            this.updateAI_BTN.Location = new System.Drawing.Point(420, 378);
            this.updateAI_BTN.Name = "updateAI_BTN";
            this.updateAI_BTN.Size = new System.Drawing.Size(80, 25);
            this.updateAI_BTN.TabIndex = 35;
            this.updateAI_BTN.Text = "Update";
            this.updateAI_BTN.UseVisualStyleBackColor = true;
            this.updateAI_BTN.Click += new System.EventHandler(this.updateAI_BTN_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "Error Count :";
            // 
            // Diagcnt_TB
            // 
            this.Diagcnt_TB.Location = new System.Drawing.Point(90, 10);
            this.Diagcnt_TB.Name = "Diagcnt_TB";
            this.Diagcnt_TB.ReadOnly = true;
            this.Diagcnt_TB.Size = new System.Drawing.Size(60, 22);
            this.Diagcnt_TB.TabIndex = 37;
            // 
            // Diag_listView
            // 
            this.Diag_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.Diag_listView.FullRowSelect = true;
            this.Diag_listView.GridLines = true;
            this.Diag_listView.Location = new System.Drawing.Point(6, 40);
            this.Diag_listView.Name = "Diag_listView";
            this.Diag_listView.Size = new System.Drawing.Size(540, 336);
            this.Diag_listView.TabIndex = 38;
            this.Diag_listView.UseCompatibleStateImageBehavior = false;
            this.Diag_listView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Channel";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Status";
            this.columnHeader4.Width = 400;
            // 
            // updateDiag_BTN
            // 
            this.updateDiag_BTN.Location = new System.Drawing.Point(466, 382);
            this.updateDiag_BTN.Name = "updateDiag_BTN";
            this.updateDiag_BTN.Size = new System.Drawing.Size(80, 25);
            this.updateDiag_BTN.TabIndex = 39;
            this.updateDiag_BTN.Text = "Update";
            this.updateDiag_BTN.UseVisualStyleBackColor = true;
            this.updateDiag_BTN.Click += new System.EventHandler(this.updateDiag_BTN_Click);
            // 
            // TEST_CH0_EN_CKB
            // 
            this.TEST_CH0_EN_CKB.AutoSize = true;
            this.TEST_CH0_EN_CKB.Location = new System.Drawing.Point(12, 13);
            this.TEST_CH0_EN_CKB.Name = "TEST_CH0_EN_CKB";
            this.TEST_CH0_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH0_EN_CKB.TabIndex = 40;
            this.TEST_CH0_EN_CKB.Text = "CH-0";
            this.TEST_CH0_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH0_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH0_TYPE_CB
            // 
            this.TEST_CH0_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH0_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH0_TYPE_CB.Location = new System.Drawing.Point(80, 10);
            this.TEST_CH0_TYPE_CB.Name = "TEST_CH0_TYPE_CB";
            this.TEST_CH0_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH0_TYPE_CB.TabIndex = 41;
            this.TEST_CH0_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH0_OFFSET_TB
            // 
            this.TEST_CH0_OFFSET_TB.Location = new System.Drawing.Point(280, 10);
            this.TEST_CH0_OFFSET_TB.Name = "TEST_CH0_OFFSET_TB";
            this.TEST_CH0_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH0_OFFSET_TB.TabIndex = 42;
            this.TEST_CH0_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH0_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH1_EN_CKB
            // 
            this.TEST_CH1_EN_CKB.AutoSize = true;
            this.TEST_CH1_EN_CKB.Location = new System.Drawing.Point(12, 41);
            this.TEST_CH1_EN_CKB.Name = "TEST_CH1_EN_CKB";
            this.TEST_CH1_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH1_EN_CKB.TabIndex = 43;
            this.TEST_CH1_EN_CKB.Text = "CH-1";
            this.TEST_CH1_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH1_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH1_TYPE_CB
            // 
            this.TEST_CH1_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH1_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH1_TYPE_CB.Location = new System.Drawing.Point(80, 38);
            this.TEST_CH1_TYPE_CB.Name = "TEST_CH1_TYPE_CB";
            this.TEST_CH1_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH1_TYPE_CB.TabIndex = 44;
            this.TEST_CH1_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH1_OFFSET_TB
            // 
            this.TEST_CH1_OFFSET_TB.Location = new System.Drawing.Point(280, 38);
            this.TEST_CH1_OFFSET_TB.Name = "TEST_CH1_OFFSET_TB";
            this.TEST_CH1_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH1_OFFSET_TB.TabIndex = 45;
            this.TEST_CH1_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH1_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH2_EN_CKB
            // 
            this.TEST_CH2_EN_CKB.AutoSize = true;
            this.TEST_CH2_EN_CKB.Location = new System.Drawing.Point(12, 69);
            this.TEST_CH2_EN_CKB.Name = "TEST_CH2_EN_CKB";
            this.TEST_CH2_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH2_EN_CKB.TabIndex = 46;
            this.TEST_CH2_EN_CKB.Text = "CH-2";
            this.TEST_CH2_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH2_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH2_TYPE_CB
            // 
            this.TEST_CH2_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH2_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH2_TYPE_CB.Location = new System.Drawing.Point(80, 66);
            this.TEST_CH2_TYPE_CB.Name = "TEST_CH2_TYPE_CB";
            this.TEST_CH2_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH2_TYPE_CB.TabIndex = 47;
            this.TEST_CH2_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH2_OFFSET_TB
            // 
            this.TEST_CH2_OFFSET_TB.Location = new System.Drawing.Point(280, 66);
            this.TEST_CH2_OFFSET_TB.Name = "TEST_CH2_OFFSET_TB";
            this.TEST_CH2_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH2_OFFSET_TB.TabIndex = 48;
            this.TEST_CH2_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH2_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH3_EN_CKB
            // 
            this.TEST_CH3_EN_CKB.AutoSize = true;
            this.TEST_CH3_EN_CKB.Location = new System.Drawing.Point(12, 97);
            this.TEST_CH3_EN_CKB.Name = "TEST_CH3_EN_CKB";
            this.TEST_CH3_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH3_EN_CKB.TabIndex = 49;
            this.TEST_CH3_EN_CKB.Text = "CH-3";
            this.TEST_CH3_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH3_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH3_TYPE_CB
            // 
            this.TEST_CH3_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH3_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH3_TYPE_CB.Location = new System.Drawing.Point(80, 94);
            this.TEST_CH3_TYPE_CB.Name = "TEST_CH3_TYPE_CB";
            this.TEST_CH3_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH3_TYPE_CB.TabIndex = 50;
            this.TEST_CH3_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH3_OFFSET_TB
            // 
            this.TEST_CH3_OFFSET_TB.Location = new System.Drawing.Point(280, 94);
            this.TEST_CH3_OFFSET_TB.Name = "TEST_CH3_OFFSET_TB";
            this.TEST_CH3_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH3_OFFSET_TB.TabIndex = 51;
            this.TEST_CH3_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH3_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH4_EN_CKB
            // 
            this.TEST_CH4_EN_CKB.AutoSize = true;
            this.TEST_CH4_EN_CKB.Location = new System.Drawing.Point(12, 125);
            this.TEST_CH4_EN_CKB.Name = "TEST_CH4_EN_CKB";
            this.TEST_CH4_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH4_EN_CKB.TabIndex = 52;
            this.TEST_CH4_EN_CKB.Text = "CH-4";
            this.TEST_CH4_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH4_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH4_TYPE_CB
            // 
            this.TEST_CH4_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH4_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH4_TYPE_CB.Location = new System.Drawing.Point(80, 122);
            this.TEST_CH4_TYPE_CB.Name = "TEST_CH4_TYPE_CB";
            this.TEST_CH4_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH4_TYPE_CB.TabIndex = 53;
            this.TEST_CH4_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH4_OFFSET_TB
            // 
            this.TEST_CH4_OFFSET_TB.Location = new System.Drawing.Point(280, 122);
            this.TEST_CH4_OFFSET_TB.Name = "TEST_CH4_OFFSET_TB";
            this.TEST_CH4_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH4_OFFSET_TB.TabIndex = 54;
            this.TEST_CH4_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH4_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH5_EN_CKB
            // 
            this.TEST_CH5_EN_CKB.AutoSize = true;
            this.TEST_CH5_EN_CKB.Location = new System.Drawing.Point(12, 153);
            this.TEST_CH5_EN_CKB.Name = "TEST_CH5_EN_CKB";
            this.TEST_CH5_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH5_EN_CKB.TabIndex = 55;
            this.TEST_CH5_EN_CKB.Text = "CH-5";
            this.TEST_CH5_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH5_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH5_TYPE_CB
            // 
            this.TEST_CH5_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH5_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH5_TYPE_CB.Location = new System.Drawing.Point(80, 150);
            this.TEST_CH5_TYPE_CB.Name = "TEST_CH5_TYPE_CB";
            this.TEST_CH5_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH5_TYPE_CB.TabIndex = 56;
            this.TEST_CH5_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH5_OFFSET_TB
            // 
            this.TEST_CH5_OFFSET_TB.Location = new System.Drawing.Point(280, 150);
            this.TEST_CH5_OFFSET_TB.Name = "TEST_CH5_OFFSET_TB";
            this.TEST_CH5_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH5_OFFSET_TB.TabIndex = 57;
            this.TEST_CH5_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH5_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH6_EN_CKB
            // 
            this.TEST_CH6_EN_CKB.AutoSize = true;
            this.TEST_CH6_EN_CKB.Location = new System.Drawing.Point(12, 181);
            this.TEST_CH6_EN_CKB.Name = "TEST_CH6_EN_CKB";
            this.TEST_CH6_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH6_EN_CKB.TabIndex = 58;
            this.TEST_CH6_EN_CKB.Text = "CH-6";
            this.TEST_CH6_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH6_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH6_TYPE_CB
            // 
            this.TEST_CH6_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH6_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH6_TYPE_CB.Location = new System.Drawing.Point(80, 178);
            this.TEST_CH6_TYPE_CB.Name = "TEST_CH6_TYPE_CB";
            this.TEST_CH6_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH6_TYPE_CB.TabIndex = 59;
            this.TEST_CH6_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH6_OFFSET_TB
            // 
            this.TEST_CH6_OFFSET_TB.Location = new System.Drawing.Point(280, 178);
            this.TEST_CH6_OFFSET_TB.Name = "TEST_CH6_OFFSET_TB";
            this.TEST_CH6_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH6_OFFSET_TB.TabIndex = 60;
            this.TEST_CH6_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH6_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH7_EN_CKB
            // 
            this.TEST_CH7_EN_CKB.AutoSize = true;
            this.TEST_CH7_EN_CKB.Location = new System.Drawing.Point(12, 209);
            this.TEST_CH7_EN_CKB.Name = "TEST_CH7_EN_CKB";
            this.TEST_CH7_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH7_EN_CKB.TabIndex = 61;
            this.TEST_CH7_EN_CKB.Text = "CH-7";
            this.TEST_CH7_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH7_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH7_TYPE_CB
            // 
            this.TEST_CH7_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH7_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH7_TYPE_CB.Location = new System.Drawing.Point(80, 206);
            this.TEST_CH7_TYPE_CB.Name = "TEST_CH7_TYPE_CB";
            this.TEST_CH7_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH7_TYPE_CB.TabIndex = 62;
            this.TEST_CH7_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH7_OFFSET_TB
            // 
            this.TEST_CH7_OFFSET_TB.Location = new System.Drawing.Point(280, 206);
            this.TEST_CH7_OFFSET_TB.Name = "TEST_CH7_OFFSET_TB";
            this.TEST_CH7_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH7_OFFSET_TB.TabIndex = 63;
            this.TEST_CH7_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH7_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH8_EN_CKB
            // 
            this.TEST_CH8_EN_CKB.AutoSize = true;
            this.TEST_CH8_EN_CKB.Location = new System.Drawing.Point(12, 237);
            this.TEST_CH8_EN_CKB.Name = "TEST_CH8_EN_CKB";
            this.TEST_CH8_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH8_EN_CKB.TabIndex = 64;
            this.TEST_CH8_EN_CKB.Text = "CH-8";
            this.TEST_CH8_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH8_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH8_TYPE_CB
            // 
            this.TEST_CH8_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH8_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH8_TYPE_CB.Location = new System.Drawing.Point(80, 234);
            this.TEST_CH8_TYPE_CB.Name = "TEST_CH8_TYPE_CB";
            this.TEST_CH8_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH8_TYPE_CB.TabIndex = 65;
            this.TEST_CH8_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH8_OFFSET_TB
            // 
            this.TEST_CH8_OFFSET_TB.Location = new System.Drawing.Point(280, 234);
            this.TEST_CH8_OFFSET_TB.Name = "TEST_CH8_OFFSET_TB";
            this.TEST_CH8_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH8_OFFSET_TB.TabIndex = 66;
            this.TEST_CH8_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH8_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // TEST_CH9_EN_CKB
            // 
            this.TEST_CH9_EN_CKB.AutoSize = true;
            this.TEST_CH9_EN_CKB.Location = new System.Drawing.Point(12, 265);
            this.TEST_CH9_EN_CKB.Name = "TEST_CH9_EN_CKB";
            this.TEST_CH9_EN_CKB.Size = new System.Drawing.Size(50, 16);
            this.TEST_CH9_EN_CKB.TabIndex = 67;
            this.TEST_CH9_EN_CKB.Text = "CH-9";
            this.TEST_CH9_EN_CKB.UseVisualStyleBackColor = true;
            this.TEST_CH9_EN_CKB.CheckedChanged += new System.EventHandler(this.TEST_CH_EN_CKB_CheckedChanged);
            // 
            // TEST_CH9_TYPE_CB
            // 
            this.TEST_CH9_TYPE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CH9_TYPE_CB.FormattingEnabled = true;
            this.TEST_CH9_TYPE_CB.Location = new System.Drawing.Point(80, 262);
            this.TEST_CH9_TYPE_CB.Name = "TEST_CH9_TYPE_CB";
            this.TEST_CH9_TYPE_CB.Size = new System.Drawing.Size(180, 20);
            this.TEST_CH9_TYPE_CB.TabIndex = 68;
            this.TEST_CH9_TYPE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CH_TYPE_CB_SelectedIndexChanged);
            // 
            // TEST_CH9_OFFSET_TB
            // 
            this.TEST_CH9_OFFSET_TB.Location = new System.Drawing.Point(280, 262);
            this.TEST_CH9_OFFSET_TB.Name = "TEST_CH9_OFFSET_TB";
            this.TEST_CH9_OFFSET_TB.Size = new System.Drawing.Size(80, 22);
            this.TEST_CH9_OFFSET_TB.TabIndex = 69;
            this.TEST_CH9_OFFSET_TB.TextChanged += new System.EventHandler(this.TEST_CH_OFFSET_TB_TextChanged);
            this.TEST_CH9_OFFSET_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TEST_CH_OFFSET_TB_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 70;
            this.label3.Text = "Byte Order";
            // 
            // TEST_BYTEORDER_CB
            // 
            this.TEST_BYTEORDER_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_BYTEORDER_CB.FormattingEnabled = true;
            this.TEST_BYTEORDER_CB.Location = new System.Drawing.Point(380, 30);
            this.TEST_BYTEORDER_CB.Name = "TEST_BYTEORDER_CB";
            this.TEST_BYTEORDER_CB.Size = new System.Drawing.Size(160, 20);
            this.TEST_BYTEORDER_CB.TabIndex = 71;
            this.TEST_BYTEORDER_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_BYTEORDER_CB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(380, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 12);
            this.label4.TabIndex = 72;
            this.label4.Text = "Data Format";
            // 
            // TEST_DATAFORMAT_CB
            // 
            this.TEST_DATAFORMAT_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_DATAFORMAT_CB.FormattingEnabled = true;
            this.TEST_DATAFORMAT_CB.Location = new System.Drawing.Point(380, 80);
            this.TEST_DATAFORMAT_CB.Name = "TEST_DATAFORMAT_CB";
            this.TEST_DATAFORMAT_CB.Size = new System.Drawing.Size(160, 20);
            this.TEST_DATAFORMAT_CB.TabIndex = 73;
            this.TEST_DATAFORMAT_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_DATAFORMAT_CB_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(380, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 12);
            this.label5.TabIndex = 74;
            this.label5.Text = "Filter";
            // 
            // TEST_FILTER_CB
            // 
            this.TEST_FILTER_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_FILTER_CB.FormattingEnabled = true;
            this.TEST_FILTER_CB.Location = new System.Drawing.Point(380, 130);
            this.TEST_FILTER_CB.Name = "TEST_FILTER_CB";
            this.TEST_FILTER_CB.Size = new System.Drawing.Size(160, 20);
            this.TEST_FILTER_CB.TabIndex = 75;
            this.TEST_FILTER_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_FILTER_CB_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(380, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 12);
            this.label6.TabIndex = 76;
            this.label6.Text = "CJC Enable";
            // 
            // TEST_CJC_CB
            // 
            this.TEST_CJC_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_CJC_CB.FormattingEnabled = true;
            this.TEST_CJC_CB.Location = new System.Drawing.Point(380, 180);
            this.TEST_CJC_CB.Name = "TEST_CJC_CB";
            this.TEST_CJC_CB.Size = new System.Drawing.Size(160, 20);
            this.TEST_CJC_CB.TabIndex = 77;
            this.TEST_CJC_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_CJC_CB_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(380, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 12);
            this.label7.TabIndex = 78;
            this.label7.Text = "Wire Detection";
            // 
            // TEST_WIRE_CB
            // 
            this.TEST_WIRE_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TEST_WIRE_CB.FormattingEnabled = true;
            this.TEST_WIRE_CB.Location = new System.Drawing.Point(380, 230);
            this.TEST_WIRE_CB.Name = "TEST_WIRE_CB";
            this.TEST_WIRE_CB.Size = new System.Drawing.Size(160, 20);
            this.TEST_WIRE_CB.TabIndex = 79;
            this.TEST_WIRE_CB.SelectedIndexChanged += new System.EventHandler(this.TEST_WIRE_CB_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 292);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 12);
            this.label8.TabIndex = 80;
            this.label8.Text = "CJC Offset(Unit: 0.1°C)";
            // 
            // TEST_BTN
            // 
            this.TEST_BTN.Location = new System.Drawing.Point(466, 382);
            this.TEST_BTN.Name = "TEST_BTN";
            this.TEST_BTN.Size = new System.Drawing.Size(80, 25);
            this.TEST_BTN.TabIndex = 81;
            this.TEST_BTN.Text = "Test";
            this.TEST_BTN.UseVisualStyleBackColor = true;
            this.TEST_BTN.Click += new System.EventHandler(this.TEST_BTN_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Config_2019
            // 
            this.AcceptButton = this.CONN_BTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 512);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Mode_LB);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Config_2019";
            this.Text = "PFN-2019 Configuration";
            this.Load += new System.EventHandler(this.Config_2019_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.Info_tabPg.ResumeLayout(false);
            this.Info_tabPg.PerformLayout();
            this.AI_tabPg.ResumeLayout(false);
            this.AI_tabPg.PerformLayout();
            this.Diag_tabPg.ResumeLayout(false);
            this.Diag_tabPg.PerformLayout();
            this.Test_tabPg.ResumeLayout(false);
            this.Test_tabPg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox CONNIP_TB;
        private System.Windows.Forms.Button CONN_BTN;
        private System.Windows.Forms.Label Mode_LB;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Info_tabPg;
        private System.Windows.Forms.TabPage AI_tabPg;
        private System.Windows.Forms.TabPage Diag_tabPg;
        private System.Windows.Forms.TabPage Test_tabPg;
        private System.Windows.Forms.ListView Info_listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button updateInfo_BTN;
        private System.Windows.Forms.Label CH0_LB;
        private System.Windows.Forms.TextBox CH0_TB;
        private System.Windows.Forms.Label CH1_LB;
        private System.Windows.Forms.TextBox CH1_TB;
        private System.Windows.Forms.Label CH2_LB;
        private System.Windows.Forms.TextBox CH2_TB;
        private System.Windows.Forms.Label CH3_LB;
        private System.Windows.Forms.TextBox CH3_TB;
        private System.Windows.Forms.Label CH4_LB;
        private System.Windows.Forms.TextBox CH4_TB;
        private System.Windows.Forms.Label CH5_LB;
        private System.Windows.Forms.TextBox CH5_TB;
        private System.Windows.Forms.Label CH6_LB;
        private System.Windows.Forms.TextBox CH6_TB;
        private System.Windows.Forms.Label CH7_LB;
        private System.Windows.Forms.TextBox CH7_TB;
        private System.Windows.Forms.Label CH8_LB;
        private System.Windows.Forms.TextBox CH8_TB;
        private System.Windows.Forms.Label CH9_LB;
        private System.Windows.Forms.TextBox CH9_TB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox CJC_TB;
        private System.Windows.Forms.CheckBox AI_update_CHKB;
        private System.Windows.Forms.Button updateAI_BTN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Diagcnt_TB;
        private System.Windows.Forms.ListView Diag_listView;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button updateDiag_BTN;
        private System.Windows.Forms.CheckBox TEST_CH0_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH0_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH0_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH1_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH1_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH1_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH2_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH2_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH2_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH3_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH3_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH3_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH4_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH4_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH4_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH5_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH5_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH5_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH6_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH6_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH6_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH7_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH7_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH7_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH8_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH8_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH8_OFFSET_TB;
        private System.Windows.Forms.CheckBox TEST_CH9_EN_CKB;
        private System.Windows.Forms.ComboBox TEST_CH9_TYPE_CB;
        private System.Windows.Forms.TextBox TEST_CH9_OFFSET_TB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox TEST_BYTEORDER_CB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox TEST_DATAFORMAT_CB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox TEST_FILTER_CB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox TEST_CJC_CB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox TEST_WIRE_CB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button TEST_BTN;
        private System.Windows.Forms.Timer timer1;
    }
}
