namespace Pellavo.Data.Rules
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MapMarkers
    {

        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        public MapMarkers()
        {
        }

        public static object InternalSyncObject
        {
            get
            {
                if ((_internalSyncObject == null))
                {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((_resourceManager == null))
                {
                    lock ((InternalSyncObject))
                    {
                        if ((_resourceManager == null))
                        {
                            _resourceManager = new global::System.Resources.ResourceManager("Pellavo.Data.Rules.MapMarkers", typeof(MapMarkers).Assembly);
                        }
                    }
                }
                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxBlack.
        /// </summary>
        public static global::System.Drawing.Bitmap boxBlack
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxBlack", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap boxBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap boxGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap boxOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxRed.
        /// </summary>
        public static global::System.Drawing.Bitmap boxRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxWhite.
        /// </summary>
        public static global::System.Drawing.Bitmap boxWhite
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxWhite", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap boxYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap boxYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("boxYellow", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondBlack.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondBlack
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondBlack", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondRed.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondWhite.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondWhite
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondWhite", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap diamondYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap diamondYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("diamondYellow", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotBlack.
        /// </summary>
        public static global::System.Drawing.Bitmap dotBlack
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotBlack", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap dotBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap dotGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap dotOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotRed.
        /// </summary>
        public static global::System.Drawing.Bitmap dotRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotWhite.
        /// </summary>
        public static global::System.Drawing.Bitmap dotWhite
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotWhite", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap dotYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap dotYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dotYellow", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictBench.
        /// </summary>
        public static global::System.Drawing.Bitmap pictBench
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictBench", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictCafe.
        /// </summary>
        public static global::System.Drawing.Bitmap pictCafe
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictCafe", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictEating.
        /// </summary>
        public static global::System.Drawing.Bitmap pictEating
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictEating", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictInfo.
        /// </summary>
        public static global::System.Drawing.Bitmap pictInfo
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictInfo", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictMemorial.
        /// </summary>
        public static global::System.Drawing.Bitmap pictMemorial
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictMemorial", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictMuseum.
        /// </summary>
        public static global::System.Drawing.Bitmap pictMuseum
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictMuseum", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictParking.
        /// </summary>
        public static global::System.Drawing.Bitmap pictParking
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictParking", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictPicnic.
        /// </summary>
        public static global::System.Drawing.Bitmap pictPicnic
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictPicnic", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictShop.
        /// </summary>
        public static global::System.Drawing.Bitmap pictShop
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictShop", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictStatue.
        /// </summary>
        public static global::System.Drawing.Bitmap pictStatue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictStatue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictToilet.
        /// </summary>
        public static global::System.Drawing.Bitmap pictToilet
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictToilet", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictView.
        /// </summary>
        public static global::System.Drawing.Bitmap pictView
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictView", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictWalk.
        /// </summary>
        public static global::System.Drawing.Bitmap pictWalk
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictWalk", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pictWater.
        /// </summary>
        public static global::System.Drawing.Bitmap pictWater
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pictWater", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pinBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap pinBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pinGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap pinGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pinOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap pinOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pinRed.
        /// </summary>
        public static global::System.Drawing.Bitmap pinRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pinWhite.
        /// </summary>
        public static global::System.Drawing.Bitmap pinWhite
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinWhite", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pinYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap pinYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinYellow", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pointBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap pointBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pointBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pointGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap pointGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pointGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pointOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap pointOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pointOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap pointRed.
        /// </summary>
        public static global::System.Drawing.Bitmap pointRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pointRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap polyBlack.
        /// </summary>
        public static global::System.Drawing.Bitmap polyBlack
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("polyBlack", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap polyGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap polyGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("polyGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap polyRed.
        /// </summary>
        public static global::System.Drawing.Bitmap polyRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("polyRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap polyWhite.
        /// </summary>
        public static global::System.Drawing.Bitmap polyWhite
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("polyWhite", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap polyYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap polyYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("polyYellow", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap ringBlack.
        /// </summary>
        public static global::System.Drawing.Bitmap ringBlack
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ringBlack", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap ringBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap ringBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ringBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap ringGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap ringGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ringGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap ringOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap ringOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ringOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap ringRed.
        /// </summary>
        public static global::System.Drawing.Bitmap ringRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ringRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap ringYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap ringYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ringYellow", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearBlack.
        /// </summary>
        public static global::System.Drawing.Bitmap tearBlack
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearBlack", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearBlue.
        /// </summary>
        public static global::System.Drawing.Bitmap tearBlue
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearBlue", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearGreen.
        /// </summary>
        public static global::System.Drawing.Bitmap tearGreen
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearGreen", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearOrange.
        /// </summary>
        public static global::System.Drawing.Bitmap tearOrange
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearOrange", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearRed.
        /// </summary>
        public static global::System.Drawing.Bitmap tearRed
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearRed", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearWhite.
        /// </summary>
        public static global::System.Drawing.Bitmap tearWhite
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearWhite", _resourceCulture)));
            }
        }

        /// <summary>
        /// System.Drawing.Bitmap tearYellow.
        /// </summary>
        public static global::System.Drawing.Bitmap tearYellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("tearYellow", _resourceCulture)));
            }
        }

        #region ResourceNames

        public class ResourceNames
        {
            public const string boxBlack = "boxBlack";
            public const string boxBlue = "boxBlue";
            public const string boxGreen = "boxGreen";
            public const string boxOrange = "boxOrange";
            public const string boxRed = "boxRed";
            public const string boxWhite = "boxWhite";
            public const string boxYellow = "boxYellow";
            public const string diamondBlack = "diamondBlack";
            public const string diamondBlue = "diamondBlue";
            public const string diamondGreen = "diamondGreen";
            public const string diamondOrange = "diamondOrange";
            public const string diamondRed = "diamondRed";
            public const string diamondWhite = "diamondWhite";
            public const string diamondYellow = "diamondYellow";
            public const string dotBlack = "dotBlack";
            public const string dotBlue = "dotBlue";
            public const string dotGreen = "dotGreen";
            public const string dotOrange = "dotOrange";
            public const string dotRed = "dotRed";
            public const string dotWhite = "dotWhite";
            public const string dotYellow = "dotYellow";
            public const string pictBench = "pictBench";
            public const string pictCafe = "pictCafe";
            public const string pictEating = "pictEating";
            public const string pictInfo = "pictInfo";
            public const string pictMemorial = "pictMemorial";
            public const string pictMuseum = "pictMuseum";
            public const string pictParking = "pictParking";
            public const string pictPicnic = "pictPicnic";
            public const string pictShop = "pictShop";
            public const string pictStatue = "pictStatue";
            public const string pictToilet = "pictToilet";
            public const string pictView = "pictView";
            public const string pictWalk = "pictWalk";
            public const string pictWater = "pictWater";
            public const string pinBlue = "pinBlue";
            public const string pinGreen = "pinGreen";
            public const string pinOrange = "pinOrange";
            public const string pinRed = "pinRed";
            public const string pinWhite = "pinWhite";
            public const string pinYellow = "pinYellow";
            public const string pointBlue = "pointBlue";
            public const string pointGreen = "pointGreen";
            public const string pointOrange = "pointOrange";
            public const string pointRed = "pointRed";
            public const string polyBlack = "polyBlack";
            public const string polyGreen = "polyGreen";
            public const string polyRed = "polyRed";
            public const string polyWhite = "polyWhite";
            public const string polyYellow = "polyYellow";
            public const string ringBlack = "ringBlack";
            public const string ringBlue = "ringBlue";
            public const string ringGreen = "ringGreen";
            public const string ringOrange = "ringOrange";
            public const string ringRed = "ringRed";
            public const string ringYellow = "ringYellow";
            public const string tearBlack = "tearBlack";
            public const string tearBlue = "tearBlue";
            public const string tearGreen = "tearGreen";
            public const string tearOrange = "tearOrange";
            public const string tearRed = "tearRed";
            public const string tearWhite = "tearWhite";
            public const string tearYellow = "tearYellow";
        }

        #endregion //ResourceNames
    }
}
