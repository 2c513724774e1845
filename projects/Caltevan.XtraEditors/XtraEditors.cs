/*
 * Static, stateless helpers for DevExpress editors bound to ADO.NET data. Two walkers repoint
 * lookup editors, or repository lookup items, at tables of a new DataSet. An ItemChanged handler
 * paints bound controls red where the current row has column errors and focuses the first such
 * control, and two small handlers commit an edit or clear a lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Caltevan.XtraEditors
{
	public sealed class XtraEditors
	{
		private XtraEditors()
		{
		}

		#region Events

		/// <summary>
		/// Walks the control tree depth first, and the finally block recurses into every child even
		/// when the check above throws, for example on a lookup whose DataSource is null.
		/// </summary>
		public static void RebindLookupEditor(Control parent, DataSet ds)
		{
			foreach (Control ctl in parent.Controls)
			{
				try
				{
					if (ctl is LookUpEditBase)
					{
						LookUpEditBase le = (LookUpEditBase)ctl;
						foreach (DataTable dt in ds.Tables)
						{
							// A table is picked by runtime type rather than by name, so with plain
							// DataTable sources the set's first table is taken.
							if (le.Properties.DataSource.GetType() == dt.GetType())
							{
								le.Properties.DataSource = dt;
								break;
							}
						}
					}
				}
				catch { }
				finally
				{
					RebindLookupEditor(ctl, ds);
				}
			}
		}

		public static void RebindRepositoryLookupEditor(EditorsRepositoryBase rep, DataSet ds)
		{
			foreach (RepositoryItem ctl in rep.Items)
			{
				if (ctl is RepositoryItemLookUpEditBase)
				{
					RepositoryItemLookUpEditBase le = (RepositoryItemLookUpEditBase)ctl;
					foreach (DataTable dt in ds.Tables)
					{
						// With no break here, the last table of matching type is the one left
						// assigned.
						if (le.DataSource != null && le.DataSource.GetType() == dt.GetType())
						{
							le.DataSource = dt;
						}
					}
				}
			}
		}

		public static void DisplayDataColumnErrors(object sender, ItemChangedEventArgs e)
		{
			CurrencyManager cm = (CurrencyManager)sender;

			if (cm.Current.GetType() != typeof(DataRowView))
				return;

			DataRowView dataRowView = (DataRowView)cm.Current;
			Color c;
			bool firstControl = false;
			bool hasError = false;

			foreach (Binding b in cm.Bindings)
			{
				if (dataRowView.Row.GetColumnError(b.BindingMemberInfo.BindingField).Length > 0)
				{
					c = Color.Red;
					hasError = true;
				}
				else
				{
					c = SystemColors.Window;
				}

				if (b.Control is BaseEdit)
				{
					b.Control.BackColor = c;
				}
				else
				{
					b.Control.BackColor = c;
				}

				// Once hasError is set it stays set, and firstControl keeps focus on the first
				// failing control; if Focus throws, the next bound control is tried.
				if (hasError && !firstControl)
				{
					try
					{
						b.Control.Focus();
						firstControl = true;
					}
					catch { }
				}
			}
		}
		
		public static void RefreshBoundData(object sender, EventArgs e)
		{
			try
			{
				((BaseEdit)sender).BindingManager.EndCurrentEdit();
			}
			catch { }
		}

		public static void LookUpEditKeyDown(object sender, KeyEventArgs e)
		{
			LookUpEditBase lue = sender as LookUpEditBase;
			if (e.Control && e.KeyCode == Keys.Delete)
				lue.EditValue = null;
		}

		#endregion
	}
}
