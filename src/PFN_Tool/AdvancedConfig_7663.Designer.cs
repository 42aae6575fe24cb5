namespace PFN_Tool
{
    partial class AdvancedConfig_7663
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.type_LB = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fw_ver_LB = new System.Windows.Forms.Label();
            this.Lfile_BTN = new System.Windows.Forms.Button();
            this.Sfile_BTN = new System.Windows.Forms.Button();
            this.Ldev_BTN = new System.Windows.Forms.Button();
            this.Sdev_BTN = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MPrmType_CB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.MPrmBtOrder_CB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.MPrmStopmode_CB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MPrmOutputmode_CB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.MPrmSlaveID_TB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.MPrmPolling_TB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.MPrmTimeout_TB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.MPrmConnnum_TB = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.MPrmServerIdx_CB = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.MPrmIP1_TB = new System.Windows.Forms.TextBox();
            this.MPrmIP2_TB = new System.Windows.Forms.TextBox();
            this.MPrmIP3_TB = new System.Windows.Forms.TextBox();
            this.MPrmIP4_TB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.MPrmPORT_TB = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.MPrmReconn_TB = new System.Windows.Forms.TextBox();
            this.MPrmIPset_BTN = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.ReqcmdFC_CB = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.ReqcmdID_TB = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.ReqcmdAddr_TB = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ReqcmdCount_TB = new System.Windows.Forms.TextBox();
            this.ReqcmdCount_LB = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ReqServerIdx_CB = new System.Windows.Forms.ComboBox();
            this.ReqcmdWOrder_CkB = new System.Windows.Forms.CheckBox();
            this.ReqcmdAdd_BTN = new System.Windows.Forms.Button();
            this.ReqcmdModify_BTN = new System.Windows.Forms.Button();
            this.ReqcmdDel_BTN = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ReqcmdTotalIN_TB = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ReqcmdTotalOUT_TB = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Suggest_Module_LB = new System.Windows.Forms.Label();
            this.ReqCmd_DGV = new System.Windows.Forms.DataGridView();
            this.ReqCmd_Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqCmd_Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdList_DGV = new System.Windows.Forms.DataGridView();
            this.CmdList_Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdList_Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdList_Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdList_Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdList_Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_DGV = new System.Windows.Forms.DataGridView();
            this.CmdTest_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdTest_Val = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mtest_AH_BTN = new System.Windows.Forms.Button();
            this.Mtest_AL_BTN = new System.Windows.Forms.Button();
            this.Mtest_Send_BTN = new System.Windows.Forms.Button();
            this.updateDiag_BTN = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.Diagcnt_TB = new System.Windows.Forms.TextBox();
            this.Diag_listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.updateLog_BTN = new System.Windows.Forms.Button();
            this.saveLog_BTN = new System.Windows.Forms.Button();
            this.Log_dataGridView = new System.Windows.Forms.DataGridView();
            this.Log_Col0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Log_Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Log_Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Log_Col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateInfo_BTN = new System.Windows.Forms.Button();
            this.Info_listView = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReqCmd_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdList_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdTest_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Log_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.type_LB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.fw_ver_LB);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 57);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Information";
            this.groupBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Type :";
            this.label1.TabIndex = 0;
            // 
            // type_LB
            // 
            this.type_LB.AutoSize = true;
            this.type_LB.Location = new System.Drawing.Point(130, 18);
            this.type_LB.Name = "type_LB";
            this.type_LB.Text = "N/A";
            this.type_LB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 36);
            this.label2.Name = "label2";
            this.label2.Text = "Firmware Version :";
            this.label2.TabIndex = 2;
            // 
            // fw_ver_LB
            // 
            this.fw_ver_LB.AutoSize = true;
            this.fw_ver_LB.Location = new System.Drawing.Point(130, 36);
            this.fw_ver_LB.Name = "fw_ver_LB";
            this.fw_ver_LB.Text = "N/A";
            this.fw_ver_LB.TabIndex = 3;
            // 
            // Lfile_BTN
            // 
            this.Lfile_BTN.Location = new System.Drawing.Point(330, 25);
            this.Lfile_BTN.Name = "Lfile_BTN";
            this.Lfile_BTN.Size = new System.Drawing.Size(130, 32);
            this.Lfile_BTN.Text = "Load from File";
            this.Lfile_BTN.UseVisualStyleBackColor = true;
            this.Lfile_BTN.TabIndex = 1;
            this.Lfile_BTN.Click += new System.EventHandler(this.Lfile_BTN_Click);
            // 
            // Sfile_BTN
            // 
            this.Sfile_BTN.Location = new System.Drawing.Point(470, 25);
            this.Sfile_BTN.Name = "Sfile_BTN";
            this.Sfile_BTN.Size = new System.Drawing.Size(130, 32);
            this.Sfile_BTN.Text = "Save to File";
            this.Sfile_BTN.UseVisualStyleBackColor = true;
            this.Sfile_BTN.TabIndex = 2;
            this.Sfile_BTN.Click += new System.EventHandler(this.Sfile_BTN_Click);
            // 
            // Ldev_BTN
            // 
            this.Ldev_BTN.Location = new System.Drawing.Point(610, 25);
            this.Ldev_BTN.Name = "Ldev_BTN";
            this.Ldev_BTN.Size = new System.Drawing.Size(130, 32);
            this.Ldev_BTN.Text = "Load from Device";
            this.Ldev_BTN.UseVisualStyleBackColor = true;
            this.Ldev_BTN.TabIndex = 3;
            this.Ldev_BTN.Click += new System.EventHandler(this.Ldev_BTN_Click);
            // 
            // Sdev_BTN
            // 
            this.Sdev_BTN.Location = new System.Drawing.Point(750, 25);
            this.Sdev_BTN.Name = "Sdev_BTN";
            this.Sdev_BTN.Size = new System.Drawing.Size(130, 32);
            this.Sdev_BTN.Text = "Save to Device";
            this.Sdev_BTN.UseVisualStyleBackColor = true;
            this.Sdev_BTN.TabIndex = 4;
            this.Sdev_BTN.Click += new System.EventHandler(this.Sdev_BTN_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(12, 80);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(876, 548);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.ReqCmd_DGV);
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(868, 522);
            this.tabPage1.Text = "Modbus Settings";
            this.tabPage1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.CmdList_DGV);
            this.tabPage2.Controls.Add(this.CmdTest_DGV);
            this.tabPage2.Controls.Add(this.Mtest_AH_BTN);
            this.tabPage2.Controls.Add(this.Mtest_AL_BTN);
            this.tabPage2.Controls.Add(this.Mtest_Send_BTN);
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(868, 522);
            this.tabPage2.Text = "Modbus Test";
            this.tabPage2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.updateDiag_BTN);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.Diagcnt_TB);
            this.tabPage3.Controls.Add(this.Diag_listView);
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(868, 522);
            this.tabPage3.Text = "Diagnostics";
            this.tabPage3.TabIndex = 2;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.updateLog_BTN);
            this.tabPage4.Controls.Add(this.saveLog_BTN);
            this.tabPage4.Controls.Add(this.Log_dataGridView);
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(868, 522);
            this.tabPage4.Text = "Communication Log";
            this.tabPage4.TabIndex = 3;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.updateInfo_BTN);
            this.tabPage5.Controls.Add(this.Info_listView);
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(868, 522);
            this.tabPage5.Text = "Device Information";
            this.tabPage5.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.MPrmType_CB);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.MPrmBtOrder_CB);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.MPrmStopmode_CB);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.MPrmOutputmode_CB);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.MPrmSlaveID_TB);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.MPrmPolling_TB);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.MPrmTimeout_TB);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.MPrmConnnum_TB);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 250);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Modbus Parameters";
            this.groupBox2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 27);
            this.label3.Name = "label3";
            this.label3.Text = "Modbus Type :";
            this.label3.TabIndex = 0;
            // 
            // MPrmType_CB
            // 
            this.MPrmType_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MPrmType_CB.FormattingEnabled = true;
            this.MPrmType_CB.Items.AddRange(new object[] {
            "TCP Client (Master)",
            "TCP Server (Slave)"});
            this.MPrmType_CB.Location = new System.Drawing.Point(150, 24);
            this.MPrmType_CB.Name = "MPrmType_CB";
            this.MPrmType_CB.Size = new System.Drawing.Size(135, 20);
            this.MPrmType_CB.TabIndex = 1;
            this.MPrmType_CB.SelectedIndexChanged += new System.EventHandler(this.MPrmType_CB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 55);
            this.label4.Name = "label4";
            this.label4.Text = "Byte Order :";
            this.label4.TabIndex = 2;
            // 
            // MPrmBtOrder_CB
            // 
            this.MPrmBtOrder_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MPrmBtOrder_CB.FormattingEnabled = true;
            this.MPrmBtOrder_CB.Items.AddRange(new object[] {
            "Big Endian",
            "Little Endian"});
            this.MPrmBtOrder_CB.Location = new System.Drawing.Point(150, 52);
            this.MPrmBtOrder_CB.Name = "MPrmBtOrder_CB";
            this.MPrmBtOrder_CB.Size = new System.Drawing.Size(135, 20);
            this.MPrmBtOrder_CB.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 83);
            this.label5.Name = "label5";
            this.label5.Text = "Stop Mode :";
            this.label5.TabIndex = 4;
            // 
            // MPrmStopmode_CB
            // 
            this.MPrmStopmode_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MPrmStopmode_CB.FormattingEnabled = true;
            this.MPrmStopmode_CB.Items.AddRange(new object[] {
            "Keep Last Value",
            "Set Safe Value"});
            this.MPrmStopmode_CB.Location = new System.Drawing.Point(150, 80);
            this.MPrmStopmode_CB.Name = "MPrmStopmode_CB";
            this.MPrmStopmode_CB.Size = new System.Drawing.Size(135, 20);
            this.MPrmStopmode_CB.TabIndex = 5;
            this.MPrmStopmode_CB.SelectedIndexChanged += new System.EventHandler(this.MPrmStopmode_CB_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 111);
            this.label6.Name = "label6";
            this.label6.Text = "Output Mode :";
            this.label6.TabIndex = 6;
            // 
            // MPrmOutputmode_CB
            // 
            this.MPrmOutputmode_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MPrmOutputmode_CB.FormattingEnabled = true;
            this.MPrmOutputmode_CB.Items.AddRange(new object[] {
            "Cyclic",
            "Change of State"});
            this.MPrmOutputmode_CB.Location = new System.Drawing.Point(150, 108);
            this.MPrmOutputmode_CB.Name = "MPrmOutputmode_CB";
            this.MPrmOutputmode_CB.Size = new System.Drawing.Size(135, 20);
            this.MPrmOutputmode_CB.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 139);
            this.label7.Name = "label7";
            this.label7.Text = "Slave ID :";
            this.label7.TabIndex = 8;
            // 
            // MPrmSlaveID_TB
            // 
            this.MPrmSlaveID_TB.Location = new System.Drawing.Point(150, 136);
            this.MPrmSlaveID_TB.MaxLength = 3;
            this.MPrmSlaveID_TB.Name = "MPrmSlaveID_TB";
            this.MPrmSlaveID_TB.Size = new System.Drawing.Size(60, 22);
            this.MPrmSlaveID_TB.Text = "1";
            this.MPrmSlaveID_TB.TabIndex = 9;
            this.MPrmSlaveID_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmSlaveID_TB_KeyPress);
            this.MPrmSlaveID_TB.TextChanged += new System.EventHandler(this.MPrmSlaveID_TB_TextChanged);
            this.MPrmSlaveID_TB.Enter += new System.EventHandler(this.MPrmSlaveID_TB_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 167);
            this.label8.Name = "label8";
            this.label8.Text = "Polling Interval (ms) :";
            this.label8.TabIndex = 10;
            // 
            // MPrmPolling_TB
            // 
            this.MPrmPolling_TB.Location = new System.Drawing.Point(150, 164);
            this.MPrmPolling_TB.MaxLength = 5;
            this.MPrmPolling_TB.Name = "MPrmPolling_TB";
            this.MPrmPolling_TB.Size = new System.Drawing.Size(60, 22);
            this.MPrmPolling_TB.Text = "100";
            this.MPrmPolling_TB.TabIndex = 11;
            this.MPrmPolling_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmPolling_TB_KeyPress);
            this.MPrmPolling_TB.Enter += new System.EventHandler(this.MPrmPolling_TB_Enter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 195);
            this.label9.Name = "label9";
            this.label9.Text = "Query Timeout (ms) :";
            this.label9.TabIndex = 12;
            // 
            // MPrmTimeout_TB
            // 
            this.MPrmTimeout_TB.Location = new System.Drawing.Point(150, 192);
            this.MPrmTimeout_TB.MaxLength = 5;
            this.MPrmTimeout_TB.Name = "MPrmTimeout_TB";
            this.MPrmTimeout_TB.Size = new System.Drawing.Size(60, 22);
            this.MPrmTimeout_TB.Text = "1000";
            this.MPrmTimeout_TB.TabIndex = 13;
            this.MPrmTimeout_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmTimeout_TB_KeyPress);
            this.MPrmTimeout_TB.Enter += new System.EventHandler(this.MPrmTimeout_TB_Enter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 223);
            this.label10.Name = "label10";
            this.label10.Text = "Connection Number :";
            this.label10.TabIndex = 14;
            // 
            // MPrmConnnum_TB
            // 
            this.MPrmConnnum_TB.Location = new System.Drawing.Point(150, 220);
            this.MPrmConnnum_TB.MaxLength = 1;
            this.MPrmConnnum_TB.Name = "MPrmConnnum_TB";
            this.MPrmConnnum_TB.Size = new System.Drawing.Size(60, 22);
            this.MPrmConnnum_TB.Text = "";
            this.MPrmConnnum_TB.TabIndex = 15;
            this.MPrmConnnum_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmConnnum_TB_KeyPress);
            this.MPrmConnnum_TB.TextChanged += new System.EventHandler(this.MPrmConnnum_TB_TextChanged);
            this.MPrmConnnum_TB.Enter += new System.EventHandler(this.MPrmConnnum_TB_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.MPrmServerIdx_CB);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.MPrmIP1_TB);
            this.groupBox3.Controls.Add(this.MPrmIP2_TB);
            this.groupBox3.Controls.Add(this.MPrmIP3_TB);
            this.groupBox3.Controls.Add(this.MPrmIP4_TB);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.MPrmPORT_TB);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.MPrmReconn_TB);
            this.groupBox3.Controls.Add(this.MPrmIPset_BTN);
            this.groupBox3.Location = new System.Drawing.Point(6, 262);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 150);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Modbus/TCP Server";
            this.groupBox3.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 25);
            this.label11.Name = "label11";
            this.label11.Text = "Server Index :";
            this.label11.TabIndex = 0;
            // 
            // MPrmServerIdx_CB
            // 
            this.MPrmServerIdx_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MPrmServerIdx_CB.FormattingEnabled = true;
            this.MPrmServerIdx_CB.Location = new System.Drawing.Point(150, 22);
            this.MPrmServerIdx_CB.Name = "MPrmServerIdx_CB";
            this.MPrmServerIdx_CB.Size = new System.Drawing.Size(60, 20);
            this.MPrmServerIdx_CB.TabIndex = 1;
            this.MPrmServerIdx_CB.SelectedIndexChanged += new System.EventHandler(this.MPrmServerIdx_CB_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 55);
            this.label12.Name = "label12";
            this.label12.Text = "IP Address :";
            this.label12.TabIndex = 2;
            // 
            // MPrmIP1_TB
            // 
            this.MPrmIP1_TB.Location = new System.Drawing.Point(110, 52);
            this.MPrmIP1_TB.MaxLength = 3;
            this.MPrmIP1_TB.Name = "MPrmIP1_TB";
            this.MPrmIP1_TB.Size = new System.Drawing.Size(40, 22);
            this.MPrmIP1_TB.Text = "0";
            this.MPrmIP1_TB.TabIndex = 3;
            this.MPrmIP1_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmIP1_TB_KeyPress);
            this.MPrmIP1_TB.TextChanged += new System.EventHandler(this.MPrmIP1_TB_TextChanged);
            this.MPrmIP1_TB.Enter += new System.EventHandler(this.MPrmIP1_TB_Enter);
            // 
            // MPrmIP2_TB
            // 
            this.MPrmIP2_TB.Location = new System.Drawing.Point(155, 52);
            this.MPrmIP2_TB.MaxLength = 3;
            this.MPrmIP2_TB.Name = "MPrmIP2_TB";
            this.MPrmIP2_TB.Size = new System.Drawing.Size(40, 22);
            this.MPrmIP2_TB.Text = "0";
            this.MPrmIP2_TB.TabIndex = 4;
            this.MPrmIP2_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmIP2_TB_KeyPress);
            this.MPrmIP2_TB.TextChanged += new System.EventHandler(this.MPrmIP2_TB_TextChanged);
            this.MPrmIP2_TB.Enter += new System.EventHandler(this.MPrmIP2_TB_Enter);
            // 
            // MPrmIP3_TB
            // 
            this.MPrmIP3_TB.Location = new System.Drawing.Point(200, 52);
            this.MPrmIP3_TB.MaxLength = 3;
            this.MPrmIP3_TB.Name = "MPrmIP3_TB";
            this.MPrmIP3_TB.Size = new System.Drawing.Size(40, 22);
            this.MPrmIP3_TB.Text = "0";
            this.MPrmIP3_TB.TabIndex = 5;
            this.MPrmIP3_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmIP3_TB_KeyPress);
            this.MPrmIP3_TB.TextChanged += new System.EventHandler(this.MPrmIP3_TB_TextChanged);
            this.MPrmIP3_TB.Enter += new System.EventHandler(this.MPrmIP3_TB_Enter);
            // 
            // MPrmIP4_TB
            // 
            this.MPrmIP4_TB.Location = new System.Drawing.Point(245, 52);
            this.MPrmIP4_TB.MaxLength = 3;
            this.MPrmIP4_TB.Name = "MPrmIP4_TB";
            this.MPrmIP4_TB.Size = new System.Drawing.Size(40, 22);
            this.MPrmIP4_TB.Text = "0";
            this.MPrmIP4_TB.TabIndex = 6;
            this.MPrmIP4_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmIP4_TB_KeyPress);
            this.MPrmIP4_TB.TextChanged += new System.EventHandler(this.MPrmIP4_TB_TextChanged);
            this.MPrmIP4_TB.Enter += new System.EventHandler(this.MPrmIP4_TB_Enter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 85);
            this.label13.Name = "label13";
            this.label13.Text = "Port :";
            this.label13.TabIndex = 7;
            // 
            // MPrmPORT_TB
            // 
            this.MPrmPORT_TB.Location = new System.Drawing.Point(150, 82);
            this.MPrmPORT_TB.MaxLength = 5;
            this.MPrmPORT_TB.Name = "MPrmPORT_TB";
            this.MPrmPORT_TB.Size = new System.Drawing.Size(60, 22);
            this.MPrmPORT_TB.Text = "502";
            this.MPrmPORT_TB.TabIndex = 8;
            this.MPrmPORT_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmPORT_TB_KeyPress);
            this.MPrmPORT_TB.TextChanged += new System.EventHandler(this.MPrmPORT_TB_TextChanged);
            this.MPrmPORT_TB.Enter += new System.EventHandler(this.MPrmPORT_TB_Enter);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 115);
            this.label14.Name = "label14";
            this.label14.Text = "Reconnect Time (ms) :";
            this.label14.TabIndex = 9;
            // 
            // MPrmReconn_TB
            // 
            this.MPrmReconn_TB.Location = new System.Drawing.Point(150, 112);
            this.MPrmReconn_TB.MaxLength = 5;
            this.MPrmReconn_TB.Name = "MPrmReconn_TB";
            this.MPrmReconn_TB.Size = new System.Drawing.Size(60, 22);
            this.MPrmReconn_TB.Text = "1000";
            this.MPrmReconn_TB.TabIndex = 10;
            this.MPrmReconn_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MPrmReconn_TB_KeyPress);
            this.MPrmReconn_TB.Enter += new System.EventHandler(this.MPrmReconn_TB_Enter);
            // 
            // MPrmIPset_BTN
            // 
            this.MPrmIPset_BTN.Location = new System.Drawing.Point(220, 108);
            this.MPrmIPset_BTN.Name = "MPrmIPset_BTN";
            this.MPrmIPset_BTN.Size = new System.Drawing.Size(70, 28);
            this.MPrmIPset_BTN.Text = "Set";
            this.MPrmIPset_BTN.UseVisualStyleBackColor = true;
            this.MPrmIPset_BTN.TabIndex = 11;
            this.MPrmIPset_BTN.Click += new System.EventHandler(this.MPrmIPset_BTN_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.ReqcmdFC_CB);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.ReqcmdID_TB);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.ReqcmdAddr_TB);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.ReqcmdCount_TB);
            this.groupBox4.Controls.Add(this.ReqcmdCount_LB);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.ReqServerIdx_CB);
            this.groupBox4.Controls.Add(this.ReqcmdWOrder_CkB);
            this.groupBox4.Controls.Add(this.ReqcmdAdd_BTN);
            this.groupBox4.Controls.Add(this.ReqcmdModify_BTN);
            this.groupBox4.Controls.Add(this.ReqcmdDel_BTN);
            this.groupBox4.Location = new System.Drawing.Point(312, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 250);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Request Command";
            this.groupBox4.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 22);
            this.label35.Name = "label35";
            this.label35.Text = "Function Code :";
            this.label35.TabIndex = 0;
            // 
            // ReqcmdFC_CB
            // 
            this.ReqcmdFC_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReqcmdFC_CB.FormattingEnabled = true;
            this.ReqcmdFC_CB.Location = new System.Drawing.Point(132, 19);
            this.ReqcmdFC_CB.Name = "ReqcmdFC_CB";
            this.ReqcmdFC_CB.Size = new System.Drawing.Size(180, 20);
            this.ReqcmdFC_CB.TabIndex = 1;
            this.ReqcmdFC_CB.SelectedIndexChanged += new System.EventHandler(this.ReqcmdFC_CB_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 52);
            this.label33.Name = "label33";
            this.label33.Text = "Slave ID :";
            this.label33.TabIndex = 2;
            // 
            // ReqcmdID_TB
            // 
            this.ReqcmdID_TB.Location = new System.Drawing.Point(132, 49);
            this.ReqcmdID_TB.MaxLength = 3;
            this.ReqcmdID_TB.Name = "ReqcmdID_TB";
            this.ReqcmdID_TB.Size = new System.Drawing.Size(60, 22);
            this.ReqcmdID_TB.Text = "1";
            this.ReqcmdID_TB.TabIndex = 3;
            this.ReqcmdID_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReqcmdID_TB_KeyPress);
            this.ReqcmdID_TB.TextChanged += new System.EventHandler(this.ReqcmdID_TB_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(197, 52);
            this.label29.Name = "label29";
            this.label29.Text = "(1~255)";
            this.label29.TabIndex = 4;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 85);
            this.label36.Name = "label36";
            this.label36.Text = "Start Addr. (dec) :";
            this.label36.TabIndex = 5;
            // 
            // ReqcmdAddr_TB
            // 
            this.ReqcmdAddr_TB.Location = new System.Drawing.Point(132, 82);
            this.ReqcmdAddr_TB.MaxLength = 5;
            this.ReqcmdAddr_TB.Name = "ReqcmdAddr_TB";
            this.ReqcmdAddr_TB.Size = new System.Drawing.Size(60, 22);
            this.ReqcmdAddr_TB.Text = "0";
            this.ReqcmdAddr_TB.TabIndex = 6;
            this.ReqcmdAddr_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReqcmdAddr_TB_KeyPress);
            this.ReqcmdAddr_TB.TextChanged += new System.EventHandler(this.ReqcmdAddr_TB_TextChanged);
            this.ReqcmdAddr_TB.Enter += new System.EventHandler(this.ReqcmdAddr_TB_Enter);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(197, 85);
            this.label30.Name = "label30";
            this.label30.Text = "(0~65535)";
            this.label30.TabIndex = 7;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 118);
            this.label37.Name = "label37";
            this.label37.Text = "Count (dec) :";
            this.label37.TabIndex = 8;
            // 
            // ReqcmdCount_TB
            // 
            this.ReqcmdCount_TB.Location = new System.Drawing.Point(132, 115);
            this.ReqcmdCount_TB.MaxLength = 4;
            this.ReqcmdCount_TB.Name = "ReqcmdCount_TB";
            this.ReqcmdCount_TB.Size = new System.Drawing.Size(60, 22);
            this.ReqcmdCount_TB.Text = "1";
            this.ReqcmdCount_TB.TabIndex = 9;
            this.ReqcmdCount_TB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReqcmdCount_TB_KeyPress);
            this.ReqcmdCount_TB.TextChanged += new System.EventHandler(this.ReqcmdCount_TB_TextChanged);
            // 
            // ReqcmdCount_LB
            // 
            this.ReqcmdCount_LB.AutoSize = true;
            this.ReqcmdCount_LB.Location = new System.Drawing.Point(197, 118);
            this.ReqcmdCount_LB.Name = "ReqcmdCount_LB";
            this.ReqcmdCount_LB.Text = "(1~1024 Bits)";
            this.ReqcmdCount_LB.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 151);
            this.label17.Name = "label17";
            this.label17.Text = "Server Index :";
            this.label17.TabIndex = 11;
            // 
            // ReqServerIdx_CB
            // 
            this.ReqServerIdx_CB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReqServerIdx_CB.FormattingEnabled = true;
            this.ReqServerIdx_CB.Location = new System.Drawing.Point(132, 148);
            this.ReqServerIdx_CB.Name = "ReqServerIdx_CB";
            this.ReqServerIdx_CB.Size = new System.Drawing.Size(60, 20);
            this.ReqServerIdx_CB.TabIndex = 12;
            // 
            // ReqcmdWOrder_CkB
            // 
            this.ReqcmdWOrder_CkB.AutoSize = true;
            this.ReqcmdWOrder_CkB.Enabled = false;
            this.ReqcmdWOrder_CkB.Location = new System.Drawing.Point(8, 180);
            this.ReqcmdWOrder_CkB.Name = "ReqcmdWOrder_CkB";
            this.ReqcmdWOrder_CkB.Text = "Change Word Order";
            this.ReqcmdWOrder_CkB.UseVisualStyleBackColor = true;
            this.ReqcmdWOrder_CkB.TabIndex = 13;
            // 
            // ReqcmdAdd_BTN
            // 
            this.ReqcmdAdd_BTN.Location = new System.Drawing.Point(8, 210);
            this.ReqcmdAdd_BTN.Name = "ReqcmdAdd_BTN";
            this.ReqcmdAdd_BTN.Size = new System.Drawing.Size(100, 28);
            this.ReqcmdAdd_BTN.Text = "Add";
            this.ReqcmdAdd_BTN.UseVisualStyleBackColor = true;
            this.ReqcmdAdd_BTN.TabIndex = 14;
            this.ReqcmdAdd_BTN.Click += new System.EventHandler(this.ReqcmdAdd_BTN_Click);
            // 
            // ReqcmdModify_BTN
            // 
            this.ReqcmdModify_BTN.Location = new System.Drawing.Point(114, 210);
            this.ReqcmdModify_BTN.Name = "ReqcmdModify_BTN";
            this.ReqcmdModify_BTN.Size = new System.Drawing.Size(100, 28);
            this.ReqcmdModify_BTN.Text = "Modify";
            this.ReqcmdModify_BTN.UseVisualStyleBackColor = true;
            this.ReqcmdModify_BTN.TabIndex = 15;
            this.ReqcmdModify_BTN.Click += new System.EventHandler(this.ReqcmdModify_BTN_Click);
            // 
            // ReqcmdDel_BTN
            // 
            this.ReqcmdDel_BTN.Location = new System.Drawing.Point(220, 210);
            this.ReqcmdDel_BTN.Name = "ReqcmdDel_BTN";
            this.ReqcmdDel_BTN.Size = new System.Drawing.Size(100, 28);
            this.ReqcmdDel_BTN.Text = "Delete";
            this.ReqcmdDel_BTN.UseVisualStyleBackColor = true;
            this.ReqcmdDel_BTN.TabIndex = 16;
            this.ReqcmdDel_BTN.Click += new System.EventHandler(this.ReqcmdDel_BTN_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.ReqcmdTotalIN_TB);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.ReqcmdTotalOUT_TB);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.Suggest_Module_LB);
            this.groupBox5.Location = new System.Drawing.Point(648, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(214, 250);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "PROFINET I/O";
            this.groupBox5.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 28);
            this.label15.Name = "label15";
            this.label15.Text = "Total Input (Byte) :";
            this.label15.TabIndex = 0;
            // 
            // ReqcmdTotalIN_TB
            // 
            this.ReqcmdTotalIN_TB.Location = new System.Drawing.Point(140, 25);
            this.ReqcmdTotalIN_TB.Name = "ReqcmdTotalIN_TB";
            this.ReqcmdTotalIN_TB.ReadOnly = true;
            this.ReqcmdTotalIN_TB.Size = new System.Drawing.Size(60, 22);
            this.ReqcmdTotalIN_TB.Text = "0";
            this.ReqcmdTotalIN_TB.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 58);
            this.label16.Name = "label16";
            this.label16.Text = "Total Output (Byte) :";
            this.label16.TabIndex = 2;
            // 
            // ReqcmdTotalOUT_TB
            // 
            this.ReqcmdTotalOUT_TB.Location = new System.Drawing.Point(140, 55);
            this.ReqcmdTotalOUT_TB.Name = "ReqcmdTotalOUT_TB";
            this.ReqcmdTotalOUT_TB.ReadOnly = true;
            this.ReqcmdTotalOUT_TB.Size = new System.Drawing.Size(60, 22);
            this.ReqcmdTotalOUT_TB.Text = "0";
            this.ReqcmdTotalOUT_TB.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 95);
            this.label18.Name = "label18";
            this.label18.Text = "Suggested Module :";
            this.label18.TabIndex = 4;
            // 
            // Suggest_Module_LB
            // 
            this.Suggest_Module_LB.Location = new System.Drawing.Point(10, 115);
            this.Suggest_Module_LB.Name = "Suggest_Module_LB";
            this.Suggest_Module_LB.Size = new System.Drawing.Size(195, 40);
            this.Suggest_Module_LB.Text = "RSW:0 Input:32Byte Output:32Byte";
            this.Suggest_Module_LB.TabIndex = 5;
            // 
            // ReqCmd_DGV
            // 
            this.ReqCmd_DGV.AllowUserToAddRows = false;
            this.ReqCmd_DGV.AllowUserToDeleteRows = false;
            this.ReqCmd_DGV.AllowUserToResizeRows = false;
            this.ReqCmd_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ReqCmd_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReqCmd_Col0,
            this.ReqCmd_Col1,
            this.ReqCmd_Col2,
            this.ReqCmd_Col3,
            this.ReqCmd_Col4,
            this.ReqCmd_Col5,
            this.ReqCmd_Col6,
            this.ReqCmd_Col7});
            this.ReqCmd_DGV.Location = new System.Drawing.Point(312, 262);
            this.ReqCmd_DGV.MultiSelect = false;
            this.ReqCmd_DGV.Name = "ReqCmd_DGV";
            this.ReqCmd_DGV.ReadOnly = true;
            this.ReqCmd_DGV.RowHeadersWidth = 40;
            this.ReqCmd_DGV.RowTemplate.Height = 24;
            this.ReqCmd_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ReqCmd_DGV.Size = new System.Drawing.Size(550, 254);
            this.ReqCmd_DGV.TabIndex = 4;
            this.ReqCmd_DGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReqCmd_DGV_CellDoubleClick);
            this.ReqCmd_DGV.CurrentCellChanged += new System.EventHandler(this.ReqCmd_DGV_CurrentCellChanged);
            // 
            // ReqCmd_Col0
            // 
            this.ReqCmd_Col0.HeaderText = "Server";
            this.ReqCmd_Col0.Name = "ReqCmd_Col0";
            this.ReqCmd_Col0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col0.Width = 50;
            // 
            // ReqCmd_Col1
            // 
            this.ReqCmd_Col1.HeaderText = "Slave ID";
            this.ReqCmd_Col1.Name = "ReqCmd_Col1";
            this.ReqCmd_Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col1.Width = 55;
            // 
            // ReqCmd_Col2
            // 
            this.ReqCmd_Col2.HeaderText = "Function Code";
            this.ReqCmd_Col2.Name = "ReqCmd_Col2";
            this.ReqCmd_Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col2.Width = 95;
            // 
            // ReqCmd_Col3
            // 
            this.ReqCmd_Col3.HeaderText = "Start Addr.";
            this.ReqCmd_Col3.Name = "ReqCmd_Col3";
            this.ReqCmd_Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col3.Width = 75;
            // 
            // ReqCmd_Col4
            // 
            this.ReqCmd_Col4.HeaderText = "Count";
            this.ReqCmd_Col4.Name = "ReqCmd_Col4";
            this.ReqCmd_Col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col4.Width = 50;
            // 
            // ReqCmd_Col5
            // 
            this.ReqCmd_Col5.HeaderText = "Swap";
            this.ReqCmd_Col5.Name = "ReqCmd_Col5";
            this.ReqCmd_Col5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col5.Width = 45;
            // 
            // ReqCmd_Col6
            // 
            this.ReqCmd_Col6.HeaderText = "PFN Input";
            this.ReqCmd_Col6.Name = "ReqCmd_Col6";
            this.ReqCmd_Col6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col6.Width = 65;
            // 
            // ReqCmd_Col7
            // 
            this.ReqCmd_Col7.HeaderText = "PFN Output";
            this.ReqCmd_Col7.Name = "ReqCmd_Col7";
            this.ReqCmd_Col7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReqCmd_Col7.Width = 65;
            // 
            // CmdList_DGV
            // 
            this.CmdList_DGV.AllowUserToAddRows = false;
            this.CmdList_DGV.AllowUserToDeleteRows = false;
            this.CmdList_DGV.AllowUserToResizeRows = false;
            this.CmdList_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CmdList_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CmdList_Col0,
            this.CmdList_Col1,
            this.CmdList_Col2,
            this.CmdList_Col3,
            this.CmdList_Col4});
            this.CmdList_DGV.Location = new System.Drawing.Point(6, 6);
            this.CmdList_DGV.MultiSelect = false;
            this.CmdList_DGV.Name = "CmdList_DGV";
            this.CmdList_DGV.ReadOnly = true;
            this.CmdList_DGV.RowHeadersWidth = 50;
            this.CmdList_DGV.RowTemplate.Height = 24;
            this.CmdList_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CmdList_DGV.Size = new System.Drawing.Size(420, 510);
            this.CmdList_DGV.TabIndex = 0;
            this.CmdList_DGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CmdList_DGV_CellClick);
            // 
            // CmdList_Col0
            // 
            this.CmdList_Col0.HeaderText = "Server";
            this.CmdList_Col0.Name = "CmdList_Col0";
            this.CmdList_Col0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdList_Col0.Width = 60;
            // 
            // CmdList_Col1
            // 
            this.CmdList_Col1.HeaderText = "Slave ID";
            this.CmdList_Col1.Name = "CmdList_Col1";
            this.CmdList_Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdList_Col1.Width = 65;
            // 
            // CmdList_Col2
            // 
            this.CmdList_Col2.HeaderText = "Function Code";
            this.CmdList_Col2.Name = "CmdList_Col2";
            this.CmdList_Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdList_Col2.Width = 100;
            // 
            // CmdList_Col3
            // 
            this.CmdList_Col3.HeaderText = "Start Addr.";
            this.CmdList_Col3.Name = "CmdList_Col3";
            this.CmdList_Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdList_Col3.Width = 80;
            // 
            // CmdList_Col4
            // 
            this.CmdList_Col4.HeaderText = "Count";
            this.CmdList_Col4.Name = "CmdList_Col4";
            this.CmdList_Col4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdList_Col4.Width = 60;
            // 
            // CmdTest_DGV
            // 
            this.CmdTest_DGV.AllowUserToAddRows = false;
            this.CmdTest_DGV.AllowUserToDeleteRows = false;
            this.CmdTest_DGV.AllowUserToResizeRows = false;
            this.CmdTest_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CmdTest_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CmdTest_0,
            this.CmdTest_1,
            this.CmdTest_2,
            this.CmdTest_3,
            this.CmdTest_4,
            this.CmdTest_5,
            this.CmdTest_6,
            this.CmdTest_7,
            this.CmdTest_Val});
            this.CmdTest_DGV.Location = new System.Drawing.Point(432, 6);
            this.CmdTest_DGV.MultiSelect = false;
            this.CmdTest_DGV.Name = "CmdTest_DGV";
            this.CmdTest_DGV.RowHeadersWidth = 70;
            this.CmdTest_DGV.RowTemplate.Height = 24;
            this.CmdTest_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.CmdTest_DGV.Size = new System.Drawing.Size(430, 470);
            this.CmdTest_DGV.TabIndex = 1;
            this.CmdTest_DGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CmdTest_DGV_CellDoubleClick);
            this.CmdTest_DGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.CmdTest_DGV_CellEndEdit);
            this.CmdTest_DGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.CmdTest_DGV_EditingControlShowing);
            // 
            // CmdTest_0
            // 
            this.CmdTest_0.HeaderText = "Bit7";
            this.CmdTest_0.Name = "CmdTest_0";
            this.CmdTest_0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_0.Width = 32;
            this.CmdTest_0.ReadOnly = true;
            // 
            // CmdTest_1
            // 
            this.CmdTest_1.HeaderText = "Bit6";
            this.CmdTest_1.Name = "CmdTest_1";
            this.CmdTest_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_1.Width = 32;
            this.CmdTest_1.ReadOnly = true;
            // 
            // CmdTest_2
            // 
            this.CmdTest_2.HeaderText = "Bit5";
            this.CmdTest_2.Name = "CmdTest_2";
            this.CmdTest_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_2.Width = 32;
            this.CmdTest_2.ReadOnly = true;
            // 
            // CmdTest_3
            // 
            this.CmdTest_3.HeaderText = "Bit4";
            this.CmdTest_3.Name = "CmdTest_3";
            this.CmdTest_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_3.Width = 32;
            this.CmdTest_3.ReadOnly = true;
            // 
            // CmdTest_4
            // 
            this.CmdTest_4.HeaderText = "Bit3";
            this.CmdTest_4.Name = "CmdTest_4";
            this.CmdTest_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_4.Width = 32;
            this.CmdTest_4.ReadOnly = true;
            // 
            // CmdTest_5
            // 
            this.CmdTest_5.HeaderText = "Bit2";
            this.CmdTest_5.Name = "CmdTest_5";
            this.CmdTest_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_5.Width = 32;
            this.CmdTest_5.ReadOnly = true;
            // 
            // CmdTest_6
            // 
            this.CmdTest_6.HeaderText = "Bit1";
            this.CmdTest_6.Name = "CmdTest_6";
            this.CmdTest_6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_6.Width = 32;
            this.CmdTest_6.ReadOnly = true;
            // 
            // CmdTest_7
            // 
            this.CmdTest_7.HeaderText = "Bit0";
            this.CmdTest_7.Name = "CmdTest_7";
            this.CmdTest_7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_7.Width = 32;
            this.CmdTest_7.ReadOnly = true;
            // 
            // CmdTest_Val
            // 
            this.CmdTest_Val.HeaderText = "Value (Hex)";
            this.CmdTest_Val.Name = "CmdTest_Val";
            this.CmdTest_Val.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdTest_Val.Width = 80;
            // 
            // Mtest_AH_BTN
            // 
            this.Mtest_AH_BTN.Enabled = false;
            this.Mtest_AH_BTN.Location = new System.Drawing.Point(432, 484);
            this.Mtest_AH_BTN.Name = "Mtest_AH_BTN";
            this.Mtest_AH_BTN.Size = new System.Drawing.Size(100, 28);
            this.Mtest_AH_BTN.Text = "All High";
            this.Mtest_AH_BTN.UseVisualStyleBackColor = true;
            this.Mtest_AH_BTN.TabIndex = 2;
            this.Mtest_AH_BTN.Click += new System.EventHandler(this.Mtest_AH_BTN_Click);
            // 
            // Mtest_AL_BTN
            // 
            this.Mtest_AL_BTN.Enabled = false;
            this.Mtest_AL_BTN.Location = new System.Drawing.Point(540, 484);
            this.Mtest_AL_BTN.Name = "Mtest_AL_BTN";
            this.Mtest_AL_BTN.Size = new System.Drawing.Size(100, 28);
            this.Mtest_AL_BTN.Text = "All Low";
            this.Mtest_AL_BTN.UseVisualStyleBackColor = true;
            this.Mtest_AL_BTN.TabIndex = 3;
            this.Mtest_AL_BTN.Click += new System.EventHandler(this.Mtest_AL_BTN_Click);
            // 
            // Mtest_Send_BTN
            // 
            this.Mtest_Send_BTN.Enabled = false;
            this.Mtest_Send_BTN.Location = new System.Drawing.Point(648, 484);
            this.Mtest_Send_BTN.Name = "Mtest_Send_BTN";
            this.Mtest_Send_BTN.Size = new System.Drawing.Size(100, 28);
            this.Mtest_Send_BTN.Text = "Send";
            this.Mtest_Send_BTN.UseVisualStyleBackColor = true;
            this.Mtest_Send_BTN.TabIndex = 4;
            this.Mtest_Send_BTN.Click += new System.EventHandler(this.Mtest_Send_BTN_Click);
            // 
            // updateDiag_BTN
            // 
            this.updateDiag_BTN.Location = new System.Drawing.Point(6, 6);
            this.updateDiag_BTN.Name = "updateDiag_BTN";
            this.updateDiag_BTN.Size = new System.Drawing.Size(100, 28);
            this.updateDiag_BTN.Text = "Update";
            this.updateDiag_BTN.UseVisualStyleBackColor = true;
            this.updateDiag_BTN.TabIndex = 0;
            this.updateDiag_BTN.Click += new System.EventHandler(this.updateDiag_BTN_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(130, 13);
            this.label19.Name = "label19";
            this.label19.Text = "Count :";
            this.label19.TabIndex = 1;
            // 
            // Diagcnt_TB
            // 
            this.Diagcnt_TB.Location = new System.Drawing.Point(180, 10);
            this.Diagcnt_TB.Name = "Diagcnt_TB";
            this.Diagcnt_TB.ReadOnly = true;
            this.Diagcnt_TB.Size = new System.Drawing.Size(60, 22);
            this.Diagcnt_TB.Text = "0";
            this.Diagcnt_TB.TabIndex = 2;
            // 
            // Diag_listView
            // 
            this.Diag_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.Diag_listView.FullRowSelect = true;
            this.Diag_listView.GridLines = true;
            this.Diag_listView.Location = new System.Drawing.Point(6, 40);
            this.Diag_listView.Name = "Diag_listView";
            this.Diag_listView.Size = new System.Drawing.Size(856, 476);
            this.Diag_listView.UseCompatibleStateImageBehavior = false;
            this.Diag_listView.View = System.Windows.Forms.View.Details;
            this.Diag_listView.TabIndex = 3;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Code";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Module";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Error";
            this.columnHeader3.Width = 400;
            // 
            // updateLog_BTN
            // 
            this.updateLog_BTN.Location = new System.Drawing.Point(6, 6);
            this.updateLog_BTN.Name = "updateLog_BTN";
            this.updateLog_BTN.Size = new System.Drawing.Size(100, 28);
            this.updateLog_BTN.Text = "Update";
            this.updateLog_BTN.UseVisualStyleBackColor = true;
            this.updateLog_BTN.TabIndex = 0;
            this.updateLog_BTN.Click += new System.EventHandler(this.updateLog_BTN_Click);
            // 
            // saveLog_BTN
            // 
            this.saveLog_BTN.Location = new System.Drawing.Point(112, 6);
            this.saveLog_BTN.Name = "saveLog_BTN";
            this.saveLog_BTN.Size = new System.Drawing.Size(100, 28);
            this.saveLog_BTN.Text = "Save";
            this.saveLog_BTN.UseVisualStyleBackColor = true;
            this.saveLog_BTN.TabIndex = 1;
            this.saveLog_BTN.Click += new System.EventHandler(this.saveLog_BTN_Click);
            // 
            // Log_dataGridView
            // 
            this.Log_dataGridView.AllowUserToAddRows = false;
            this.Log_dataGridView.AllowUserToDeleteRows = false;
            this.Log_dataGridView.AllowUserToResizeRows = false;
            this.Log_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Log_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Log_Col0,
            this.Log_Col1,
            this.Log_Col2,
            this.Log_Col3});
            this.Log_dataGridView.Location = new System.Drawing.Point(6, 40);
            this.Log_dataGridView.MultiSelect = false;
            this.Log_dataGridView.Name = "Log_dataGridView";
            this.Log_dataGridView.ReadOnly = true;
            this.Log_dataGridView.RowHeadersWidth = 50;
            this.Log_dataGridView.RowTemplate.Height = 24;
            this.Log_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Log_dataGridView.Size = new System.Drawing.Size(856, 476);
            this.Log_dataGridView.TabIndex = 2;
            // 
            // Log_Col0
            // 
            this.Log_Col0.HeaderText = "Timestamp(ms)";
            this.Log_Col0.Name = "Log_Col0";
            this.Log_Col0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Log_Col0.Width = 110;
            // 
            // Log_Col1
            // 
            this.Log_Col1.HeaderText = "Type";
            this.Log_Col1.Name = "Log_Col1";
            this.Log_Col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Log_Col1.Width = 60;
            // 
            // Log_Col2
            // 
            this.Log_Col2.HeaderText = "Tx/Rx";
            this.Log_Col2.Name = "Log_Col2";
            this.Log_Col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Log_Col2.Width = 60;
            // 
            // Log_Col3
            // 
            this.Log_Col3.HeaderText = "Frame";
            this.Log_Col3.Name = "Log_Col3";
            this.Log_Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Log_Col3.Width = 560;
            // 
            // updateInfo_BTN
            // 
            this.updateInfo_BTN.Location = new System.Drawing.Point(6, 6);
            this.updateInfo_BTN.Name = "updateInfo_BTN";
            this.updateInfo_BTN.Size = new System.Drawing.Size(100, 28);
            this.updateInfo_BTN.Text = "Update";
            this.updateInfo_BTN.UseVisualStyleBackColor = true;
            this.updateInfo_BTN.TabIndex = 0;
            this.updateInfo_BTN.Click += new System.EventHandler(this.updateInfo_BTN_Click);
            // 
            // Info_listView
            // 
            this.Info_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.Info_listView.FullRowSelect = true;
            this.Info_listView.GridLines = true;
            this.Info_listView.Location = new System.Drawing.Point(6, 40);
            this.Info_listView.Name = "Info_listView";
            this.Info_listView.Size = new System.Drawing.Size(500, 200);
            this.Info_listView.UseCompatibleStateImageBehavior = false;
            this.Info_listView.View = System.Windows.Forms.View.Details;
            this.Info_listView.TabIndex = 1;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Item";
            this.columnHeader4.Width = 180;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Value";
            this.columnHeader5.Width = 300;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 2000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // AdvancedConfig_7663
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Sdev_BTN);
            this.Controls.Add(this.Ldev_BTN);
            this.Controls.Add(this.Sfile_BTN);
            this.Controls.Add(this.Lfile_BTN);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "AdvancedConfig_7663";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Advanced Configuration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReqCmd_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdList_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdTest_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Log_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label type_LB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label fw_ver_LB;
        private System.Windows.Forms.Button Lfile_BTN;
        private System.Windows.Forms.Button Sfile_BTN;
        private System.Windows.Forms.Button Ldev_BTN;
        private System.Windows.Forms.Button Sdev_BTN;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox MPrmType_CB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox MPrmBtOrder_CB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox MPrmStopmode_CB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox MPrmOutputmode_CB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox MPrmSlaveID_TB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox MPrmPolling_TB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox MPrmTimeout_TB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox MPrmConnnum_TB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox MPrmServerIdx_CB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox MPrmIP1_TB;
        private System.Windows.Forms.TextBox MPrmIP2_TB;
        private System.Windows.Forms.TextBox MPrmIP3_TB;
        private System.Windows.Forms.TextBox MPrmIP4_TB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox MPrmPORT_TB;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox MPrmReconn_TB;
        private System.Windows.Forms.Button MPrmIPset_BTN;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox ReqcmdFC_CB;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox ReqcmdID_TB;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox ReqcmdAddr_TB;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox ReqcmdCount_TB;
        private System.Windows.Forms.Label ReqcmdCount_LB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox ReqServerIdx_CB;
        private System.Windows.Forms.CheckBox ReqcmdWOrder_CkB;
        private System.Windows.Forms.Button ReqcmdAdd_BTN;
        private System.Windows.Forms.Button ReqcmdModify_BTN;
        private System.Windows.Forms.Button ReqcmdDel_BTN;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ReqcmdTotalIN_TB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox ReqcmdTotalOUT_TB;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label Suggest_Module_LB;
        private System.Windows.Forms.DataGridView ReqCmd_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqCmd_Col7;
        private System.Windows.Forms.DataGridView CmdList_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdList_Col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdList_Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdList_Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdList_Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdList_Col4;
        private System.Windows.Forms.DataGridView CmdTest_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_0;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CmdTest_Val;
        private System.Windows.Forms.Button Mtest_AH_BTN;
        private System.Windows.Forms.Button Mtest_AL_BTN;
        private System.Windows.Forms.Button Mtest_Send_BTN;
        private System.Windows.Forms.Button updateDiag_BTN;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox Diagcnt_TB;
        private System.Windows.Forms.ListView Diag_listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button updateLog_BTN;
        private System.Windows.Forms.Button saveLog_BTN;
        private System.Windows.Forms.DataGridView Log_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Log_Col0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Log_Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Log_Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Log_Col3;
        private System.Windows.Forms.Button updateInfo_BTN;
        private System.Windows.Forms.ListView Info_listView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer3;
    }
}
