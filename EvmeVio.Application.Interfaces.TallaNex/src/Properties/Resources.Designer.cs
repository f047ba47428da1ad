using System.CodeDom.Compiler;

namespace EvmeVio.Application.Interfaces.TallaNex.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }


        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvmeVio.Application.Interfaces.TallaNex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }


        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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


        internal static global::System.Drawing.Bitmap _01_stresspilot_plus_frei
        {
            get
            {
                object obj = ResourceManager.GetObject("01_stresspilot_plus_frei", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Tallanex_Blutdruck
        {
            get
            {
                object obj = ResourceManager.GetObject("Tallanex_Blutdruck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Tallanex_Waage
        {
            get
            {
                object obj = ResourceManager.GetObject("Tallanex_Waage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Tallanex_WaageSpiegel
        {
            get
            {
                object obj = ResourceManager.GetObject("Tallanex_WaageSpiegel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap HRV_Messung
        {
            get
            {
                object obj = ResourceManager.GetObject("HRV-Messung", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap HRVScreen
        {
            get
            {
                object obj = ResourceManager.GetObject("HRVScreen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Icon_Abbrechen40
        {
            get
            {
                object obj = ResourceManager.GetObject("Icon_Abbrechen40", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap link
        {
            get
            {
                object obj = ResourceManager.GetObject("link", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
