/*
 * Static helpers for WinForms data binding over ADO.NET objects. One swaps a new DataSet into the
 * BindingSource components of a container, the other resolves which DataTable a binding source
 * ultimately points at.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;   

namespace Caltevan.Windows.Forms
{
    public sealed class DataBinding
    {
        private DataBinding()
        {
        }

        public static void RebindBindingSource(System.ComponentModel.IContainer container,DataSet ds)
        {
            if (container == null || ds == null)
                return;

            Type t = ds.GetType();
            foreach (object o in container.Components)
            {
                BindingSource bs = o as BindingSource;
                if (bs != null)
                {
                    // Only sources whose current DataSource has exactly the same runtime type are
                    // replaced, e.g. after a fresh instance of the same typed DataSet is filled; a
                    // derived or base type is skipped.
                    if (bs.DataSource != null && bs.DataSource.GetType().Equals(t))				
                        bs.DataSource = ds;
                }
            }
        }

        public static DataTable CurrentDataTable(object datasource)
        {
            if (datasource is DataTable)
                return (DataTable) datasource;

            if (datasource is DataView)
                return ((DataView)datasource).Table;

            // Only one BindingSource level is unwrapped; a BindingSource chained to another
            // BindingSource falls through to null.
            if (datasource is BindingSource)
            {
                BindingSource b =(BindingSource)datasource;

                datasource = b.DataSource;

                if (datasource is DataTable)
                    return (DataTable) datasource;

                if (datasource is DataView)
                    return ((DataView)datasource).Table;

                if (datasource is DataSet)
                    return ((DataSet)datasource).Tables[b.DataMember];

                return null;
            }

            return null;
        }
    }
}
