namespace Pellavo.Data.Rules {
    /// <summary>
    ///   Een sterk getypte resourceklasse voor het opzoeken van vertaalde tekenreeksen.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class MapMarkers {

        /// <summary>
        /// Created on first use of ResourceManager and then reused for every lookup.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// While this stays null, each lookup uses the current thread's CurrentUICulture.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Private so the class is never instantiated; it only exposes static members.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private MapMarkers() {
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null check and assignment are not locked, so two threads may each build a
                // manager on first use; either one serves the same lookups.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name; if it differs, every
                    // lookup below throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pellavo.Data.Rules.MapMarkers", typeof(MapMarkers).Assembly);
                    resourceMan = temp;
                }
                // Every bitmap property below goes through this one cached instance.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor
        ///   alle resourceopzoekingen die worden uitgevoerd met behulp van deze sterk getypte resourcesklasse.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Null unless a caller has set it.
                return resourceCulture;
            }
            set {
                // Changes the culture for all later lookups in the process, not just the calling
                // thread.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxBlack {
            get {
                // The key must match a resource name exactly; an unknown key gives null, and the
                // property then returns null.
                object obj = ResourceManager.GetObject("boxBlack", resourceCulture);
                // The cast throws if the resource under this key is not a Bitmap.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxBlue {
            get {
                // Same pattern as boxBlack: an unknown key returns null and a non-Bitmap resource
                // throws on the cast.
                object obj = ResourceManager.GetObject("boxBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxGreen {
            get {
                object obj = ResourceManager.GetObject("boxGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxOrange {
            get {
                object obj = ResourceManager.GetObject("boxOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxRed {
            get {
                object obj = ResourceManager.GetObject("boxRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxWhite {
            get {
                object obj = ResourceManager.GetObject("boxWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap boxYellow {
            get {
                object obj = ResourceManager.GetObject("boxYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondBlack {
            get {
                // The diamond, dot, pict, pin, point, poly, ring and tear properties below follow
                // the same pattern with their own keys.
                object obj = ResourceManager.GetObject("diamondBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondBlue {
            get {
                object obj = ResourceManager.GetObject("diamondBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondGreen {
            get {
                object obj = ResourceManager.GetObject("diamondGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondOrange {
            get {
                object obj = ResourceManager.GetObject("diamondOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondRed {
            get {
                object obj = ResourceManager.GetObject("diamondRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondWhite {
            get {
                object obj = ResourceManager.GetObject("diamondWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap diamondYellow {
            get {
                object obj = ResourceManager.GetObject("diamondYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotBlack {
            get {
                // MarkerImage.GetMarker builds these same keys by lower-casing the first letter of
                // a MarkerType name, so renaming a key breaks that lookup too.
                object obj = ResourceManager.GetObject("dotBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotBlue {
            get {
                object obj = ResourceManager.GetObject("dotBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotGreen {
            get {
                object obj = ResourceManager.GetObject("dotGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotOrange {
            get {
                object obj = ResourceManager.GetObject("dotOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotRed {
            get {
                object obj = ResourceManager.GetObject("dotRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotWhite {
            get {
                object obj = ResourceManager.GetObject("dotWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dotYellow {
            get {
                object obj = ResourceManager.GetObject("dotYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictBench {
            get {
                // The pict keys hold picture symbols rather than colour variants; the lookup is
                // the same.
                object obj = ResourceManager.GetObject("pictBench", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictCafe {
            get {
                object obj = ResourceManager.GetObject("pictCafe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictEating {
            get {
                object obj = ResourceManager.GetObject("pictEating", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictInfo {
            get {
                object obj = ResourceManager.GetObject("pictInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictMemorial {
            get {
                object obj = ResourceManager.GetObject("pictMemorial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictMuseum {
            get {
                object obj = ResourceManager.GetObject("pictMuseum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictParking {
            get {
                object obj = ResourceManager.GetObject("pictParking", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictPicnic {
            get {
                object obj = ResourceManager.GetObject("pictPicnic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictShop {
            get {
                object obj = ResourceManager.GetObject("pictShop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictStatue {
            get {
                object obj = ResourceManager.GetObject("pictStatue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictToilet {
            get {
                object obj = ResourceManager.GetObject("pictToilet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictView {
            get {
                object obj = ResourceManager.GetObject("pictView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictWalk {
            get {
                object obj = ResourceManager.GetObject("pictWalk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pictWater {
            get {
                object obj = ResourceManager.GetObject("pictWater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pinBlue {
            get {
                // The pin, point and poly sets have no colour for some names, so a MarkerType
                // naming one of those yields null.
                object obj = ResourceManager.GetObject("pinBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pinGreen {
            get {
                object obj = ResourceManager.GetObject("pinGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pinOrange {
            get {
                object obj = ResourceManager.GetObject("pinOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pinRed {
            get {
                object obj = ResourceManager.GetObject("pinRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pinWhite {
            get {
                object obj = ResourceManager.GetObject("pinWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pinYellow {
            get {
                object obj = ResourceManager.GetObject("pinYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pointBlue {
            get {
                object obj = ResourceManager.GetObject("pointBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pointGreen {
            get {
                object obj = ResourceManager.GetObject("pointGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pointOrange {
            get {
                object obj = ResourceManager.GetObject("pointOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pointRed {
            get {
                object obj = ResourceManager.GetObject("pointRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polyBlack {
            get {
                // Same lookup; only the key differs.
                object obj = ResourceManager.GetObject("polyBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polyGreen {
            get {
                object obj = ResourceManager.GetObject("polyGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polyRed {
            get {
                object obj = ResourceManager.GetObject("polyRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polyWhite {
            get {
                object obj = ResourceManager.GetObject("polyWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polyYellow {
            get {
                object obj = ResourceManager.GetObject("polyYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ringBlack {
            get {
                object obj = ResourceManager.GetObject("ringBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ringBlue {
            get {
                object obj = ResourceManager.GetObject("ringBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ringGreen {
            get {
                object obj = ResourceManager.GetObject("ringGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ringOrange {
            get {
                object obj = ResourceManager.GetObject("ringOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ringRed {
            get {
                object obj = ResourceManager.GetObject("ringRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ringYellow {
            get {
                // Same lookup; only the key differs.
                object obj = ResourceManager.GetObject("ringYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearBlack {
            get {
                object obj = ResourceManager.GetObject("tearBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearBlue {
            get {
                object obj = ResourceManager.GetObject("tearBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearGreen {
            get {
                object obj = ResourceManager.GetObject("tearGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearOrange {
            get {
                object obj = ResourceManager.GetObject("tearOrange", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearRed {
            get {
                object obj = ResourceManager.GetObject("tearRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearWhite {
            get {
                object obj = ResourceManager.GetObject("tearWhite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde resource van het type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tearYellow {
            get {
                // Last bitmap key in this class; any new marker needs a resource entry under the
                // exact name that MarkerImage derives.
                object obj = ResourceManager.GetObject("tearYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
