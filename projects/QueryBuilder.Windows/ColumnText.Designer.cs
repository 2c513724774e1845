namespace QueryBuilder.Windows {
    /// <summary>
    ///   Strongly-typed resource class of the query builder panel's texts (ColumnText.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ColumnText {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ColumnText() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("QueryBuilder.Windows.ColumnText", typeof(ColumnText).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Tooltip of the state image of a condition that filters the data.
        /// </summary>
        internal static string DataConditionsTooltip {
            get { return ResourceManager.GetString("DataConditionsTooltip", resourceCulture); }
        }

        /// <summary>
        ///   Tooltip of the state image of a condition that only sorts the data.
        /// </summary>
        internal static string SortDisplayConditionsTooltip {
            get { return ResourceManager.GetString("SortDisplayConditionsTooltip", resourceCulture); }
        }

        /// <summary>
        ///   Tooltip of the state image of a group whose conditions filter or sort the data.
        /// </summary>
        internal static string MixedConditionsTooltip {
            get { return ResourceManager.GetString("MixedConditionsTooltip", resourceCulture); }
        }
    }
}
