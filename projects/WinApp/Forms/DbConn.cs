/*
 * Static helpers for setting up the database connection. InitDbConn retries the setup once after
 * the user edits the connection config in a dialog. SelectDbConn asks the user to choose among the
 * active connections only when more than one exists.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Caltevan.Windows.Forms;

using Pellavo.Data.Rules;


namespace WinApp.Forms
{
	public sealed class DbConn
	{
		private DbConn()
		{
		}

		public static bool InitDbConn()
		{
			try
			{
				DbConfig.InitDbConn();
			}
			catch (Exception ex)
			{
				// The retry below sits outside the try, so a second failure propagates to the
				// caller.
				using (DbConnEditorForm f = new DbConnEditorForm())
				{
					f.StartPosition = FormStartPosition.CenterScreen;
					f.ControlBox = true;
					f.ShowInTaskbar = true;
					f.OpenCreateConfigFile(DbConfig.GetDataAccessConfigFullName(SysConfig.Value.DbConfigFile));
					f.ShowMessage(PanelMessageType.Error, Strings.DBCONNERROR, ex.Message);
					f.ShowDialog();
					if (f.GetUpdatedConnDef() == null)
					{
						return false;
					}
				}

				// 設定再実施
				DbConfig.InitDbConn();
			}
			return true;
		}

		/// <summary>
		/// 使用する接続を選択します
		/// </summary>
		public static string SelectDbConn()
		{
			ArrayList availableDb = DbConfig.ConnActiveList;
			// With zero or one connection, no dialog appears and the current DbProcessName is
			// returned.
			if ((availableDb == null) || (availableDb.Count <= 1))
			{
				// 接続一覧がnull または 要素数が１つの場合は選択しない
				return DbConfig.DbProcessName;
			}

			string targetConnDef = DbConfig.ConnDef;
			using (DbConnForm f = new DbConnForm())
			{
				f.StartPosition = FormStartPosition.CenterScreen;
				f.ShowInTaskbar = true;
				f.SetAvailableDb(targetConnDef, availableDb);
				// If the dialog returns Yes with a null selection, ConnDef is kept. Any other
				// dialog result returns null.
				if (f.ShowDialog() == DialogResult.Yes)
				{
					// 選択された接続定義名 を設定
					targetConnDef = f.GetSelectedDb();
					if (targetConnDef != null)
					{
						DbConfig.ConnDef = targetConnDef;
					}
					return DbConfig.DbProcessName;
				}
			}
			return null;
		}
	}
}
