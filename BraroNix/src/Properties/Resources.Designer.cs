using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BraroNix.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BraroNix.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Icon Icon1 => (Icon)ResourceManager.GetObject("Icon1", resourceCulture);

        internal static byte[] STARTUP => (byte[])ResourceManager.GetObject("STARTUP", resourceCulture);

        internal static Bitmap Back => (Bitmap)ResourceManager.GetObject("Back", resourceCulture);

        internal static Bitmap Backup => (Bitmap)ResourceManager.GetObject("Backup", resourceCulture);

        internal static Bitmap Config => (Bitmap)ResourceManager.GetObject("Config", resourceCulture);

        internal static Bitmap Delete => (Bitmap)ResourceManager.GetObject("Delete", resourceCulture);

        internal static Bitmap Empty => (Bitmap)ResourceManager.GetObject("Empty", resourceCulture);

        internal static Bitmap Fallpr => (Bitmap)ResourceManager.GetObject("Fallpr", resourceCulture);

        internal static Bitmap First => (Bitmap)ResourceManager.GetObject("First", resourceCulture);

        internal static Bitmap Info => (Bitmap)ResourceManager.GetObject("Info", resourceCulture);

        internal static Bitmap Karte => (Bitmap)ResourceManager.GetObject("Karte", resourceCulture);

        internal static Bitmap Last => (Bitmap)ResourceManager.GetObject("Last", resourceCulture);

        internal static Bitmap MARK => (Bitmap)ResourceManager.GetObject("MARK", resourceCulture);

        internal static Bitmap Mantelvermessung => (Bitmap)ResourceManager.GetObject("Mantelvermessung", resourceCulture);

        internal static Bitmap Mark_transfer => (Bitmap)ResourceManager.GetObject("Mark_transfer", resourceCulture);

        internal static Bitmap Minus => (Bitmap)ResourceManager.GetObject("Minus", resourceCulture);

        internal static Bitmap Modell => (Bitmap)ResourceManager.GetObject("Modell", resourceCulture);

        internal static Bitmap Muell => (Bitmap)ResourceManager.GetObject("Muell", resourceCulture);

        internal static Bitmap New => (Bitmap)ResourceManager.GetObject("New", resourceCulture);

        internal static Bitmap PFO => (Bitmap)ResourceManager.GetObject("PFO", resourceCulture);

        internal static Bitmap PFU => (Bitmap)ResourceManager.GetObject("PFU", resourceCulture);

        internal static Bitmap Plus => (Bitmap)ResourceManager.GetObject("Plus", resourceCulture);

        internal static Bitmap Return => (Bitmap)ResourceManager.GetObject("Return", resourceCulture);

        internal static Bitmap Shift => (Bitmap)ResourceManager.GetObject("Shift", resourceCulture);

        internal static Bitmap Switch => (Bitmap)ResourceManager.GetObject("Switch", resourceCulture);

        internal static Bitmap Upload => (Bitmap)ResourceManager.GetObject("Upload", resourceCulture);

        internal static Bitmap Wood => (Bitmap)ResourceManager.GetObject("Wood", resourceCulture);

        internal static Bitmap arrow_down => (Bitmap)ResourceManager.GetObject("arrow_down", resourceCulture);

        internal static Bitmap arrow_left => (Bitmap)ResourceManager.GetObject("arrow_left", resourceCulture);

        internal static Bitmap arrow_right => (Bitmap)ResourceManager.GetObject("arrow_right", resourceCulture);

        internal static Bitmap arrow_up => (Bitmap)ResourceManager.GetObject("arrow_up", resourceCulture);

        internal static Bitmap userinfo => (Bitmap)ResourceManager.GetObject("userinfo", resourceCulture);

        internal Resources()
        {
        }
    }
}
