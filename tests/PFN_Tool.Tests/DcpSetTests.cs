using System;
using System.Windows.Forms;
using DeviceStandin;
using Xunit;

namespace PFN_Tool.Tests
{
    public class DcpSetTests
    {
        /// <summary>
        /// Puts text into the main window's text box of that name; the set handlers read it from
        /// there when they are called.
        /// </summary>
        private static void Type(MainForm main, string text_box, string text)
        {
            Ui.Get<TextBox>(main, text_box).Text = text;
        }

        [Fact]
        public void IP_parameters_and_name_are_set_and_seen_in_a_later_search()
        {
            Standin standin = Standin.Start("lo", "PFN-2042@127.0.0.2/dio-1");
            try
            {
                MainForm main = MainFormTests.SearchAndChoose("127.0.0.2");
                Assert.Equal("dio-1", Ui.Get<TextBox>(main, "name_TB").Text);
                Type(main, "ip_TB", "127.0.0.9");
                Type(main, "mask_TB", "255.255.0.0");
                Type(main, "gateway_TB", "127.0.0.1");
                // An empty list means the IP set showed no message text; mask and gateway go with
                // the IP in this one handler call.
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Call(main, "setIP_BTN_Click", null, EventArgs.Empty)));
                Type(main, "name_TB", "dio-new");
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Call(main, "setName_BTN_Click", null, EventArgs.Empty)));
                Assert.Equal("127.0.0.9", main.cmodule.dcp_info.sub[0].device_ip);
                main.Close();

                // A new main window searching at the new address shows that the device itself kept
                // name, IP, mask and gateway.
                main = MainFormTests.SearchAndChoose("127.0.0.9");
                STRUC_DCP_SubInfo sub = main.cmodule.dcp_info.sub[0];
                Assert.Equal(new[] { "dio-new", "127.0.0.9", "255.255.0.0", "127.0.0.1" },
                             new[] { sub.device_name, sub.device_ip, sub.device_mask, sub.device_gateway });
                main.Close();
            }
            finally
            {
                standin.Stop();
            }
        }

        [Fact]
        public void Bad_IP_text_and_a_refused_set_are_reported()
        {
            Standin standin = Standin.Start("lo", "PFN-2042@127.0.0.2/dio-1");
            try
            {
                MainForm main = MainFormTests.SearchAndChoose("127.0.0.2");
                // With only three parts, the handler reports the text and the device's mask stays
                // 255.0.0.0.
                Type(main, "mask_TB", "255.255.0");
                var texts = Ui.Answering(DialogResult.OK, () => Ui.Call(main, "setIP_BTN_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "255.255.0 is not an IP address !!" }, texts);
                Assert.Equal(new byte[] { 255, 0, 0, 0 }, standin.Devices[0].Mask);

                // An empty name reaches the device, which refuses it with block error 3, and the
                // chosen entry keeps dio-1.
                Type(main, "name_TB", "");
                texts = Ui.Answering(DialogResult.OK, () => Ui.Call(main, "setName_BTN_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "The device refused the setting (BlockError 3) !!" }, texts);
                Assert.Equal("dio-1", main.cmodule.dcp_info.sub[0].device_name);
                main.Close();
            }
            finally
            {
                standin.Stop();
            }
        }
    }
}
