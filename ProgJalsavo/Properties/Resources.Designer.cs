namespace ProgJalsavo.Properties {
    using System;
    using System.Drawing;

    /// <summary>
    /// Typed access to Resources.resx (the cursor and the logos).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ProgJalsavo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap crosspiu {
            get { return (Bitmap)ResourceManager.GetObject("crosspiu"); }
        }

        internal static Bitmap LogoDalvidor {
            get { return (Bitmap)ResourceManager.GetObject("LogoDalvidor"); }
        }

        internal static Bitmap LogoJalsavoCad {
            get { return (Bitmap)ResourceManager.GetObject("LogoJalsavoCad"); }
        }
    }
}
