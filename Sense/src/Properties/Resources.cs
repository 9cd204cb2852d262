using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Sense.Properties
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
                {
                    ResourceManager resourceManager = (resourceMan = new ResourceManager("Sense.Properties.Resources", typeof(Resources).Assembly));
                }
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

        internal static byte[] Keyboard => (byte[])ResourceManager.GetObject("Keyboard", resourceCulture);

        internal static byte[] PlausiHart => (byte[])ResourceManager.GetObject("PlausiHart", resourceCulture);

        internal static byte[] PlausiWeich => (byte[])ResourceManager.GetObject("PlausiWeich", resourceCulture);

        internal Resources()
        {
        }
    }
}
