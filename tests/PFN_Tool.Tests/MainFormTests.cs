/*
 * Opens the main window on the loopback adapter and checks its device search and its local MAC
 * lookup. OpenOnLoopback, Search and SearchAndChoose are also used by other test classes, which
 * open device forms from the chosen list entry. Search results are checked both in the
 * dev_listView rows and in cmodule.dcp_info, whose byte arrays must agree with the listed text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DeviceStandin;
using Xunit;

namespace PFN_Tool.Tests
{
    public class MainFormTests
    {
        // The main window with the adapter lo chosen, as a user chooses it.
        internal static MainForm OpenOnLoopback()
        {
            MainForm main = new MainForm();
            ComboBox nic = Ui.Get<ComboBox>(main, "nic_CB");
            for (int i = 0; i < nic.Items.Count; i++)
            {
                // The loop does not stop at a match, so if several entries start with "lo " the
                // last one is selected.
                if (((string)nic.Items[i]).StartsWith("lo ")) nic.SelectedIndex = i;
            }
            Assert.True(nic.SelectedIndex >= 0, "adapter lo is listed");
            return main;
        }

        internal static ListView Search(MainForm main)
        {
            Ui.Call(main, "search_BTN_Click", null, EventArgs.Empty);
            return Ui.Get<ListView>(main, "dev_listView");
        }

        // The main window shown, searched on lo, with the device of that IP chosen in the list.
        internal static MainForm SearchAndChoose(string ip)
        {
            MainForm main = MainFormTests.OpenOnLoopback();
            // The window is shown before searching. Each item's Selected is assigned, so only
            // entries with the matching IP stay selected and all others are cleared.
            main.Show();
            foreach (ListViewItem item in MainFormTests.Search(main).Items)
            {
                // SubItems[2] is the IP column, as the row checks in the search test show.
                item.Selected = item.SubItems[2].Text == ip;
            }
            return main;
        }

        [Fact]
        public void Search_lists_the_devices_that_answer()
        {
            // Two devices answer; the second, given no name in its spec, is listed as gw-7663-2.
            Standin standin = Standin.Start("lo", "PFN-2042@127.0.0.2/dio-1", "GW-7663@127.0.0.4");
            try
            {
                MainForm main = OpenOnLoopback();
                ListView list = Search(main);

                Assert.Equal(2, main.cmodule.dcp_info.device_count);
                Assert.Equal(new[] { "PFN-2042", "dio-1", "127.0.0.2", "255.0.0.0", "0.0.0.0", "02:00:5E:10:00:01" },
                             Row(list, 0));
                Assert.Equal(new[] { "GW-7663", "gw-7663-2", "127.0.0.4", "255.0.0.0", "0.0.0.0", "02:00:5E:10:00:02" },
                             Row(list, 1));
                // The parsed IP and MAC bytes of the second entry must match its address and the
                // Standin's MAC.
                Assert.Equal(new byte[] { 127, 0, 0, 4 }, main.cmodule.dcp_info.sub[1].device_ip_b);
                Assert.Equal(standin.Devices[1].Mac, main.cmodule.dcp_info.sub[1].device_mac_b);
            }
            finally
            {
                standin.Stop();
            }
        }

        [Fact]
        public void Search_with_no_device_answering_gives_an_empty_list()
        {
            MainForm main = OpenOnLoopback();
            ListView list = Search(main);

            Assert.Equal(0, main.cmodule.dcp_info.device_count);
            // With no Standin running no device answers, so the count is 0 and the list is empty.
            Assert.Empty(list.Items);
        }

        [Fact]
        public void Local_MAC_comes_from_configure_ini_or_else_an_adapter()
        {
            // configure.ini is read from the current directory and is deleted in finally so it
            // cannot affect other tests.
            string ini = Path.Combine(Directory.GetCurrentDirectory(), "configure.ini");
            try
            {
                File.WriteAllText(ini, "[ETHERNET_INTERFACE]\nStatic_Mac=Enable\nMac_Addr=00:11:22:33:44:55\n");
                MainForm main = OpenOnLoopback();
                Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }, main.cmodule.local_mac_b);

                File.WriteAllText(ini, "[ETHERNET_INTERFACE]\nStatic_Mac=Enable\nMac_Addr=00:11::22:33:44:55\n");    // a doubled separator
                CModule doubled = new CModule();
                // A fresh CModule rereads the file, and the doubled colon still parses to the same
                // six bytes.
                Assert.True(doubled.GetLocalMACAddress());
                Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }, doubled.local_mac_b);

                // With the static MAC disabled, or with the non-hex digit G, the ini value is not
                // used. The MAC then comes from an adapter, so it is neither the ini value nor six
                // zero bytes.
                foreach (string text in new[] { "Static_Mac=Disable\nMac_Addr=00:11:22:33:44:55", "Static_Mac=Enable\nMac_Addr=00:11:2G:33:44:55" })
                {
                    File.WriteAllText(ini, "[ETHERNET_INTERFACE]\n" + text + "\n");
                    CModule module = new CModule();
                    Assert.True(module.GetLocalMACAddress());
                    Assert.NotEqual(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 }, module.local_mac_b);
                    Assert.NotEqual(new byte[6], module.local_mac_b);
                }
            }
            finally
            {
                File.Delete(ini);
            }
        }

        private static string[] Row(ListView list, int i)
        {
            // Reads the six column texts of a listed device, in the order the search test compares
            // them.
            string[] row = new string[6];
            for (int k = 0; k < 6; k++) row[k] = list.Items[i].SubItems[k].Text;
            return row;
        }
    }
}
