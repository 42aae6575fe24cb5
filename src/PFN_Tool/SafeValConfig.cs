/*
 * Dialog that edits the safe-value bytes of one command. It shows them as space-separated hex and
 * parses the edited text back. Only when the count and every byte are valid does it write them
 * into the module's safeval array and close with OK.
 */
using System;
using System.Windows.Forms;

namespace PFN_Tool
{
    // Safe values of one request command of a gateway (the bytes the device outputs when the PROFINET connection stops).
    public partial class SafeValConfig : Form
    {
        private ModuleParameter_7662 module;

        public SafeValConfig(ModuleParameter_7662 module, int row)
        {
            InitializeComponent();

            this.module = module;
            cmd_LB.Text = "Command " + (row + 1) + " : ID " + module.Device_ID + ", " + module.Data_length + " Byte(s)";
            // BitConverter gives "0A-FF"; replacing the dashes yields "0A FF", the form the OK
            // handler parses.
            safeval_TB.Text = BitConverter.ToString(module.safeval).Replace('-', ' ');
        }

        private void OK_BTN_Click(object sender, EventArgs e)
        {
            string[] values = safeval_TB.Text.Split(new char[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] data = new byte[module.Data_length];

            if (values.Length != module.Data_length)
            {
                MessageBox.Show("Please give " + module.Data_length + " byte(s) !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (int i = 0; i < values.Length; i++)
            {
                try
                {
                    // Base 16 parse: "ff" gives 255, while "100" overflows and "G1" is rejected,
                    // both landing in the catch.
                    data[i] = Convert.ToByte(values[i], 16);
                }
                catch (Exception)
                {
                    MessageBox.Show("Data " + values[i] + " is not between 00~FF !!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Copying in place keeps the module's own array, and nothing changes when a check
            // above failed.
            data.CopyTo(module.safeval, 0);
            DialogResult = DialogResult.OK;
        }
    }
}
