namespace WinApp {
    /// <summary>
    ///   Strongly-typed resource class of WinApp (Resource.resx): the report window's toolbar
    ///   images, blank 16x16 placeholders, and the captions of its report groups.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WinApp.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap bmpCheck {
            get {
                object obj = ResourceManager.GetObject("bmpCheck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bmpClear {
            get {
                object obj = ResourceManager.GetObject("bmpClear", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bmpInfo {
            get {
                object obj = ResourceManager.GetObject("bmpInfo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bmpRefresh {
            get {
                object obj = ResourceManager.GetObject("bmpRefresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string GroupCaption01 {
            get { return ResourceManager.GetString("GroupCaption01", resourceCulture); }
        }

        internal static string GroupCaption02 {
            get { return ResourceManager.GetString("GroupCaption02", resourceCulture); }
        }

        internal static string GroupCaption03 {
            get { return ResourceManager.GetString("GroupCaption03", resourceCulture); }
        }

        internal static string GroupCaption04 {
            get { return ResourceManager.GetString("GroupCaption04", resourceCulture); }
        }

        internal static string GroupCaption05 {
            get { return ResourceManager.GetString("GroupCaption05", resourceCulture); }
        }

        internal static string GroupCaption06 {
            get { return ResourceManager.GetString("GroupCaption06", resourceCulture); }
        }

        internal static string GroupCaption07 {
            get { return ResourceManager.GetString("GroupCaption07", resourceCulture); }
        }

        internal static string GroupCaption08 {
            get { return ResourceManager.GetString("GroupCaption08", resourceCulture); }
        }

        internal static string GroupCaption09 {
            get { return ResourceManager.GetString("GroupCaption09", resourceCulture); }
        }

        internal static string GroupCaption10 {
            get { return ResourceManager.GetString("GroupCaption10", resourceCulture); }
        }

        internal static string GroupCaption11 {
            get { return ResourceManager.GetString("GroupCaption11", resourceCulture); }
        }

        internal static string GroupCaption12 {
            get { return ResourceManager.GetString("GroupCaption12", resourceCulture); }
        }

        internal static string GroupCaption13 {
            get { return ResourceManager.GetString("GroupCaption13", resourceCulture); }
        }

        internal static string GroupCaption14 {
            get { return ResourceManager.GetString("GroupCaption14", resourceCulture); }
        }

        internal static string GroupCaption15 {
            get { return ResourceManager.GetString("GroupCaption15", resourceCulture); }
        }

        internal static string GroupCaption16 {
            get { return ResourceManager.GetString("GroupCaption16", resourceCulture); }
        }

        internal static string GroupCaption17 {
            get { return ResourceManager.GetString("GroupCaption17", resourceCulture); }
        }

        internal static string GroupCaption18 {
            get { return ResourceManager.GetString("GroupCaption18", resourceCulture); }
        }

        internal static string GroupCaption19 {
            get { return ResourceManager.GetString("GroupCaption19", resourceCulture); }
        }

        internal static string GroupCaption20 {
            get { return ResourceManager.GetString("GroupCaption20", resourceCulture); }
        }

        internal static string GroupCaption21 {
            get { return ResourceManager.GetString("GroupCaption21", resourceCulture); }
        }

        internal static string GroupCaption22 {
            get { return ResourceManager.GetString("GroupCaption22", resourceCulture); }
        }

        internal static string GroupCaption23 {
            get { return ResourceManager.GetString("GroupCaption23", resourceCulture); }
        }

        internal static string GroupCaption24 {
            get { return ResourceManager.GetString("GroupCaption24", resourceCulture); }
        }

        internal static string GroupCaption25 {
            get { return ResourceManager.GetString("GroupCaption25", resourceCulture); }
        }

        internal static string GroupCaption26 {
            get { return ResourceManager.GetString("GroupCaption26", resourceCulture); }
        }

        internal static string GroupCaption27 {
            get { return ResourceManager.GetString("GroupCaption27", resourceCulture); }
        }

        internal static string GroupCaption28 {
            get { return ResourceManager.GetString("GroupCaption28", resourceCulture); }
        }

        internal static string GroupCaption29 {
            get { return ResourceManager.GetString("GroupCaption29", resourceCulture); }
        }

        internal static string GroupCaption30 {
            get { return ResourceManager.GetString("GroupCaption30", resourceCulture); }
        }

        internal static string GroupCaption31 {
            get { return ResourceManager.GetString("GroupCaption31", resourceCulture); }
        }

        internal static string GroupCaption32 {
            get { return ResourceManager.GetString("GroupCaption32", resourceCulture); }
        }

        internal static string GroupCaption33 {
            get { return ResourceManager.GetString("GroupCaption33", resourceCulture); }
        }

        internal static string GroupCaption34 {
            get { return ResourceManager.GetString("GroupCaption34", resourceCulture); }
        }

        internal static string GroupCaption35 {
            get { return ResourceManager.GetString("GroupCaption35", resourceCulture); }
        }

        internal static string GroupCaption36 {
            get { return ResourceManager.GetString("GroupCaption36", resourceCulture); }
        }
    }
}
