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
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 356);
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
    }
}
