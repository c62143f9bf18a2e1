namespace PFN_Tool
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.nic_LB = new System.Windows.Forms.Label();
            this.search_BTN = new System.Windows.Forms.Button();
            this.nic_CB = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.live_LV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nic_LB);
            this.groupBox1.Controls.Add(this.search_BTN);
            this.groupBox1.Controls.Add(this.nic_CB);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Network Card";
            // 
            // nic_LB
            // 
            this.nic_LB.AutoSize = true;
            this.nic_LB.Location = new System.Drawing.Point(6, 47);
            this.nic_LB.Name = "nic_LB";
            this.nic_LB.Size = new System.Drawing.Size(24, 12);
            this.nic_LB.TabIndex = 2;
            this.nic_LB.Text = "N/A";
            // 
            // search_BTN
            // 
            this.search_BTN.Location = new System.Drawing.Point(664, 17);
            this.search_BTN.Name = "search_BTN";
            this.search_BTN.Size = new System.Drawing.Size(90, 23);
            this.search_BTN.TabIndex = 1;
            this.search_BTN.Text = "Search";
            this.search_BTN.UseVisualStyleBackColor = true;
            this.search_BTN.Click += new System.EventHandler(this.search_BTN_Click);
            // 
            // nic_CB
            // 
            this.nic_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nic_CB.FormattingEnabled = true;
            this.nic_CB.Location = new System.Drawing.Point(6, 18);
            this.nic_CB.Name = "nic_CB";
            this.nic_CB.Size = new System.Drawing.Size(640, 20);
            this.nic_CB.TabIndex = 0;
            this.nic_CB.SelectedIndexChanged += new System.EventHandler(this.nic_CB_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.live_LV);
            this.groupBox2.Location = new System.Drawing.Point(12, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(760, 330);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Device List (double-click a device to configure it)";
            // 
            // live_LV
            // 
            this.live_LV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.live_LV.FullRowSelect = true;
            this.live_LV.GridLines = true;
            this.live_LV.Location = new System.Drawing.Point(6, 18);
            this.live_LV.MultiSelect = false;
            this.live_LV.Name = "live_LV";
            this.live_LV.Size = new System.Drawing.Size(748, 304);
            this.live_LV.TabIndex = 0;
            this.live_LV.UseCompatibleStateImageBehavior = false;
            this.live_LV.View = System.Windows.Forms.View.Details;
            this.live_LV.DoubleClick += new System.EventHandler(this.live_LV_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device Type";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Device Name";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "IP Address";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Subnet Mask";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Gateway";
            this.columnHeader6.Width = 110;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "MAC Address";
            this.columnHeader7.Width = 130;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 430);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PFN Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label nic_LB;
        private System.Windows.Forms.Button search_BTN;
        private System.Windows.Forms.ComboBox nic_CB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView live_LV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}
