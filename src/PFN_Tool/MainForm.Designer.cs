namespace PFN_Tool
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nic_CB = new System.Windows.Forms.ComboBox();
            this.local_mac_LB = new System.Windows.Forms.Label();
            this.search_BTN = new System.Windows.Forms.Button();
            this.dev_listView = new System.Windows.Forms.ListView();
            this.type_CH = new System.Windows.Forms.ColumnHeader();
            this.name_CH = new System.Windows.Forms.ColumnHeader();
            this.ip_CH = new System.Windows.Forms.ColumnHeader();
            this.mask_CH = new System.Windows.Forms.ColumnHeader();
            this.gateway_CH = new System.Windows.Forms.ColumnHeader();
            this.mac_CH = new System.Windows.Forms.ColumnHeader();
            this.advanced_BTN = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ip_TB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mask_TB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gateway_TB = new System.Windows.Forms.TextBox();
            this.setIP_BTN = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.name_TB = new System.Windows.Forms.TextBox();
            this.setName_BTN = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Network Adapter :";
            // 
            // nic_CB
            // 
            this.nic_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nic_CB.Location = new System.Drawing.Point(120, 12);
            this.nic_CB.Name = "nic_CB";
            this.nic_CB.Size = new System.Drawing.Size(560, 20);
            this.nic_CB.TabIndex = 1;
            this.nic_CB.SelectedIndexChanged += new System.EventHandler(this.nic_CB_SelectedIndexChanged);
            // 
            // local_mac_LB
            // 
            this.local_mac_LB.AutoSize = true;
            this.local_mac_LB.Location = new System.Drawing.Point(120, 40);
            this.local_mac_LB.Name = "local_mac_LB";
            this.local_mac_LB.Size = new System.Drawing.Size(60, 12);
            this.local_mac_LB.TabIndex = 2;
            this.local_mac_LB.Text = "Local MAC: ";
            // 
            // search_BTN
            // 
            this.search_BTN.Location = new System.Drawing.Point(690, 10);
            this.search_BTN.Name = "search_BTN";
            this.search_BTN.Size = new System.Drawing.Size(100, 25);
            this.search_BTN.TabIndex = 3;
            this.search_BTN.Text = "Search";
            this.search_BTN.UseVisualStyleBackColor = true;
            this.search_BTN.Click += new System.EventHandler(this.search_BTN_Click);
            // 
            // dev_listView
            // 
            this.dev_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.type_CH,
            this.name_CH,
            this.ip_CH,
            this.mask_CH,
            this.gateway_CH,
            this.mac_CH});
            this.dev_listView.FullRowSelect = true;
            this.dev_listView.GridLines = true;
            this.dev_listView.HideSelection = false;
            this.dev_listView.Location = new System.Drawing.Point(12, 62);
            this.dev_listView.MultiSelect = false;
            this.dev_listView.Name = "dev_listView";
            this.dev_listView.Size = new System.Drawing.Size(778, 250);
            this.dev_listView.TabIndex = 4;
            this.dev_listView.UseCompatibleStateImageBehavior = false;
            this.dev_listView.View = System.Windows.Forms.View.Details;
            this.dev_listView.DoubleClick += new System.EventHandler(this.advanced_BTN_Click);
            this.dev_listView.SelectedIndexChanged += new System.EventHandler(this.dev_listView_SelectedIndexChanged);
            // 
            // type_CH
            // 
            this.type_CH.Text = "Type";
            this.type_CH.Width = 100;
            // 
            // name_CH
            // 
            this.name_CH.Text = "Name";
            this.name_CH.Width = 150;
            // 
            // ip_CH
            // 
            this.ip_CH.Text = "IP";
            this.ip_CH.Width = 120;
            // 
            // mask_CH
            // 
            this.mask_CH.Text = "Mask";
            this.mask_CH.Width = 120;
            // 
            // gateway_CH
            // 
            this.gateway_CH.Text = "Gateway";
            this.gateway_CH.Width = 120;
            // 
            // mac_CH
            // 
            this.mac_CH.Text = "MAC";
            this.mac_CH.Width = 140;
            // 
            // advanced_BTN
            // 
            this.advanced_BTN.Location = new System.Drawing.Point(690, 320);
            this.advanced_BTN.Name = "advanced_BTN";
            this.advanced_BTN.Size = new System.Drawing.Size(100, 25);
            this.advanced_BTN.TabIndex = 5;
            this.advanced_BTN.Text = "Advanced";
            this.advanced_BTN.UseVisualStyleBackColor = true;
            this.advanced_BTN.Click += new System.EventHandler(this.advanced_BTN_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ip_TB);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.mask_TB);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.gateway_TB);
            this.groupBox1.Controls.Add(this.setIP_BTN);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.name_TB);
            this.groupBox1.Controls.Add(this.setName_BTN);
            this.groupBox1.Location = new System.Drawing.Point(12, 318);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 80);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "IP :";
            // 
            // ip_TB
            // 
            this.ip_TB.Location = new System.Drawing.Point(40, 20);
            this.ip_TB.Name = "ip_TB";
            this.ip_TB.Size = new System.Drawing.Size(110, 22);
            this.ip_TB.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(160, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Mask :";
            // 
            // mask_TB
            // 
            this.mask_TB.Location = new System.Drawing.Point(205, 20);
            this.mask_TB.Name = "mask_TB";
            this.mask_TB.Size = new System.Drawing.Size(110, 22);
            this.mask_TB.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(325, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Gateway :";
            // 
            // gateway_TB
            // 
            this.gateway_TB.Location = new System.Drawing.Point(385, 20);
            this.gateway_TB.Name = "gateway_TB";
            this.gateway_TB.Size = new System.Drawing.Size(110, 22);
            this.gateway_TB.TabIndex = 5;
            // 
            // setIP_BTN
            // 
            this.setIP_BTN.Location = new System.Drawing.Point(545, 18);
            this.setIP_BTN.Name = "setIP_BTN";
            this.setIP_BTN.Size = new System.Drawing.Size(100, 25);
            this.setIP_BTN.TabIndex = 6;
            this.setIP_BTN.Text = "Set IP";
            this.setIP_BTN.UseVisualStyleBackColor = true;
            this.setIP_BTN.Click += new System.EventHandler(this.setIP_BTN_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "Name :";
            // 
            // name_TB
            // 
            this.name_TB.Location = new System.Drawing.Point(55, 50);
            this.name_TB.Name = "name_TB";
            this.name_TB.Size = new System.Drawing.Size(440, 22);
            this.name_TB.TabIndex = 8;
            // 
            // setName_BTN
            // 
            this.setName_BTN.Location = new System.Drawing.Point(545, 48);
            this.setName_BTN.Name = "setName_BTN";
            this.setName_BTN.Size = new System.Drawing.Size(100, 25);
            this.setName_BTN.TabIndex = 9;
            this.setName_BTN.Text = "Set Name";
            this.setName_BTN.UseVisualStyleBackColor = true;
            this.setName_BTN.Click += new System.EventHandler(this.setName_BTN_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 410);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.advanced_BTN);
            this.Controls.Add(this.dev_listView);
            this.Controls.Add(this.search_BTN);
            this.Controls.Add(this.local_mac_LB);
            this.Controls.Add(this.nic_CB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "PFN Tool";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox nic_CB;
        private System.Windows.Forms.Label local_mac_LB;
        private System.Windows.Forms.Button search_BTN;
        private System.Windows.Forms.ListView dev_listView;
        private System.Windows.Forms.ColumnHeader type_CH;
        private System.Windows.Forms.ColumnHeader name_CH;
        private System.Windows.Forms.ColumnHeader ip_CH;
        private System.Windows.Forms.ColumnHeader mask_CH;
        private System.Windows.Forms.ColumnHeader gateway_CH;
        private System.Windows.Forms.ColumnHeader mac_CH;
        private System.Windows.Forms.Button advanced_BTN;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ip_TB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mask_TB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox gateway_TB;
        private System.Windows.Forms.Button setIP_BTN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox name_TB;
        private System.Windows.Forms.Button setName_BTN;
    }
}
