namespace PFN_Tool { public partial class MainForm : System.Windows.Forms.Form { public CModule cmodule = new CModule(); } }
