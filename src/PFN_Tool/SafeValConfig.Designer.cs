namespace PFN_Tool
{
    partial class SafeValConfig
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
            this.cmd_LB = new System.Windows.Forms.Label();
            this.safeval_TB = new System.Windows.Forms.TextBox();
            this.OK_BTN = new System.Windows.Forms.Button();
            this.Cancel_BTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmd_LB
            // 
            this.cmd_LB.AutoSize = true;
            this.cmd_LB.Location = new System.Drawing.Point(12, 12);
            this.cmd_LB.Name = "cmd_LB";
            this.cmd_LB.Size = new System.Drawing.Size(60, 12);
            this.cmd_LB.TabIndex = 0;
            this.cmd_LB.Text = "Command";
            // 
            // safeval_TB
            // 
            this.safeval_TB.Location = new System.Drawing.Point(12, 32);
            this.safeval_TB.Multiline = true;
            this.safeval_TB.Name = "safeval_TB";
            this.safeval_TB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.safeval_TB.Size = new System.Drawing.Size(360, 120);
            this.safeval_TB.TabIndex = 1;
            // 
            // OK_BTN
            // 
            this.OK_BTN.Location = new System.Drawing.Point(216, 160);
            this.OK_BTN.Name = "OK_BTN";
            this.OK_BTN.Size = new System.Drawing.Size(75, 25);
            this.OK_BTN.TabIndex = 2;
            this.OK_BTN.Text = "OK";
            this.OK_BTN.UseVisualStyleBackColor = true;
            this.OK_BTN.Click += new System.EventHandler(this.OK_BTN_Click);
            // 
            // Cancel_BTN
            // 
            this.Cancel_BTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_BTN.Location = new System.Drawing.Point(297, 160);
            this.Cancel_BTN.Name = "Cancel_BTN";
            this.Cancel_BTN.Size = new System.Drawing.Size(75, 25);
            this.Cancel_BTN.TabIndex = 3;
            this.Cancel_BTN.Text = "Cancel";
            this.Cancel_BTN.UseVisualStyleBackColor = true;
            // 
            // SafeValConfig
            // 
            this.AcceptButton = this.OK_BTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_BTN;
            this.ClientSize = new System.Drawing.Size(384, 196);
            this.Controls.Add(this.Cancel_BTN);
            this.Controls.Add(this.OK_BTN);
            this.Controls.Add(this.safeval_TB);
            this.Controls.Add(this.cmd_LB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SafeValConfig";
            this.Text = "Safe Value (Hex)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label cmd_LB;
        private System.Windows.Forms.TextBox safeval_TB;
        private System.Windows.Forms.Button OK_BTN;
        private System.Windows.Forms.Button Cancel_BTN;
    }
}
