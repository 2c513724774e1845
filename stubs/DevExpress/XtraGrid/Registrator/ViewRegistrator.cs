// Stand-in for the DevExpress view registration (DevExpress.XtraGrid.Registrator): the kinds of
// views a grid makes by name, such as the default view of a grid control or of a grid look-up.
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Registrator
{
    public class ViewRegistrator
    {
        static readonly ViewRegistrator defaultRegistrator = new ViewRegistrator();
        readonly Dictionary<string, Type> views = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public ViewRegistrator()
        {
            Register("GridView", typeof(Views.Grid.GridView));
            Register("BandedGridView", typeof(Views.BandedGrid.BandedGridView));
            Register("CardView", typeof(Views.Card.CardView));
            Register("LayoutView", typeof(Views.Layout.LayoutView));
        }

        public static ViewRegistrator Default { get { return defaultRegistrator; } }

        /// <summary>Registers a view class under a name; the class needs a constructor without arguments.</summary>
        public void Register(string viewName, Type viewType) { views[viewName] = viewType; }

        /// <summary>A new view of the kind registered under the name, owned by the grid; null for an unknown name.</summary>
        public BaseView CreateView(string viewName, GridControl grid)
        {
            Type type;
            if (viewName == null || !views.TryGetValue(viewName, out type)) return null;
            var view = (BaseView)Activator.CreateInstance(type);
            if (grid != null) view.GridControl = grid;
            return view;
        }
    }
}
