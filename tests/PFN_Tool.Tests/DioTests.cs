using System;
using System.Windows.Forms;
using DeviceStandin;
using Xunit;

namespace PFN_Tool.Tests
{
    public class DioTests
    {
        /// <summary>
        /// Reads any control's Text by name, for labels and text boxes alike.
        /// </summary>
        private static string Text(Form form, string control)
        {
            return Ui.Get<Control>(form, control).Text;
        }

        /// <summary>
        /// Calls a form handler by name with a null sender and empty event args, as a click or
        /// timer tick would.
        /// </summary>
        private static void Click(Form form, string handler)
        {
            Ui.Call(form, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void Opening_shows_type_firmware_SFS_and_outputs()
        {
            Standin standin = Standin.Start("lo", "PFN-2042@127.0.0.2");
            try
            {
                DioDevice device = (DioDevice)standin.Devices[0];
                // The four SFS bytes are shown as two words, high byte first: 0x34,0x12 gives
                // power-on "12 34" and 0x78,0x56 gives "56 78".
                device.Sfs = new byte[] { 0x34, 0x12, 0x78, 0x56 };
                // The output image follows the same byte order: 0xCD,0xAB is shown as "AB CD".
                device.DoImage = new byte[] { 0xCD, 0xAB };
                Ui.OpenFromMain<AdvancedConfig_DIO>("127.0.0.2", form =>
                {
                    Assert.Equal("PFN-2042", Text(form, "type_LB"));
                    Assert.Equal("V1.1", Text(form, "fw_ver_LB"));
                    Assert.Equal("12 34", Text(form, "power_value_TB"));
                    Assert.Equal("56 78", Text(form, "save_value_TB"));
                    Assert.Equal("AB CD", Text(form, "test_DO_TB"));
                    // With firmware V1.1 the output test button is enabled; the last test shows
                    // V1.0 without it.
                    Assert.True(Ui.Get<Button>(form, "test_DO_BTN").Enabled);
                });
            }
            finally
            {
                standin.Stop();
            }
        }

        [Fact]
        public void Power_on_and_safe_values_are_set_and_the_device_restarts()
        {
            Standin standin = Standin.Start("lo", "PFN-2042@127.0.0.2");
            try
            {
                AdvancedConfig_DIO opened = null;
                MainForm main = Ui.OpenFromMain<AdvancedConfig_DIO>("127.0.0.2", form =>
                {
                    // opened keeps the form after OpenFromMain returns, so its restart flag can be
                    // read afterwards.
                    opened = form;
                    Click(form, "PDO0_BTN_Click");      // lamp buttons: power-on DO0, safe DO15
                    Click(form, "SDO15_BTN_Click");
                    Assert.Equal("00 01", Text(form, "power_value_TB"));
                    Assert.Equal("80 00", Text(form, "save_value_TB"));
                    // Yes answers each question box shown during the set; the texts returned
                    // include the success message.
                    var texts = Ui.Answering(DialogResult.Yes, () => Click(form, "set_BTN_Click"));
                    Assert.Contains(texts, t => t.StartsWith("Set command sucess"));
                });
                // PDO0 set bit 0 of the power-on word (00 01) and SDO15 set bit 15 of the safe
                // word (80 00); each word reaches the device low byte first.
                Assert.Equal(new byte[] { 0x01, 0x00, 0x00, 0x80 }, ((DioDevice)standin.Devices[0]).Sfs);
                Assert.True(opened.IsDeviceRestart);
                Assert.Equal(1, main.cmodule.dcp_info.device_count);    // searched again
            }
            finally
            {
                standin.Stop();
            }
        }

        [Fact]
        public void IO_test_writes_outputs_and_reads_inputs()
        {
            Standin standin = Standin.Start("lo", "PFN-2060@127.0.0.5");
            try
            {
                Ui.OpenFromMain<AdvancedConfig_DIO>("127.0.0.5", form =>
                {
                    Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                    // tDO0 and tDO2 set bits 0 and 2, 0x01 | 0x04 = 0x05, shown as "05" in the
                    // one-byte output field.
                    Click(form, "tDO0_BTN_Click");
                    Click(form, "tDO2_BTN_Click");
                    Assert.Equal("05", Text(form, "test_DO_TB"));
                    Click(form, "test_DO_BTN_Click");
                    Assert.Equal(0x05, ((DioDevice)standin.Devices[0]).DoImage[0]);

                    // One timer tick reads the inputs once, here 05, the value just written.
                    Click(form, "timer1_Tick");
                    Assert.Equal("05", Text(form, "test_DI_TB"));
                });
            }
            finally
            {
                standin.Stop();
            }
        }

        [Fact]
        public void Firmware_V1_0_has_no_IO_test_and_bad_hex_text_is_refused()
        {
            Standin standin = Standin.Start("lo", "PFN-2055@127.0.0.6");
            try
            {
                DioDevice device = (DioDevice)standin.Devices[0];
                // Set before opening, so the form sees V1.0 when it reads the device.
                device.Firmware = "V1.0";
                Ui.OpenFromMain<AdvancedConfig_DIO>("127.0.0.6", form =>
                {
                    // With V1.0 the form leaves both the output test button and the input timer
                    // disabled.
                    Assert.False(Ui.Get<Button>(form, "test_DO_BTN").Enabled);
                    Assert.False(Ui.Get<Timer>(form, "timer1").Enabled);

                    // GG is not a hex byte, so the set stops with one message and the device's
                    // four SFS bytes stay zero.
                    Ui.Get<TextBox>(form, "power_value_TB").Text = "GG";
                    var texts = Ui.Answering(DialogResult.Yes, () => Click(form, "set_BTN_Click"));
                    Assert.Equal(new[] { "Data GG is not between 00~FF !!" }, texts);
                    Assert.Equal(new byte[4], device.Sfs);
                });
            }
            finally
            {
                standin.Stop();
            }
        }
    }
}
