using System.Drawing;

namespace PFN_Tool.Properties
{
    // The forms' images: PNG files of this folder embedded in the program (plain placeholders for the missing art).
    internal static class Resources
    {
        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PFN_Tool.Properties." + name + ".png"));
        }

        internal static Bitmap Green { get { return Load("Green"); } }
        internal static Bitmap Red { get { return Load("Red"); } }
        internal static Bitmap White { get { return Load("White"); } }
        internal static Bitmap on_lamp { get { return Load("on_lamp"); } }
        internal static Bitmap off_lamp { get { return Load("off_lamp"); } }
    }
}
