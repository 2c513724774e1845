namespace Caltevan.XtraEditors.Properties {
    /// <summary>
    ///   Strongly-typed resource class of Caltevan.XtraEditors (Properties/Resources.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Caltevan.XtraEditors.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Glyph of the language popup button (10x10 plus sign).
        /// </summary>
        internal static global::System.Drawing.Bitmap Plus10 {
            get {
                object obj = ResourceManager.GetObject("Plus10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
