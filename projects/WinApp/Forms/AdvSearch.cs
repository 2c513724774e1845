using System.Data;
using System.Windows.Forms;
using Caltevan.Data.Access;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using QueryBuilder.Windows;

namespace WinApp.Forms
{
	/// <summary>
	/// The advanced search of the search screens: a panel laid over the screen with the query
	/// builder's condition list. The screen fills Conditions; BuildSQLWhere turns the selected
	/// conditions into a command for the current database.
	/// </summary>
	public class AdvSearch : UserControl
	{
		public AdvSearch()
		{
			this.QbPanel = new QbPanel();
			this.QbPanel.Dock = DockStyle.Fill;
			this.Controls.Add(this.QbPanel);
		}

		/// <summary>The condition list the user edits.</summary>
		public QbPanel QbPanel { get; private set; }

		/// <summary>The search conditions, those of the condition list.</summary>
		public QbConditions Conditions
		{
			get { return this.QbPanel.Conditions; }
		}

		/// <summary>
		/// A command of the current database whose text is the template with the WHERE and ORDER
		/// BY of the selected conditions; their values are its parameters. Without a template the
		/// text is the WHERE and ORDER BY alone.
		/// </summary>
		public IDbCommand BuildSQLWhere(string template)
		{
			IDbCommand cmd = SqlBuilder.DbCommand(DbConfig.DbSettings.ConnType);
			QbBuilder.BuildSQL(DbConfig.DbSettings.ConnType, cmd, this.Conditions, template);
			return cmd;
		}
	}
}
