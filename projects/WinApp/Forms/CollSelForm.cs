/*
 * Shows the entries of a UserRole02View in a read-only grid, lets the user pick one, and reports
 * the pick plus a checkbox flag. The caller fills the list with SetAvailableColl before showing
 * the form, then reads GetSelectedColl and IsDefaultColl once ShowDialog returns Yes. Enter, the
 * OK button and a double-click on a row close with Yes. Escape and the Cancel button close with
 * No.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace WinApp.Forms
{
	public partial class CollSelForm : BaseForm
	{
		public CollSelForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			grdColl.DoubleClick += new EventHandler(grvColl_DoubleClick);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			int rowHeight = Utility.CalcGridRowHeight();
			Utility.SetGridRowHeightAll(this, rowHeight);
			grdColl.ForceInitialize();
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			grvColl.Focus();
		}

		/// <summary>
		/// BeginDataUpdate and EndDataUpdate wrap the reload so the grid refreshes once. Afterwards
		/// the focused row is moved to the entry whose ValCollID equals currentColl. If none
		/// matches, focus stays where the grid put it. The checkbox is cleared on every call.
		/// </summary>
		public void SetAvailableColl(int currentColl, UserRole02View availableColl)
		{
			grvColl.BeginDataUpdate();

			// 利用可能倉庫データロード
			UserRole02View dtBranch = this.ds.UserRole02View;
			dtBranch.Clear();
			// ValCollName is rewritten on the caller's own row before ImportRow copies it into ds,
			// so availableColl is changed too.
			foreach (UserRole02ViewRow drBranch in availableColl)
			{
				// 情報切り出し
				drBranch.ValCollName = Field.ToString(LangHandler.GetDefaultText(drBranch.ValCollName));
				dtBranch.ImportRow(drBranch);
			}
			grvColl.EndDataUpdate();

			// 現在の倉庫にフォーカス
			for (int i = 0; i < grvColl.RowCount; i++)
			{
				// Row handles 0 to RowCount-1 follow view order, and the first match wins.
				if ((grvColl.GetDataRow(i) as UserRole02ViewRow).ValCollID.Equals(currentColl))
				{
					grvColl.FocusedRowHandle = i;
					grvColl.MakeRowVisible(i, false);
					break;
				}
			}

			// デフォルト倉庫設定チェックボックス
			chkIsDefaultColl.Checked = false;
		}

		/// <summary>
		/// Returns -1 when no row has focus (negative handle) or the focused row is not a
		/// UserRole02ViewRow. Otherwise it returns that row's ValCollID as an int.
		/// </summary>
		public int GetSelectedColl()
		{
			int rowHandle = grvColl.FocusedRowHandle;
			if (rowHandle < 0)
			{
				return -1;
			}
			else
			{
				UserRole02ViewRow drBranch = grvColl.GetDataRow(rowHandle) as UserRole02ViewRow;
				if (drBranch == null)
				{
					return -1;
				}
				else
				{
					return Convert.ToInt32(drBranch.ValCollID);
				}
			}
		}

		public bool IsDefaultColl
		{
			get
			{
				return chkIsDefaultColl.Checked;
			}
		}

		//-----------------------------
		//	イベント処理
		//-----------------------------
		private void grvColl_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on the header or on empty space leaves a negative handle, so the
			// dialog stays open.
			if (grvColl.FocusedRowHandle < 0)
			{
				return;
			}
			this.DialogResult = DialogResult.Yes;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter and Escape are caught before any control sees them. Enter returns Yes even
			// with no focused row, and GetSelectedColl then gives -1. Returning true marks the key
			// as handled.
			if (keyData == Keys.Return)
			{
				this.DialogResult = DialogResult.Yes;
			}
			else if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.No;
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}
	}
}
