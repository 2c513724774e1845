using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	/// <summary>
	/// Popup of GroupForm's group-list fields (accepted and synonym groups): the groups of one rank
	/// as a checked list. ValueList is the checked group names joined with ", ".
	/// </summary>
	public class GroupListPopup : DevExpress.XtraEditors.PopupContainerControl
	{
		private const string Separator = ", ";

		private readonly CheckedListBox groupList;
		private object rankId = DBNull.Value;
		private object loadedRankId;

		public GroupListPopup()
		{
			this.groupList = new CheckedListBox();
			this.groupList.Dock = DockStyle.Fill;
			this.groupList.CheckOnClick = true;
			this.groupList.IntegralHeight = false;
			this.Controls.Add(this.groupList);
			this.Size = new System.Drawing.Size(250, 300);
		}

		/// <summary>
		/// The rank whose groups are listed; they are read from the database when the list is
		/// next filled.
		/// </summary>
		public void SetRankID(object rankId)
		{
			this.rankId = rankId ?? DBNull.Value;
		}

		/// <summary>
		/// The checked group names joined with ", ". Setting it fills the list for the rank and
		/// checks the names it holds; names not among the groups of the rank are listed checked.
		/// </summary>
		public string ValueList
		{
			get
			{
				List<string> names = new List<string>();
				foreach (object item in this.groupList.CheckedItems)
					names.Add(item.ToString());
				return names.Count == 0 ? null : string.Join(Separator, names.ToArray());
			}
			set
			{
				FillGroups();
				for (int i = 0; i < this.groupList.Items.Count; i++)
					this.groupList.SetItemChecked(i, false);
				if (string.IsNullOrEmpty(value)) return;
				foreach (string part in value.Split(','))
				{
					string name = part.Trim();
					if (name.Length == 0) continue;
					int index = this.groupList.Items.IndexOf(name);
					if (index < 0) index = this.groupList.Items.Add(name);
					this.groupList.SetItemChecked(index, true);
				}
			}
		}

		private void FillGroups()
		{
			if (DesignMode || Equals(this.loadedRankId, this.rankId)) return;
			this.groupList.Items.Clear();
			this.loadedRankId = this.rankId;
			if (!Field.HasValue(this.rankId)) return;

			TaxGroupTable groups = new TaxGroupDataSet().TaxGroupTable;
			TaxGroupTableRow search = groups.NewRow();
			search.ValRankID = this.rankId;
			DataSetRules.SeekDataDirect(DbConfig.DbSettings, groups, search, groups.ColGroupName.ColumnName);
			foreach (TaxGroupTableRow row in groups)
			{
				string name = Field.ToString(row.ValGroupName);
				if (name.Length > 0 && !this.groupList.Items.Contains(name))
					this.groupList.Items.Add(name);
			}
		}
	}
}
