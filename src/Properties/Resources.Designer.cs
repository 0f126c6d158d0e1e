using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RotatingImages.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("RotatingImages.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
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

        internal static Bitmap menu_exit_small
        {
            get
            {
                object obj = ResourceManager.GetObject("menu_exit_small", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap options
        {
            get
            {
                object obj = ResourceManager.GetObject("options", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap paste
        {
            get
            {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static string RadRibbonBar
        {
            get
            {
                return ResourceManager.GetString("RadRibbonBar", resourceCulture);
            }
        }

        internal static string RadStatusBar
        {
            get
            {
                return ResourceManager.GetString("RadStatusBar", resourceCulture);
            }
        }
    }
}
