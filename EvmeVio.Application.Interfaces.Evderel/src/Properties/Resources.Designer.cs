namespace EvmeVio.Application.Interfaces.Evderel.Properties {

    /// <summary>
    /// The status bar icons of the Evderel interface (Properties/Resources.resx).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EvmeVio.Application.Interfaces.Evderel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap IconActive {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IconActive"); }
        }

        internal static global::System.Drawing.Bitmap IconInActive {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IconInActive"); }
        }

        internal static global::System.Drawing.Bitmap IconError {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IconError"); }
        }
    }
}
