namespace PFN_Tool
{
    partial class AdvancedConfig_DIO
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fw_ver_LB = new System.Windows.Forms.Label();
            this.type_LB = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.power_value_TB = new System.Windows.Forms.TextBox();
            this.set_BTN = new System.Windows.Forms.Button();
            this.save_value_TB = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Value_tabPg = new System.Windows.Forms.TabPage();
            this.SDO15_BTN = new System.Windows.Forms.Button();
            this.SDO14_BTN = new System.Windows.Forms.Button();
            this.SDO13_BTN = new System.Windows.Forms.Button();
            this.PDO7_BTN = new System.Windows.Forms.Button();
            this.SDO12_BTN = new System.Windows.Forms.Button();
            this.SDO11_BTN = new System.Windows.Forms.Button();
            this.SDO10_BTN = new System.Windows.Forms.Button();
            this.PDO0_BTN = new System.Windows.Forms.Button();
            this.SDO9_BTN = new System.Windows.Forms.Button();
            this.PDO1_BTN = new System.Windows.Forms.Button();
            this.SDO8_BTN = new System.Windows.Forms.Button();
            this.PDO2_BTN = new System.Windows.Forms.Button();
            this.PDO3_BTN = new System.Windows.Forms.Button();
            this.PDO4_BTN = new System.Windows.Forms.Button();
            this.SDO7_BTN = new System.Windows.Forms.Button();
            this.PDO5_BTN = new System.Windows.Forms.Button();
            this.SDO6_BTN = new System.Windows.Forms.Button();
            this.PDO6_BTN = new System.Windows.Forms.Button();
            this.SDO5_BTN = new System.Windows.Forms.Button();
            this.SDO4_BTN = new System.Windows.Forms.Button();
            this.SDO3_BTN = new System.Windows.Forms.Button();
            this.SDO2_BTN = new System.Windows.Forms.Button();
            this.PDO8_BTN = new System.Windows.Forms.Button();
            this.SDO1_BTN = new System.Windows.Forms.Button();
            this.PDO9_BTN = new System.Windows.Forms.Button();
            this.SDO0_BTN = new System.Windows.Forms.Button();
            this.PDO10_BTN = new System.Windows.Forms.Button();
            this.PDO11_BTN = new System.Windows.Forms.Button();
            this.PDO12_BTN = new System.Windows.Forms.Button();
            this.PDO13_BTN = new System.Windows.Forms.Button();
            this.PDO15_BTN = new System.Windows.Forms.Button();
            this.PDO14_BTN = new System.Windows.Forms.Button();
            this.IO_tabPg = new System.Windows.Forms.TabPage();
            this.tDO15_BTN = new System.Windows.Forms.Button();
            this.tDO14_BTN = new System.Windows.Forms.Button();
            this.tDI4_PicB = new System.Windows.Forms.PictureBox();
            this.tDO13_BTN = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.tDO12_BTN = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.tDO11_BTN = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.tDO10_BTN = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.tDO9_BTN = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.tDO8_BTN = new System.Windows.Forms.Button();
            this.test_DI_TB = new System.Windows.Forms.TextBox();
            this.tDO7_BTN = new System.Windows.Forms.Button();
            this.tDI0_PicB = new System.Windows.Forms.PictureBox();
            this.tDO6_BTN = new System.Windows.Forms.Button();
            this.tDI8_PicB = new System.Windows.Forms.PictureBox();
            this.tDI1_PicB = new System.Windows.Forms.PictureBox();
            this.tDO5_BTN = new System.Windows.Forms.Button();
            this.tDI9_PicB = new System.Windows.Forms.PictureBox();
            this.tDO4_BTN = new System.Windows.Forms.Button();
            this.tDI2_PicB = new System.Windows.Forms.PictureBox();
            this.tDO3_BTN = new System.Windows.Forms.Button();
            this.tDI10_PicB = new System.Windows.Forms.PictureBox();
            this.tDO2_BTN = new System.Windows.Forms.Button();
            this.tDI3_PicB = new System.Windows.Forms.PictureBox();
            this.tDO1_BTN = new System.Windows.Forms.Button();
            this.tDI11_PicB = new System.Windows.Forms.PictureBox();
            this.tDO0_BTN = new System.Windows.Forms.Button();
            this.tDI15_PicB = new System.Windows.Forms.PictureBox();
            this.test_DO_BTN = new System.Windows.Forms.Button();
            this.tDI12_PicB = new System.Windows.Forms.PictureBox();
            this.test_DO_TB = new System.Windows.Forms.TextBox();
            this.tDI7_PicB = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tDI5_PicB = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tDI14_PicB = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tDI13_PicB = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tDI6_PicB = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Value_tabPg.SuspendLayout();
            this.IO_tabPg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tDI4_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI0_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI8_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI1_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI9_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI2_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI10_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI3_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI11_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI15_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI12_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI7_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI5_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI14_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI13_PicB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI6_PicB)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fw_ver_LB);
            this.groupBox1.Controls.Add(this.type_LB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(321, 57);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Information";
            // 
            // fw_ver_LB
            // 
            this.fw_ver_LB.AutoSize = true;
            this.fw_ver_LB.Location = new System.Drawing.Point(109, 30);
            this.fw_ver_LB.Name = "fw_ver_LB";
            this.fw_ver_LB.Size = new System.Drawing.Size(24, 12);
            this.fw_ver_LB.TabIndex = 7;
            this.fw_ver_LB.Text = "N/A";
            // 
            // type_LB
            // 
            this.type_LB.AutoSize = true;
            this.type_LB.Location = new System.Drawing.Point(109, 18);
            this.type_LB.Name = "type_LB";
            this.type_LB.Size = new System.Drawing.Size(24, 12);
            this.type_LB.TabIndex = 6;
            this.type_LB.Text = "N/A";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Firmware Version  :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Type          :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(268, 243);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 12);
            this.label9.TabIndex = 36;
            this.label9.Text = "DO 15";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 243);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "DO 8";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(268, 191);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "DO 7";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 191);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 12);
            this.label12.TabIndex = 25;
            this.label12.Text = "DO 0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(268, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "DO 15";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "DO 8";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(268, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "DO 7";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "DO 0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Safe Value          :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "Power On Value :";
            // 
            // power_value_TB
            // 
            this.power_value_TB.Location = new System.Drawing.Point(99, 9);
            this.power_value_TB.MaxLength = 2;
            this.power_value_TB.Name = "power_value_TB";
            this.power_value_TB.Size = new System.Drawing.Size(201, 22);
            this.power_value_TB.TabIndex = 2;
            this.power_value_TB.Text = "N/A";
            this.power_value_TB.TextChanged += new System.EventHandler(this.power_value_TB_TextChanged);
            this.power_value_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.power_value_TB_KeyPress);
            // 
            // set_BTN
            // 
            this.set_BTN.Location = new System.Drawing.Point(3, 299);
            this.set_BTN.Name = "set_BTN";
            this.set_BTN.Size = new System.Drawing.Size(298, 31);
            this.set_BTN.TabIndex = 1;
            this.set_BTN.Text = "Set";
            this.set_BTN.UseVisualStyleBackColor = true;
            this.set_BTN.Click += new System.EventHandler(this.set_BTN_Click);
            // 
            // save_value_TB
            // 
            this.save_value_TB.Location = new System.Drawing.Point(99, 161);
            this.save_value_TB.MaxLength = 2;
            this.save_value_TB.Name = "save_value_TB";
            this.save_value_TB.Size = new System.Drawing.Size(201, 22);
            this.save_value_TB.TabIndex = 0;
            this.save_value_TB.Text = "N/A";
            this.save_value_TB.TextChanged += new System.EventHandler(this.save_value_TB_TextChanged);
            this.save_value_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.save_value_TB_KeyPress);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Value_tabPg);
            this.tabControl1.Controls.Add(this.IO_tabPg);
            this.tabControl1.Location = new System.Drawing.Point(12, 82);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(320, 363);
            this.tabControl1.TabIndex = 3;
            // 
            // Value_tabPg
            // 
            this.Value_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.Value_tabPg.Controls.Add(this.set_BTN);
            this.Value_tabPg.Controls.Add(this.SDO15_BTN);
            this.Value_tabPg.Controls.Add(this.label3);
            this.Value_tabPg.Controls.Add(this.SDO14_BTN);
            this.Value_tabPg.Controls.Add(this.power_value_TB);
            this.Value_tabPg.Controls.Add(this.SDO13_BTN);
            this.Value_tabPg.Controls.Add(this.PDO7_BTN);
            this.Value_tabPg.Controls.Add(this.SDO12_BTN);
            this.Value_tabPg.Controls.Add(this.label5);
            this.Value_tabPg.Controls.Add(this.SDO11_BTN);
            this.Value_tabPg.Controls.Add(this.label6);
            this.Value_tabPg.Controls.Add(this.SDO10_BTN);
            this.Value_tabPg.Controls.Add(this.PDO0_BTN);
            this.Value_tabPg.Controls.Add(this.SDO9_BTN);
            this.Value_tabPg.Controls.Add(this.PDO1_BTN);
            this.Value_tabPg.Controls.Add(this.SDO8_BTN);
            this.Value_tabPg.Controls.Add(this.PDO2_BTN);
            this.Value_tabPg.Controls.Add(this.label9);
            this.Value_tabPg.Controls.Add(this.PDO3_BTN);
            this.Value_tabPg.Controls.Add(this.label10);
            this.Value_tabPg.Controls.Add(this.PDO4_BTN);
            this.Value_tabPg.Controls.Add(this.SDO7_BTN);
            this.Value_tabPg.Controls.Add(this.PDO5_BTN);
            this.Value_tabPg.Controls.Add(this.SDO6_BTN);
            this.Value_tabPg.Controls.Add(this.PDO6_BTN);
            this.Value_tabPg.Controls.Add(this.SDO5_BTN);
            this.Value_tabPg.Controls.Add(this.label8);
            this.Value_tabPg.Controls.Add(this.SDO4_BTN);
            this.Value_tabPg.Controls.Add(this.label7);
            this.Value_tabPg.Controls.Add(this.SDO3_BTN);
            this.Value_tabPg.Controls.Add(this.SDO2_BTN);
            this.Value_tabPg.Controls.Add(this.PDO8_BTN);
            this.Value_tabPg.Controls.Add(this.SDO1_BTN);
            this.Value_tabPg.Controls.Add(this.PDO9_BTN);
            this.Value_tabPg.Controls.Add(this.SDO0_BTN);
            this.Value_tabPg.Controls.Add(this.PDO10_BTN);
            this.Value_tabPg.Controls.Add(this.label11);
            this.Value_tabPg.Controls.Add(this.PDO11_BTN);
            this.Value_tabPg.Controls.Add(this.label12);
            this.Value_tabPg.Controls.Add(this.PDO12_BTN);
            this.Value_tabPg.Controls.Add(this.label4);
            this.Value_tabPg.Controls.Add(this.PDO13_BTN);
            this.Value_tabPg.Controls.Add(this.PDO15_BTN);
            this.Value_tabPg.Controls.Add(this.save_value_TB);
            this.Value_tabPg.Controls.Add(this.PDO14_BTN);
            this.Value_tabPg.Location = new System.Drawing.Point(4, 21);
            this.Value_tabPg.Name = "Value_tabPg";
            this.Value_tabPg.Padding = new System.Windows.Forms.Padding(3);
            this.Value_tabPg.Size = new System.Drawing.Size(312, 338);
            this.Value_tabPg.TabIndex = 0;
            this.Value_tabPg.Text = "Safe Value & Power On Value";
            // 
            // SDO15_BTN
            // 
            this.SDO15_BTN.AutoSize = true;
            this.SDO15_BTN.Enabled = false;
            this.SDO15_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO15_BTN.Location = new System.Drawing.Point(268, 258);
            this.SDO15_BTN.Name = "SDO15_BTN";
            this.SDO15_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO15_BTN.TabIndex = 44;
            this.SDO15_BTN.UseVisualStyleBackColor = true;
            this.SDO15_BTN.Click += new System.EventHandler(this.SDO15_BTN_Click);
            // 
            // SDO14_BTN
            // 
            this.SDO14_BTN.AutoSize = true;
            this.SDO14_BTN.Enabled = false;
            this.SDO14_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO14_BTN.Location = new System.Drawing.Point(230, 258);
            this.SDO14_BTN.Name = "SDO14_BTN";
            this.SDO14_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO14_BTN.TabIndex = 43;
            this.SDO14_BTN.UseVisualStyleBackColor = true;
            this.SDO14_BTN.Click += new System.EventHandler(this.SDO14_BTN_Click);
            // 
            // SDO13_BTN
            // 
            this.SDO13_BTN.AutoSize = true;
            this.SDO13_BTN.Enabled = false;
            this.SDO13_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO13_BTN.Location = new System.Drawing.Point(192, 258);
            this.SDO13_BTN.Name = "SDO13_BTN";
            this.SDO13_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO13_BTN.TabIndex = 42;
            this.SDO13_BTN.UseVisualStyleBackColor = true;
            this.SDO13_BTN.Click += new System.EventHandler(this.SDO13_BTN_Click);
            // 
            // PDO7_BTN
            // 
            this.PDO7_BTN.AutoSize = true;
            this.PDO7_BTN.Enabled = false;
            this.PDO7_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO7_BTN.Location = new System.Drawing.Point(268, 55);
            this.PDO7_BTN.Name = "PDO7_BTN";
            this.PDO7_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO7_BTN.TabIndex = 14;
            this.PDO7_BTN.UseVisualStyleBackColor = true;
            this.PDO7_BTN.Click += new System.EventHandler(this.PDO7_BTN_Click);
            // 
            // SDO12_BTN
            // 
            this.SDO12_BTN.AutoSize = true;
            this.SDO12_BTN.Enabled = false;
            this.SDO12_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO12_BTN.Location = new System.Drawing.Point(154, 258);
            this.SDO12_BTN.Name = "SDO12_BTN";
            this.SDO12_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO12_BTN.TabIndex = 41;
            this.SDO12_BTN.UseVisualStyleBackColor = true;
            this.SDO12_BTN.Click += new System.EventHandler(this.SDO12_BTN_Click);
            // 
            // SDO11_BTN
            // 
            this.SDO11_BTN.AutoSize = true;
            this.SDO11_BTN.Enabled = false;
            this.SDO11_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO11_BTN.Location = new System.Drawing.Point(116, 258);
            this.SDO11_BTN.Name = "SDO11_BTN";
            this.SDO11_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO11_BTN.TabIndex = 40;
            this.SDO11_BTN.UseVisualStyleBackColor = true;
            this.SDO11_BTN.Click += new System.EventHandler(this.SDO11_BTN_Click);
            // 
            // SDO10_BTN
            // 
            this.SDO10_BTN.AutoSize = true;
            this.SDO10_BTN.Enabled = false;
            this.SDO10_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO10_BTN.Location = new System.Drawing.Point(78, 258);
            this.SDO10_BTN.Name = "SDO10_BTN";
            this.SDO10_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO10_BTN.TabIndex = 39;
            this.SDO10_BTN.UseVisualStyleBackColor = true;
            this.SDO10_BTN.Click += new System.EventHandler(this.SDO10_BTN_Click);
            // 
            // PDO0_BTN
            // 
            this.PDO0_BTN.AutoSize = true;
            this.PDO0_BTN.Enabled = false;
            this.PDO0_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO0_BTN.Location = new System.Drawing.Point(2, 55);
            this.PDO0_BTN.Name = "PDO0_BTN";
            this.PDO0_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO0_BTN.TabIndex = 7;
            this.PDO0_BTN.UseVisualStyleBackColor = true;
            this.PDO0_BTN.Click += new System.EventHandler(this.PDO0_BTN_Click);
            // 
            // SDO9_BTN
            // 
            this.SDO9_BTN.AutoSize = true;
            this.SDO9_BTN.Enabled = false;
            this.SDO9_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO9_BTN.Location = new System.Drawing.Point(40, 258);
            this.SDO9_BTN.Name = "SDO9_BTN";
            this.SDO9_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO9_BTN.TabIndex = 38;
            this.SDO9_BTN.UseVisualStyleBackColor = true;
            this.SDO9_BTN.Click += new System.EventHandler(this.SDO9_BTN_Click);
            // 
            // PDO1_BTN
            // 
            this.PDO1_BTN.AutoSize = true;
            this.PDO1_BTN.Enabled = false;
            this.PDO1_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO1_BTN.Location = new System.Drawing.Point(40, 55);
            this.PDO1_BTN.Name = "PDO1_BTN";
            this.PDO1_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO1_BTN.TabIndex = 8;
            this.PDO1_BTN.UseVisualStyleBackColor = true;
            this.PDO1_BTN.Click += new System.EventHandler(this.PDO1_BTN_Click);
            // 
            // SDO8_BTN
            // 
            this.SDO8_BTN.AutoSize = true;
            this.SDO8_BTN.Enabled = false;
            this.SDO8_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO8_BTN.Location = new System.Drawing.Point(2, 258);
            this.SDO8_BTN.Name = "SDO8_BTN";
            this.SDO8_BTN.Size = new System.Drawing.Size(32, 32);
            this.SDO8_BTN.TabIndex = 37;
            this.SDO8_BTN.UseVisualStyleBackColor = true;
            this.SDO8_BTN.Click += new System.EventHandler(this.SDO8_BTN_Click);
            // 
            // PDO2_BTN
            // 
            this.PDO2_BTN.AutoSize = true;
            this.PDO2_BTN.Enabled = false;
            this.PDO2_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO2_BTN.Location = new System.Drawing.Point(78, 55);
            this.PDO2_BTN.Name = "PDO2_BTN";
            this.PDO2_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO2_BTN.TabIndex = 9;
            this.PDO2_BTN.UseVisualStyleBackColor = true;
            this.PDO2_BTN.Click += new System.EventHandler(this.PDO2_BTN_Click);
            // 
            // PDO3_BTN
            // 
            this.PDO3_BTN.AutoSize = true;
            this.PDO3_BTN.Enabled = false;
            this.PDO3_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO3_BTN.Location = new System.Drawing.Point(116, 55);
            this.PDO3_BTN.Name = "PDO3_BTN";
            this.PDO3_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO3_BTN.TabIndex = 10;
            this.PDO3_BTN.UseVisualStyleBackColor = true;
            this.PDO3_BTN.Click += new System.EventHandler(this.PDO3_BTN_Click);
            // 
            // PDO4_BTN
            // 
            this.PDO4_BTN.AutoSize = true;
            this.PDO4_BTN.Enabled = false;
            this.PDO4_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO4_BTN.Location = new System.Drawing.Point(154, 55);
            this.PDO4_BTN.Name = "PDO4_BTN";
            this.PDO4_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO4_BTN.TabIndex = 11;
            this.PDO4_BTN.UseVisualStyleBackColor = true;
            this.PDO4_BTN.Click += new System.EventHandler(this.PDO4_BTN_Click);
            // 
            // SDO7_BTN
            // 
            this.SDO7_BTN.AutoSize = true;
            this.SDO7_BTN.Enabled = false;
            this.SDO7_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO7_BTN.Location = new System.Drawing.Point(268, 206);
            this.SDO7_BTN.Name = "SDO7_BTN";
            this.SDO7_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO7_BTN.TabIndex = 34;
            this.SDO7_BTN.UseVisualStyleBackColor = true;
            this.SDO7_BTN.Click += new System.EventHandler(this.SDO7_BTN_Click);
            // 
            // PDO5_BTN
            // 
            this.PDO5_BTN.AutoSize = true;
            this.PDO5_BTN.Enabled = false;
            this.PDO5_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO5_BTN.Location = new System.Drawing.Point(192, 55);
            this.PDO5_BTN.Name = "PDO5_BTN";
            this.PDO5_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO5_BTN.TabIndex = 12;
            this.PDO5_BTN.UseVisualStyleBackColor = true;
            this.PDO5_BTN.Click += new System.EventHandler(this.PDO5_BTN_Click);
            // 
            // SDO6_BTN
            // 
            this.SDO6_BTN.AutoSize = true;
            this.SDO6_BTN.Enabled = false;
            this.SDO6_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO6_BTN.Location = new System.Drawing.Point(230, 206);
            this.SDO6_BTN.Name = "SDO6_BTN";
            this.SDO6_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO6_BTN.TabIndex = 33;
            this.SDO6_BTN.UseVisualStyleBackColor = true;
            this.SDO6_BTN.Click += new System.EventHandler(this.SDO6_BTN_Click);
            // 
            // PDO6_BTN
            // 
            this.PDO6_BTN.AutoSize = true;
            this.PDO6_BTN.Enabled = false;
            this.PDO6_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO6_BTN.Location = new System.Drawing.Point(230, 55);
            this.PDO6_BTN.Name = "PDO6_BTN";
            this.PDO6_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO6_BTN.TabIndex = 13;
            this.PDO6_BTN.UseVisualStyleBackColor = true;
            this.PDO6_BTN.Click += new System.EventHandler(this.PDO6_BTN_Click);
            // 
            // SDO5_BTN
            // 
            this.SDO5_BTN.AutoSize = true;
            this.SDO5_BTN.Enabled = false;
            this.SDO5_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO5_BTN.Location = new System.Drawing.Point(192, 206);
            this.SDO5_BTN.Name = "SDO5_BTN";
            this.SDO5_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO5_BTN.TabIndex = 32;
            this.SDO5_BTN.UseVisualStyleBackColor = true;
            this.SDO5_BTN.Click += new System.EventHandler(this.SDO5_BTN_Click);
            // 
            // SDO4_BTN
            // 
            this.SDO4_BTN.AutoSize = true;
            this.SDO4_BTN.Enabled = false;
            this.SDO4_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO4_BTN.Location = new System.Drawing.Point(154, 206);
            this.SDO4_BTN.Name = "SDO4_BTN";
            this.SDO4_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO4_BTN.TabIndex = 31;
            this.SDO4_BTN.UseVisualStyleBackColor = true;
            this.SDO4_BTN.Click += new System.EventHandler(this.SDO4_BTN_Click);
            // 
            // SDO3_BTN
            // 
            this.SDO3_BTN.AutoSize = true;
            this.SDO3_BTN.Enabled = false;
            this.SDO3_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO3_BTN.Location = new System.Drawing.Point(116, 206);
            this.SDO3_BTN.Name = "SDO3_BTN";
            this.SDO3_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO3_BTN.TabIndex = 30;
            this.SDO3_BTN.UseVisualStyleBackColor = true;
            this.SDO3_BTN.Click += new System.EventHandler(this.SDO3_BTN_Click);
            // 
            // SDO2_BTN
            // 
            this.SDO2_BTN.AutoSize = true;
            this.SDO2_BTN.Enabled = false;
            this.SDO2_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO2_BTN.Location = new System.Drawing.Point(78, 206);
            this.SDO2_BTN.Name = "SDO2_BTN";
            this.SDO2_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO2_BTN.TabIndex = 29;
            this.SDO2_BTN.UseVisualStyleBackColor = true;
            this.SDO2_BTN.Click += new System.EventHandler(this.SDO2_BTN_Click);
            // 
            // PDO8_BTN
            // 
            this.PDO8_BTN.AutoSize = true;
            this.PDO8_BTN.Enabled = false;
            this.PDO8_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO8_BTN.Location = new System.Drawing.Point(2, 107);
            this.PDO8_BTN.Name = "PDO8_BTN";
            this.PDO8_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO8_BTN.TabIndex = 17;
            this.PDO8_BTN.UseVisualStyleBackColor = true;
            this.PDO8_BTN.Click += new System.EventHandler(this.PDO8_BTN_Click);
            // 
            // SDO1_BTN
            // 
            this.SDO1_BTN.AutoSize = true;
            this.SDO1_BTN.Enabled = false;
            this.SDO1_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO1_BTN.Location = new System.Drawing.Point(40, 206);
            this.SDO1_BTN.Name = "SDO1_BTN";
            this.SDO1_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO1_BTN.TabIndex = 28;
            this.SDO1_BTN.UseVisualStyleBackColor = true;
            this.SDO1_BTN.Click += new System.EventHandler(this.SDO1_BTN_Click);
            // 
            // PDO9_BTN
            // 
            this.PDO9_BTN.AutoSize = true;
            this.PDO9_BTN.Enabled = false;
            this.PDO9_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO9_BTN.Location = new System.Drawing.Point(40, 107);
            this.PDO9_BTN.Name = "PDO9_BTN";
            this.PDO9_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO9_BTN.TabIndex = 18;
            this.PDO9_BTN.UseVisualStyleBackColor = true;
            this.PDO9_BTN.Click += new System.EventHandler(this.PDO9_BTN_Click);
            // 
            // SDO0_BTN
            // 
            this.SDO0_BTN.AutoSize = true;
            this.SDO0_BTN.Enabled = false;
            this.SDO0_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.SDO0_BTN.Location = new System.Drawing.Point(2, 206);
            this.SDO0_BTN.Name = "SDO0_BTN";
            this.SDO0_BTN.Size = new System.Drawing.Size(32, 31);
            this.SDO0_BTN.TabIndex = 27;
            this.SDO0_BTN.UseVisualStyleBackColor = true;
            this.SDO0_BTN.Click += new System.EventHandler(this.SDO0_BTN_Click);
            // 
            // PDO10_BTN
            // 
            this.PDO10_BTN.AutoSize = true;
            this.PDO10_BTN.Enabled = false;
            this.PDO10_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO10_BTN.Location = new System.Drawing.Point(78, 107);
            this.PDO10_BTN.Name = "PDO10_BTN";
            this.PDO10_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO10_BTN.TabIndex = 19;
            this.PDO10_BTN.UseVisualStyleBackColor = true;
            this.PDO10_BTN.Click += new System.EventHandler(this.PDO10_BTN_Click);
            // 
            // PDO11_BTN
            // 
            this.PDO11_BTN.AutoSize = true;
            this.PDO11_BTN.Enabled = false;
            this.PDO11_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO11_BTN.Location = new System.Drawing.Point(116, 107);
            this.PDO11_BTN.Name = "PDO11_BTN";
            this.PDO11_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO11_BTN.TabIndex = 20;
            this.PDO11_BTN.UseVisualStyleBackColor = true;
            this.PDO11_BTN.Click += new System.EventHandler(this.PDO11_BTN_Click);
            // 
            // PDO12_BTN
            // 
            this.PDO12_BTN.AutoSize = true;
            this.PDO12_BTN.Enabled = false;
            this.PDO12_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO12_BTN.Location = new System.Drawing.Point(154, 107);
            this.PDO12_BTN.Name = "PDO12_BTN";
            this.PDO12_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO12_BTN.TabIndex = 21;
            this.PDO12_BTN.UseVisualStyleBackColor = true;
            this.PDO12_BTN.Click += new System.EventHandler(this.PDO12_BTN_Click);
            // 
            // PDO13_BTN
            // 
            this.PDO13_BTN.AutoSize = true;
            this.PDO13_BTN.Enabled = false;
            this.PDO13_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO13_BTN.Location = new System.Drawing.Point(192, 107);
            this.PDO13_BTN.Name = "PDO13_BTN";
            this.PDO13_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO13_BTN.TabIndex = 22;
            this.PDO13_BTN.UseVisualStyleBackColor = true;
            this.PDO13_BTN.Click += new System.EventHandler(this.PDO13_BTN_Click);
            // 
            // PDO15_BTN
            // 
            this.PDO15_BTN.AutoSize = true;
            this.PDO15_BTN.Enabled = false;
            this.PDO15_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO15_BTN.Location = new System.Drawing.Point(268, 107);
            this.PDO15_BTN.Name = "PDO15_BTN";
            this.PDO15_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO15_BTN.TabIndex = 24;
            this.PDO15_BTN.UseVisualStyleBackColor = true;
            this.PDO15_BTN.Click += new System.EventHandler(this.PDO15_BTN_Click);
            // 
            // PDO14_BTN
            // 
            this.PDO14_BTN.AutoSize = true;
            this.PDO14_BTN.Enabled = false;
            this.PDO14_BTN.Image = global::PFN_Tool.Properties.Resources.off_lamp;
            this.PDO14_BTN.Location = new System.Drawing.Point(230, 107);
            this.PDO14_BTN.Name = "PDO14_BTN";
            this.PDO14_BTN.Size = new System.Drawing.Size(32, 31);
            this.PDO14_BTN.TabIndex = 23;
            this.PDO14_BTN.UseVisualStyleBackColor = true;
            this.PDO14_BTN.Click += new System.EventHandler(this.PDO14_BTN_Click);
            // 
            // IO_tabPg
            // 
            this.IO_tabPg.BackColor = System.Drawing.SystemColors.Control;
            this.IO_tabPg.Controls.Add(this.tDO15_BTN);
            this.IO_tabPg.Controls.Add(this.tDO14_BTN);
            this.IO_tabPg.Controls.Add(this.tDI4_PicB);
            this.IO_tabPg.Controls.Add(this.tDO13_BTN);
            this.IO_tabPg.Controls.Add(this.label16);
            this.IO_tabPg.Controls.Add(this.tDO12_BTN);
            this.IO_tabPg.Controls.Add(this.label15);
            this.IO_tabPg.Controls.Add(this.tDO11_BTN);
            this.IO_tabPg.Controls.Add(this.label14);
            this.IO_tabPg.Controls.Add(this.tDO10_BTN);
            this.IO_tabPg.Controls.Add(this.label13);
            this.IO_tabPg.Controls.Add(this.tDO9_BTN);
            this.IO_tabPg.Controls.Add(this.label17);
            this.IO_tabPg.Controls.Add(this.tDO8_BTN);
            this.IO_tabPg.Controls.Add(this.test_DI_TB);
            this.IO_tabPg.Controls.Add(this.tDO7_BTN);
            this.IO_tabPg.Controls.Add(this.tDI0_PicB);
            this.IO_tabPg.Controls.Add(this.tDO6_BTN);
            this.IO_tabPg.Controls.Add(this.tDI8_PicB);
            this.IO_tabPg.Controls.Add(this.tDI1_PicB);
            this.IO_tabPg.Controls.Add(this.tDO5_BTN);
            this.IO_tabPg.Controls.Add(this.tDI9_PicB);
            this.IO_tabPg.Controls.Add(this.tDO4_BTN);
            this.IO_tabPg.Controls.Add(this.tDI2_PicB);
            this.IO_tabPg.Controls.Add(this.tDO3_BTN);
            this.IO_tabPg.Controls.Add(this.tDI10_PicB);
            this.IO_tabPg.Controls.Add(this.tDO2_BTN);
            this.IO_tabPg.Controls.Add(this.tDI3_PicB);
            this.IO_tabPg.Controls.Add(this.tDO1_BTN);
            this.IO_tabPg.Controls.Add(this.tDI11_PicB);
            this.IO_tabPg.Controls.Add(this.tDO0_BTN);
            this.IO_tabPg.Controls.Add(this.tDI15_PicB);
            this.IO_tabPg.Controls.Add(this.test_DO_BTN);
            this.IO_tabPg.Controls.Add(this.tDI12_PicB);
            this.IO_tabPg.Controls.Add(this.test_DO_TB);
            this.IO_tabPg.Controls.Add(this.tDI7_PicB);
            this.IO_tabPg.Controls.Add(this.label22);
            this.IO_tabPg.Controls.Add(this.tDI5_PicB);
            this.IO_tabPg.Controls.Add(this.label21);
            this.IO_tabPg.Controls.Add(this.tDI14_PicB);
            this.IO_tabPg.Controls.Add(this.label20);
            this.IO_tabPg.Controls.Add(this.tDI13_PicB);
            this.IO_tabPg.Controls.Add(this.label19);
            this.IO_tabPg.Controls.Add(this.tDI6_PicB);
            this.IO_tabPg.Controls.Add(this.label18);
            this.IO_tabPg.Location = new System.Drawing.Point(4, 21);
            this.IO_tabPg.Name = "IO_tabPg";
            this.IO_tabPg.Padding = new System.Windows.Forms.Padding(3);
            this.IO_tabPg.Size = new System.Drawing.Size(312, 338);
            this.IO_tabPg.TabIndex = 1;
            this.IO_tabPg.Text = "I/O Test";
            // 
            // tDO15_BTN
            // 
            this.tDO15_BTN.AutoSize = true;
            this.tDO15_BTN.Enabled = false;
            this.tDO15_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO15_BTN.Location = new System.Drawing.Point(268, 107);
            this.tDO15_BTN.Name = "tDO15_BTN";
            this.tDO15_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO15_BTN.TabIndex = 60;
            this.tDO15_BTN.UseVisualStyleBackColor = true;
            this.tDO15_BTN.Click += new System.EventHandler(this.tDO15_BTN_Click);
            // 
            // tDO14_BTN
            // 
            this.tDO14_BTN.AutoSize = true;
            this.tDO14_BTN.Enabled = false;
            this.tDO14_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO14_BTN.Location = new System.Drawing.Point(230, 107);
            this.tDO14_BTN.Name = "tDO14_BTN";
            this.tDO14_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO14_BTN.TabIndex = 59;
            this.tDO14_BTN.UseVisualStyleBackColor = true;
            this.tDO14_BTN.Click += new System.EventHandler(this.tDO14_BTN_Click);
            // 
            // tDI4_PicB
            // 
            this.tDI4_PicB.Enabled = false;
            this.tDI4_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI4_PicB.Location = new System.Drawing.Point(154, 246);
            this.tDI4_PicB.Name = "tDI4_PicB";
            this.tDI4_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI4_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI4_PicB.TabIndex = 23;
            this.tDI4_PicB.TabStop = false;
            // 
            // tDO13_BTN
            // 
            this.tDO13_BTN.AutoSize = true;
            this.tDO13_BTN.Enabled = false;
            this.tDO13_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO13_BTN.Location = new System.Drawing.Point(192, 107);
            this.tDO13_BTN.Name = "tDO13_BTN";
            this.tDO13_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO13_BTN.TabIndex = 58;
            this.tDO13_BTN.UseVisualStyleBackColor = true;
            this.tDO13_BTN.Click += new System.EventHandler(this.tDO13_BTN_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Enabled = false;
            this.label16.Location = new System.Drawing.Point(268, 283);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 12);
            this.label16.TabIndex = 20;
            this.label16.Text = "DI 15";
            // 
            // tDO12_BTN
            // 
            this.tDO12_BTN.AutoSize = true;
            this.tDO12_BTN.Enabled = false;
            this.tDO12_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO12_BTN.Location = new System.Drawing.Point(154, 107);
            this.tDO12_BTN.Name = "tDO12_BTN";
            this.tDO12_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO12_BTN.TabIndex = 57;
            this.tDO12_BTN.UseVisualStyleBackColor = true;
            this.tDO12_BTN.Click += new System.EventHandler(this.tDO12_BTN_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Enabled = false;
            this.label15.Location = new System.Drawing.Point(4, 283);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 12);
            this.label15.TabIndex = 19;
            this.label15.Text = "DI 8";
            // 
            // tDO11_BTN
            // 
            this.tDO11_BTN.AutoSize = true;
            this.tDO11_BTN.Enabled = false;
            this.tDO11_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO11_BTN.Location = new System.Drawing.Point(116, 107);
            this.tDO11_BTN.Name = "tDO11_BTN";
            this.tDO11_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO11_BTN.TabIndex = 56;
            this.tDO11_BTN.UseVisualStyleBackColor = true;
            this.tDO11_BTN.Click += new System.EventHandler(this.tDO11_BTN_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Enabled = false;
            this.label14.Location = new System.Drawing.Point(268, 231);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 12);
            this.label14.TabIndex = 18;
            this.label14.Text = "DI 7";
            // 
            // tDO10_BTN
            // 
            this.tDO10_BTN.AutoSize = true;
            this.tDO10_BTN.Enabled = false;
            this.tDO10_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO10_BTN.Location = new System.Drawing.Point(78, 107);
            this.tDO10_BTN.Name = "tDO10_BTN";
            this.tDO10_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO10_BTN.TabIndex = 55;
            this.tDO10_BTN.UseVisualStyleBackColor = true;
            this.tDO10_BTN.Click += new System.EventHandler(this.tDO10_BTN_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Enabled = false;
            this.label13.Location = new System.Drawing.Point(4, 231);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 12);
            this.label13.TabIndex = 17;
            this.label13.Text = "DI 0";
            // 
            // tDO9_BTN
            // 
            this.tDO9_BTN.AutoSize = true;
            this.tDO9_BTN.Enabled = false;
            this.tDO9_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO9_BTN.Location = new System.Drawing.Point(40, 107);
            this.tDO9_BTN.Name = "tDO9_BTN";
            this.tDO9_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO9_BTN.TabIndex = 54;
            this.tDO9_BTN.UseVisualStyleBackColor = true;
            this.tDO9_BTN.Click += new System.EventHandler(this.tDO9_BTN_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Enabled = false;
            this.label17.Location = new System.Drawing.Point(8, 205);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 12);
            this.label17.TabIndex = 21;
            this.label17.Text = "DI Value(Hex) :";
            // 
            // tDO8_BTN
            // 
            this.tDO8_BTN.AutoSize = true;
            this.tDO8_BTN.Enabled = false;
            this.tDO8_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO8_BTN.Location = new System.Drawing.Point(3, 107);
            this.tDO8_BTN.Name = "tDO8_BTN";
            this.tDO8_BTN.Size = new System.Drawing.Size(32, 32);
            this.tDO8_BTN.TabIndex = 53;
            this.tDO8_BTN.UseVisualStyleBackColor = true;
            this.tDO8_BTN.Click += new System.EventHandler(this.tDO8_BTN_Click);
            // 
            // test_DI_TB
            // 
            this.test_DI_TB.BackColor = System.Drawing.SystemColors.Window;
            this.test_DI_TB.Enabled = false;
            this.test_DI_TB.Location = new System.Drawing.Point(99, 201);
            this.test_DI_TB.MaxLength = 2;
            this.test_DI_TB.Name = "test_DI_TB";
            this.test_DI_TB.Size = new System.Drawing.Size(201, 22);
            this.test_DI_TB.TabIndex = 22;
            this.test_DI_TB.Text = "N/A";
            this.test_DI_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.test_DI_TB_KeyPress);
            // 
            // tDO7_BTN
            // 
            this.tDO7_BTN.AutoSize = true;
            this.tDO7_BTN.Enabled = false;
            this.tDO7_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO7_BTN.Location = new System.Drawing.Point(268, 55);
            this.tDO7_BTN.Name = "tDO7_BTN";
            this.tDO7_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO7_BTN.TabIndex = 52;
            this.tDO7_BTN.UseVisualStyleBackColor = true;
            this.tDO7_BTN.Click += new System.EventHandler(this.tDO7_BTN_Click);
            // 
            // tDI0_PicB
            // 
            this.tDI0_PicB.Enabled = false;
            this.tDI0_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI0_PicB.Location = new System.Drawing.Point(2, 246);
            this.tDI0_PicB.Name = "tDI0_PicB";
            this.tDI0_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI0_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI0_PicB.TabIndex = 23;
            this.tDI0_PicB.TabStop = false;
            // 
            // tDO6_BTN
            // 
            this.tDO6_BTN.AutoSize = true;
            this.tDO6_BTN.Enabled = false;
            this.tDO6_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO6_BTN.Location = new System.Drawing.Point(230, 55);
            this.tDO6_BTN.Name = "tDO6_BTN";
            this.tDO6_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO6_BTN.TabIndex = 51;
            this.tDO6_BTN.UseVisualStyleBackColor = true;
            this.tDO6_BTN.Click += new System.EventHandler(this.tDO6_BTN_Click);
            // 
            // tDI8_PicB
            // 
            this.tDI8_PicB.Enabled = false;
            this.tDI8_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI8_PicB.Location = new System.Drawing.Point(2, 298);
            this.tDI8_PicB.Name = "tDI8_PicB";
            this.tDI8_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI8_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI8_PicB.TabIndex = 23;
            this.tDI8_PicB.TabStop = false;
            // 
            // tDI1_PicB
            // 
            this.tDI1_PicB.Enabled = false;
            this.tDI1_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI1_PicB.Location = new System.Drawing.Point(40, 246);
            this.tDI1_PicB.Name = "tDI1_PicB";
            this.tDI1_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI1_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI1_PicB.TabIndex = 23;
            this.tDI1_PicB.TabStop = false;
            // 
            // tDO5_BTN
            // 
            this.tDO5_BTN.AutoSize = true;
            this.tDO5_BTN.Enabled = false;
            this.tDO5_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO5_BTN.Location = new System.Drawing.Point(192, 55);
            this.tDO5_BTN.Name = "tDO5_BTN";
            this.tDO5_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO5_BTN.TabIndex = 50;
            this.tDO5_BTN.UseVisualStyleBackColor = true;
            this.tDO5_BTN.Click += new System.EventHandler(this.tDO5_BTN_Click);
            // 
            // tDI9_PicB
            // 
            this.tDI9_PicB.Enabled = false;
            this.tDI9_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI9_PicB.Location = new System.Drawing.Point(40, 298);
            this.tDI9_PicB.Name = "tDI9_PicB";
            this.tDI9_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI9_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI9_PicB.TabIndex = 23;
            this.tDI9_PicB.TabStop = false;
            // 
            // tDO4_BTN
            // 
            this.tDO4_BTN.AutoSize = true;
            this.tDO4_BTN.Enabled = false;
            this.tDO4_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO4_BTN.Location = new System.Drawing.Point(154, 55);
            this.tDO4_BTN.Name = "tDO4_BTN";
            this.tDO4_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO4_BTN.TabIndex = 49;
            this.tDO4_BTN.UseVisualStyleBackColor = true;
            this.tDO4_BTN.Click += new System.EventHandler(this.tDO4_BTN_Click);
            // 
            // tDI2_PicB
            // 
            this.tDI2_PicB.Enabled = false;
            this.tDI2_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI2_PicB.Location = new System.Drawing.Point(78, 246);
            this.tDI2_PicB.Name = "tDI2_PicB";
            this.tDI2_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI2_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI2_PicB.TabIndex = 23;
            this.tDI2_PicB.TabStop = false;
            // 
            // tDO3_BTN
            // 
            this.tDO3_BTN.AutoSize = true;
            this.tDO3_BTN.Enabled = false;
            this.tDO3_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO3_BTN.Location = new System.Drawing.Point(116, 55);
            this.tDO3_BTN.Name = "tDO3_BTN";
            this.tDO3_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO3_BTN.TabIndex = 48;
            this.tDO3_BTN.UseVisualStyleBackColor = true;
            this.tDO3_BTN.Click += new System.EventHandler(this.tDO3_BTN_Click);
            // 
            // tDI10_PicB
            // 
            this.tDI10_PicB.Enabled = false;
            this.tDI10_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI10_PicB.Location = new System.Drawing.Point(78, 298);
            this.tDI10_PicB.Name = "tDI10_PicB";
            this.tDI10_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI10_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI10_PicB.TabIndex = 23;
            this.tDI10_PicB.TabStop = false;
            // 
            // tDO2_BTN
            // 
            this.tDO2_BTN.AutoSize = true;
            this.tDO2_BTN.Enabled = false;
            this.tDO2_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO2_BTN.Location = new System.Drawing.Point(78, 55);
            this.tDO2_BTN.Name = "tDO2_BTN";
            this.tDO2_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO2_BTN.TabIndex = 47;
            this.tDO2_BTN.UseVisualStyleBackColor = true;
            this.tDO2_BTN.Click += new System.EventHandler(this.tDO2_BTN_Click);
            // 
            // tDI3_PicB
            // 
            this.tDI3_PicB.Enabled = false;
            this.tDI3_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI3_PicB.Location = new System.Drawing.Point(116, 246);
            this.tDI3_PicB.Name = "tDI3_PicB";
            this.tDI3_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI3_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI3_PicB.TabIndex = 23;
            this.tDI3_PicB.TabStop = false;
            // 
            // tDO1_BTN
            // 
            this.tDO1_BTN.AutoSize = true;
            this.tDO1_BTN.Enabled = false;
            this.tDO1_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO1_BTN.Location = new System.Drawing.Point(40, 55);
            this.tDO1_BTN.Name = "tDO1_BTN";
            this.tDO1_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO1_BTN.TabIndex = 46;
            this.tDO1_BTN.UseVisualStyleBackColor = true;
            this.tDO1_BTN.Click += new System.EventHandler(this.tDO1_BTN_Click);
            // 
            // tDI11_PicB
            // 
            this.tDI11_PicB.Enabled = false;
            this.tDI11_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI11_PicB.Location = new System.Drawing.Point(116, 298);
            this.tDI11_PicB.Name = "tDI11_PicB";
            this.tDI11_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI11_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI11_PicB.TabIndex = 23;
            this.tDI11_PicB.TabStop = false;
            // 
            // tDO0_BTN
            // 
            this.tDO0_BTN.AutoSize = true;
            this.tDO0_BTN.Enabled = false;
            this.tDO0_BTN.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDO0_BTN.Location = new System.Drawing.Point(2, 55);
            this.tDO0_BTN.Name = "tDO0_BTN";
            this.tDO0_BTN.Size = new System.Drawing.Size(32, 31);
            this.tDO0_BTN.TabIndex = 45;
            this.tDO0_BTN.UseVisualStyleBackColor = true;
            this.tDO0_BTN.Click += new System.EventHandler(this.tDO0_BTN_Click);
            // 
            // tDI15_PicB
            // 
            this.tDI15_PicB.Enabled = false;
            this.tDI15_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI15_PicB.Location = new System.Drawing.Point(268, 298);
            this.tDI15_PicB.Name = "tDI15_PicB";
            this.tDI15_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI15_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI15_PicB.TabIndex = 23;
            this.tDI15_PicB.TabStop = false;
            // 
            // test_DO_BTN
            // 
            this.test_DO_BTN.Enabled = false;
            this.test_DO_BTN.Location = new System.Drawing.Point(3, 143);
            this.test_DO_BTN.Name = "test_DO_BTN";
            this.test_DO_BTN.Size = new System.Drawing.Size(298, 31);
            this.test_DO_BTN.TabIndex = 24;
            this.test_DO_BTN.Text = "Set";
            this.test_DO_BTN.UseVisualStyleBackColor = true;
            this.test_DO_BTN.Click += new System.EventHandler(this.test_DO_BTN_Click);
            // 
            // tDI12_PicB
            // 
            this.tDI12_PicB.Enabled = false;
            this.tDI12_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI12_PicB.Location = new System.Drawing.Point(154, 298);
            this.tDI12_PicB.Name = "tDI12_PicB";
            this.tDI12_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI12_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI12_PicB.TabIndex = 23;
            this.tDI12_PicB.TabStop = false;
            // 
            // test_DO_TB
            // 
            this.test_DO_TB.BackColor = System.Drawing.SystemColors.Window;
            this.test_DO_TB.Enabled = false;
            this.test_DO_TB.Location = new System.Drawing.Point(99, 9);
            this.test_DO_TB.MaxLength = 2;
            this.test_DO_TB.Name = "test_DO_TB";
            this.test_DO_TB.Size = new System.Drawing.Size(201, 22);
            this.test_DO_TB.TabIndex = 22;
            this.test_DO_TB.Text = "N/A";
            this.test_DO_TB.TextChanged += new System.EventHandler(this.test_DO_TB_TextChanged);
            this.test_DO_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.test_DO_TB_KeyPress);
            // 
            // tDI7_PicB
            // 
            this.tDI7_PicB.Enabled = false;
            this.tDI7_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI7_PicB.Location = new System.Drawing.Point(268, 246);
            this.tDI7_PicB.Name = "tDI7_PicB";
            this.tDI7_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI7_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI7_PicB.TabIndex = 23;
            this.tDI7_PicB.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Enabled = false;
            this.label22.Location = new System.Drawing.Point(6, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 12);
            this.label22.TabIndex = 21;
            this.label22.Text = "DO Value(Hex) :";
            // 
            // tDI5_PicB
            // 
            this.tDI5_PicB.Enabled = false;
            this.tDI5_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI5_PicB.Location = new System.Drawing.Point(192, 246);
            this.tDI5_PicB.Name = "tDI5_PicB";
            this.tDI5_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI5_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI5_PicB.TabIndex = 23;
            this.tDI5_PicB.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Enabled = false;
            this.label21.Location = new System.Drawing.Point(4, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 12);
            this.label21.TabIndex = 17;
            this.label21.Text = "DO 0";
            // 
            // tDI14_PicB
            // 
            this.tDI14_PicB.Enabled = false;
            this.tDI14_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI14_PicB.Location = new System.Drawing.Point(230, 298);
            this.tDI14_PicB.Name = "tDI14_PicB";
            this.tDI14_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI14_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI14_PicB.TabIndex = 23;
            this.tDI14_PicB.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Enabled = false;
            this.label20.Location = new System.Drawing.Point(268, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(30, 12);
            this.label20.TabIndex = 18;
            this.label20.Text = "DO 7";
            // 
            // tDI13_PicB
            // 
            this.tDI13_PicB.Enabled = false;
            this.tDI13_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI13_PicB.Location = new System.Drawing.Point(192, 298);
            this.tDI13_PicB.Name = "tDI13_PicB";
            this.tDI13_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI13_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI13_PicB.TabIndex = 23;
            this.tDI13_PicB.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Enabled = false;
            this.label19.Location = new System.Drawing.Point(4, 92);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 12);
            this.label19.TabIndex = 19;
            this.label19.Text = "DO 8";
            // 
            // tDI6_PicB
            // 
            this.tDI6_PicB.Enabled = false;
            this.tDI6_PicB.Image = global::PFN_Tool.Properties.Resources.White;
            this.tDI6_PicB.Location = new System.Drawing.Point(230, 246);
            this.tDI6_PicB.Name = "tDI6_PicB";
            this.tDI6_PicB.Size = new System.Drawing.Size(32, 31);
            this.tDI6_PicB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tDI6_PicB.TabIndex = 23;
            this.tDI6_PicB.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Enabled = false;
            this.label18.Location = new System.Drawing.Point(268, 92);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 12);
            this.label18.TabIndex = 20;
            this.label18.Text = "DO 15";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // AdvancedConfig_DIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 446);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "AdvancedConfig_DIO";
            this.ShowIcon = false;
            this.Text = "Device Advanced Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.Value_tabPg.ResumeLayout(false);
            this.Value_tabPg.PerformLayout();
            this.IO_tabPg.ResumeLayout(false);
            this.IO_tabPg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tDI4_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI0_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI8_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI1_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI9_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI2_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI10_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI3_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI11_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI15_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI12_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI7_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI5_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI14_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI13_PicB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDI6_PicB)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label fw_ver_LB;
        private System.Windows.Forms.Label type_LB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button set_BTN;
        private System.Windows.Forms.TextBox save_value_TB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox power_value_TB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button PDO0_BTN;
        private System.Windows.Forms.Button PDO1_BTN;
        private System.Windows.Forms.Button PDO7_BTN;
        private System.Windows.Forms.Button PDO6_BTN;
        private System.Windows.Forms.Button PDO5_BTN;
        private System.Windows.Forms.Button PDO4_BTN;
        private System.Windows.Forms.Button PDO3_BTN;
        private System.Windows.Forms.Button PDO2_BTN;
        private System.Windows.Forms.Button PDO15_BTN;
        private System.Windows.Forms.Button PDO14_BTN;
        private System.Windows.Forms.Button PDO13_BTN;
        private System.Windows.Forms.Button PDO12_BTN;
        private System.Windows.Forms.Button PDO11_BTN;
        private System.Windows.Forms.Button PDO10_BTN;
        private System.Windows.Forms.Button PDO9_BTN;
        private System.Windows.Forms.Button PDO8_BTN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button SDO15_BTN;
        private System.Windows.Forms.Button SDO14_BTN;
        private System.Windows.Forms.Button SDO13_BTN;
        private System.Windows.Forms.Button SDO12_BTN;
        private System.Windows.Forms.Button SDO11_BTN;
        private System.Windows.Forms.Button SDO10_BTN;
        private System.Windows.Forms.Button SDO9_BTN;
        private System.Windows.Forms.Button SDO8_BTN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button SDO7_BTN;
        private System.Windows.Forms.Button SDO6_BTN;
        private System.Windows.Forms.Button SDO5_BTN;
        private System.Windows.Forms.Button SDO4_BTN;
        private System.Windows.Forms.Button SDO3_BTN;
        private System.Windows.Forms.Button SDO2_BTN;
        private System.Windows.Forms.Button SDO1_BTN;
        private System.Windows.Forms.Button SDO0_BTN;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Value_tabPg;
        private System.Windows.Forms.TabPage IO_tabPg;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox test_DI_TB;
        private System.Windows.Forms.PictureBox tDI0_PicB;
        private System.Windows.Forms.PictureBox tDI7_PicB;
        private System.Windows.Forms.PictureBox tDI6_PicB;
        private System.Windows.Forms.PictureBox tDI5_PicB;
        private System.Windows.Forms.PictureBox tDI4_PicB;
        private System.Windows.Forms.PictureBox tDI3_PicB;
        private System.Windows.Forms.PictureBox tDI2_PicB;
        private System.Windows.Forms.PictureBox tDI1_PicB;
        private System.Windows.Forms.PictureBox tDI15_PicB;
        private System.Windows.Forms.PictureBox tDI14_PicB;
        private System.Windows.Forms.PictureBox tDI13_PicB;
        private System.Windows.Forms.PictureBox tDI12_PicB;
        private System.Windows.Forms.PictureBox tDI11_PicB;
        private System.Windows.Forms.PictureBox tDI10_PicB;
        private System.Windows.Forms.PictureBox tDI9_PicB;
        private System.Windows.Forms.PictureBox tDI8_PicB;
        private System.Windows.Forms.Button test_DO_BTN;
        private System.Windows.Forms.TextBox test_DO_TB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button tDO15_BTN;
        private System.Windows.Forms.Button tDO14_BTN;
        private System.Windows.Forms.Button tDO13_BTN;
        private System.Windows.Forms.Button tDO12_BTN;
        private System.Windows.Forms.Button tDO11_BTN;
        private System.Windows.Forms.Button tDO10_BTN;
        private System.Windows.Forms.Button tDO9_BTN;
        private System.Windows.Forms.Button tDO8_BTN;
        private System.Windows.Forms.Button tDO7_BTN;
        private System.Windows.Forms.Button tDO6_BTN;
        private System.Windows.Forms.Button tDO5_BTN;
        private System.Windows.Forms.Button tDO4_BTN;
        private System.Windows.Forms.Button tDO3_BTN;
        private System.Windows.Forms.Button tDO2_BTN;
        private System.Windows.Forms.Button tDO1_BTN;
        private System.Windows.Forms.Button tDO0_BTN;
        private System.Windows.Forms.Timer timer1;
    }
}
