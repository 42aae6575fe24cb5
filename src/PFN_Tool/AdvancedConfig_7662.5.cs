using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace PFN_Tool
{
    public partial class AdvancedConfig_7662 : Form
    {
        public struct CmdTest
        {
            public byte[] data;
        }
    }
}
