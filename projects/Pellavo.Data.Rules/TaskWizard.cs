using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// 
	/// </summary>
	public static class TaskWizard
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="dsEvent"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static int CreateTask(DbSettings dbSettings, EventDataSet dsEvent, TaskWizardParam param)
		{
			// create query string for the task
			string q = string.Empty;
			// Only Method selects the query; ValidateParam is not called here, so callers must
			// validate first.
			switch (param.Method)
			{
				case TaskWizardMethod.Intersect:
					{
						q = IntersectQuery(param);
						break;
					}
				case TaskWizardMethod.Complement:
					{
						q = ComplementQuery(param);
						break;
					}
				case TaskWizardMethod.Union:
					{
						q = UnionQuery(param);
						break;
					}
				case TaskWizardMethod.Difference:
					{
						q = DifferenceQuery(param);
						break;
					}
				default:
					{
						throw new ArgumentException(Resources.EventTaskWizard_InvalidMethod);
					}
			}

			// clear event and event entry table
			dsEvent.CollEventTable.Clear();
			// Both tables are emptied before the query, so any unsaved rows in them are discarded.
			dsEvent.CollEventEntryTable.Clear();

			// run the worker query on the database and feed the resulting event entry table.
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbCommand cmd = SqlBuilder.DbCommand(dba.DbProviderType);
				cmd.CommandText = q;

				dba.SeekData(dsEvent.CollEventEntryTable, cmd);
			}
			finally
			{
				// Disposed in finally so the connection is released even when the query throws.
				dba.Dispose();
			}

			// all resulting event entry rows have to become marked with added
			// now in order to be finally stored with the save method of the client
			foreach (CollEventEntryTableRow rw in dsEvent.CollEventEntryTable)
			{
				// Fetched rows arrive as Unchanged; SetAdded makes the client's save insert them
				// as new entries.
				rw.SetAdded();
			}

			// result of the worker query
			int rowcount = dsEvent.CollEventEntryTable.Count;

			// add a new event account if any rows were returned
			if (rowcount > 0)
			{
				// add a new event account
				CollEventTableRow rwEvent = dsEvent.CollEventTable.NewRow();
				rwEvent.ValEventName = param.EventName;
				rwEvent.ValEventEntryKind = param.EntryKindRes;
				rwEvent.ValComment = Comment(param);
				// No event row is added for an empty result, so the returned zero also means
				// nothing will be saved.
				dsEvent.CollEventTable.Rows.Add(rwEvent);
			}

			return rowcount;
		}

		/// <summary>
		/// Validates the task wizard parameters
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public static bool ValidateParam(TaskWizardParam param)
		{
			// assume valid
			bool ok = true;
			// All checks run even after a failure, so the result is only a single pass/fail flag.
			if (param.EventName == null || param.EventName.Length == 0)
			{
				// event name empty - invalid
				ok = false;
			}
			// Entry kinds at or below zero count as not chosen.
			if (param.EntryKindRes <= 0)
			{
				// result entry kind not evaluated - invalid
				ok = false;
			}
			if (param.EventID1 == 0)
			{
				// event identifier 1 empty - invalid
				ok = false;
			}
			if (param.EventID2 == 0)
			{
				// event identifier 2 empty - invalid
				ok = false;
			}
			if (param.EntryKind1 <= 0)
			{
				// event 1 entry kind not evaluated - invalid
				ok = false;
			}
			if (param.EntryKind2 <= 0)
			{
				// event 2 entry kind not evaluated - invalid
				ok = false;
			}
			// Feature entries mix with no other kind: if any of the three is Feature, all three
			// must be.
			if (param.EntryKindRes == EventEntryKind.Feature ||
				param.EntryKind1 == EventEntryKind.Feature ||
				param.EntryKind2 == EventEntryKind.Feature)
			{
				// if we have a feature, require all to be a features
				if (param.EntryKindRes != EventEntryKind.Feature ||
					param.EntryKind1 != EventEntryKind.Feature ||
					param.EntryKind2 != EventEntryKind.Feature)
				{
					// not all three are features - invalid
					ok = false;
				}
			}
			if (param.Method == TaskWizardMethod.Unknown)
			{
				// method empty - invalid
				ok = false;
			}
			return ok;
		}

		/// <summary>
		/// Determines whether the given entry kind is allowed to copy the comment
		/// of the indicated entry kind 1
		/// 
		/// Copying comments : You can copy the comments of an event entry to the
		/// new event entry when the new event entry has a lower reference level
		/// </summary>
		/// <param name="entryKindRes"></param>
		/// <param name="entryKind1"></param>
		/// <returns></returns>
		public static bool AllowCopyComment(EventEntryKind entryKindRes, EventEntryKind entryKind1)
		{
			// Comments copy only when the result kind is at or below source kind 1 and both lie in
			// the Taxon to Feature range.
			return (entryKindRes <= entryKind1) && // valid only if source and target have equal or lower references
				(entryKindRes >= EventEntryKind.Taxon && entryKindRes <= EventEntryKind.Feature) &&
				(entryKind1 >= EventEntryKind.Taxon && entryKind1 <= EventEntryKind.Feature);
		}

		/// <summary>
		/// Determines whether the given entry kind is allowed to copy the image
		/// of the indicated entry kind 1
		/// 
		/// Copying images : You can copy the images of an event entry when the new
		/// event entry has the same reference level as the one of the copying event
		/// </summary>
		/// <param name="entryKindRes"></param>
		/// <param name="entryKind1"></param>
		/// <returns></returns>
		public static bool AllowCopyImage(EventEntryKind entryKindRes, EventEntryKind entryKind1)
		{
			// Images copy only when the result kind equals source kind 1 within the Taxon to
			// Feature range.
			return (entryKindRes == entryKind1) && // valid only if source and target have equal references
				(entryKindRes >= EventEntryKind.Taxon && entryKindRes <= EventEntryKind.Feature) &&
				(entryKind1 >= EventEntryKind.Taxon && entryKind1 <= EventEntryKind.Feature);
		}

		private static string IntersectQuery(TaskWizardParam a)
		{
			// Keeps entries of event 1 whose result key also appears in event 2; placeholders
			// {0}-{3} are event ids and kinds.
			return String.Format(
								"SELECT" + Environment.NewLine +
								Column(a) +
								"FROM CollEventEntryTable A" + Environment.NewLine +
								SubQuery(a) +
								"WHERE A.EventID=" + "'" + "{0}" + "'" + " AND A.EntryKind=" + "{1}" + Environment.NewLine +
								StatusWhere("A.ValStatus", a.EntryStatus1) +
								"AND RT." +
								KeyColumn(a.EntryKindRes) +
								" IN (" + Environment.NewLine +
								"	SELECT B.RecID FROM CollEventEntryTable B" + Environment.NewLine +
								"	WHERE B.RecID=RT." +
								KeyColumn(a.EntryKindRes) +
								" AND B.EventID=" + "'" + "{2}" + "'" + " AND B.EntryKind=" + "{3}" + Environment.NewLine +
								StatusWhere("B.ValStatus", a.EntryStatus2) +
								")" + Environment.NewLine,
								a.EventID1, a.EntryKind1, a.EventID2, a.EntryKind2);
		}

		private static string ComplementQuery(TaskWizardParam a)
		{
			// Keeps entries of event 1 whose result key is absent from event 2.
			return String.Format(
								"SELECT" + Environment.NewLine +
								Column(a) +
								"FROM CollEventEntryTable A" + Environment.NewLine +
								SubQuery(a) +
								"WHERE A.EventID=" + "'" + "{0}" + "'" + " AND A.EntryKind=" + "{1}" + Environment.NewLine +
								StatusWhere("A.ValStatus", a.EntryStatus1) +
								"AND RT." +
								KeyColumn(a.EntryKindRes) +
								" NOT IN (" + Environment.NewLine +
								"	SELECT B.RecID FROM CollEventEntryTable B" + Environment.NewLine +
								"	WHERE B.RecID=RT." +
								KeyColumn(a.EntryKindRes) +
								" AND B.EventID=" + "'" + "{2}" + "'" + " AND B.EntryKind=" + "{3}" + Environment.NewLine +
								StatusWhere("B.ValStatus", a.EntryStatus2) +
								")" + Environment.NewLine,
								a.EventID1, a.EntryKind1, a.EventID2, a.EntryKind2);
		}

		private static string UnionQuery(TaskWizardParam a)
		{
			// SQL UNION removes duplicate rows, so a record in both events appears once.
			return String.Format(
								"SELECT" + Environment.NewLine +
								Column(a) +
								"FROM CollEventEntryTable A" + Environment.NewLine +
								SubQuery(a) +
								"WHERE A.EventID=" + "'" + "{0}" + "'" + " AND A.EntryKind=" + "{1}" + Environment.NewLine +
								StatusWhere("A.ValStatus", a.EntryStatus1) +
								"UNION " + Environment.NewLine + "SELECT" + Environment.NewLine +
								Column(a) +
								"FROM CollEventEntryTable A" + Environment.NewLine +
								SubQuery(a) +
								"WHERE A.EventID=" + "'" + "{2}" + "'" + " AND A.EntryKind=" + "{3}" + Environment.NewLine +
								StatusWhere("A.ValStatus", a.EntryStatus2),
								a.EventID1, a.EntryKind1, a.EventID2, a.EntryKind2);
		}

		private static string DifferenceQuery(TaskWizardParam a)
		{
			// Symmetric difference: event 1 minus event 2, united with event 2 minus event 1.
			return String.Format(
								"SELECT" + Environment.NewLine +
								Column(a) +
								"FROM CollEventEntryTable A" + Environment.NewLine +
								SubQuery(a) +
								"WHERE A.EventID=" + "'" + "{0}" + "'" + " AND A.EntryKind=" + "{1}" + Environment.NewLine +
								StatusWhere("A.ValStatus", a.EntryStatus1) +
								"AND RT." +
								KeyColumn(a.EntryKindRes) +
								" NOT IN (" + Environment.NewLine +
								"	SELECT B.RecID FROM CollEventEntryTable B" + Environment.NewLine +
								"	WHERE B.RecID=RT." +
								KeyColumn(a.EntryKindRes) +
								" AND B.EventID=" + "'" + "{2}" + "'" + " AND B.EntryKind=" + "{3}" + Environment.NewLine +
								StatusWhere("B.ValStatus", a.EntryStatus2) +
								")" + Environment.NewLine + "UNION " + Environment.NewLine + "SELECT" + Environment.NewLine +
								Column(a) +
								"FROM CollEventEntryTable A" + Environment.NewLine +
								SubQuery(a) +
								"WHERE A.EventID=" + "'" + "{2}" + "'" + " AND A.EntryKind=" + "{3}" + Environment.NewLine +
								StatusWhere("A.ValStatus", a.EntryStatus2) +
								"AND RT." +
								KeyColumn(a.EntryKindRes) +
								" NOT IN (" + Environment.NewLine +
								"	SELECT B.RecID FROM CollEventEntryTable B" + Environment.NewLine +
								"	WHERE B.RecID=RT." +
								KeyColumn(a.EntryKindRes) +
								" AND B.EventID=" + "'" + "{0}" + "'" + " AND B.EntryKind=" + "{1}" + Environment.NewLine +
								StatusWhere("B.ValStatus", a.EntryStatus1) +
								")" + Environment.NewLine,
								a.EventID1, a.EntryKind1, a.EventID2, a.EntryKind2);
		}

		private static string Column(TaskWizardParam a)
		{
			string value = string.Empty;
			// EventID is returned as NULL so the new event's id can be assigned later; EntryKind
			// is the numeric result kind.
			value += "	NULL AS EventID, " + ((int)a.EntryKindRes).ToString() + " AS EntryKind," + Environment.NewLine;

			switch (a.EntryKindRes)
			{
				case EventEntryKind.Taxon:
					{
						value += "	RT.TaxID AS RecID" + Environment.NewLine;
						break;
					}
				case EventEntryKind.Accession:
					{
						value += "	RT.AccID AS RecID" + Environment.NewLine;
						break;
					}
				case EventEntryKind.Item:
					{
						value += "	RT.ItemID AS RecID" + Environment.NewLine;
						break;
					}
				case EventEntryKind.Location:
				case EventEntryKind.Feature:
					{
						// Locations and features both live in the location table; SubQuery
						// separates them with IsFeature.
						value += "	RT.LocID AS RecID" + Environment.NewLine;
						break;
					}
			}

			// Comments copy only when both the kind rule allows it and the user asked for it.
			if (TaskWizard.AllowCopyComment(a.EntryKindRes, a.EntryKind1) && a.InclComment)
			{
				// copy comments
				value += "	,S.ValComment AS ValComment" + Environment.NewLine;
			}
			if (TaskWizard.AllowCopyImage(a.EntryKindRes, a.EntryKind1) && a.InclImage)
			{
				// copy images
				value += "	,S.ValImage AS ValImage" + Environment.NewLine;
			}

			return value;
		}

		private static string SubQuery(TaskWizardParam a)
		{
			string value = string.Empty;
			if (TaskWizard.AllowCopyComment(a.EntryKindRes, a.EntryKind1))
			{
				// source of copied comments and images
				if (a.InclComment ||
					a.InclImage)
				{
					// The S join is added only when copying is possible and wanted, since Column
					// refers to S only in that case.
					value = "LEFT OUTER JOIN CollEventEntryTable S ON S.EventID=A.EventID AND S.EntryKind=A.EntryKind AND S.RecID=A.RecID" + Environment.NewLine;
				}
			}

			switch (a.EntryKindRes)
			{
				case EventEntryKind.Taxon:
					{
						// The inner join drops entries whose record is missing from the target
						// table.
						value += "INNER JOIN CollTaxonTable RT ON RT.TaxID=A.RecID" + Environment.NewLine;
						break;
					}
				case EventEntryKind.Accession:
					{
						value += "INNER JOIN CollAccessionTable RT ON RT.AccID=A.RecID" + Environment.NewLine;
						break;
					}
				case EventEntryKind.Item:
					{
						value += "INNER JOIN CollItemTable RT ON RT.ItemID=A.RecID" + Environment.NewLine;
						break;
					}
				case EventEntryKind.Location:
					{
						// Features share the location table and are excluded here by IsFeature 0.
						value = value + "INNER JOIN CollLocationTable RT ON RT.LocID=A.RecID AND RT.IsFeature=" + 0.ToString() + Environment.NewLine;
						break;
					}
				case EventEntryKind.Feature:
					{
						value = value + "INNER JOIN CollLocationTable RT ON RT.LocID=A.RecID AND RT.IsFeature=" + 1.ToString() + Environment.NewLine;
						break;
					}
			}

			return value;
		}

		private static string KeyColumn(EventEntryKind a)
		{
			string value = string.Empty;
			switch (a)
			{
				case EventEntryKind.Taxon:
					value = "TaxID";
					break;
				case EventEntryKind.Accession:
					value = "AccID";
					break;
				case EventEntryKind.Item:
					value = "ItemID";
					break;
				case EventEntryKind.Location:
				case EventEntryKind.Feature:
					value = "LocID";
					break;
			}
			// Unknown kinds give an empty column name, which yields invalid SQL in the callers.
			return value;
		}

		private static string StatusWhere(string column, string val)
		{
			string value = string.Empty;
			// A null or blank status list adds no filter, so entries of every status are taken.
			if (val != null)
			{
				val = val.Trim();
				if (val.Length > 0)
				{
					value = "	AND " + column + " IN (" + QuoteList(val) + ")" + Environment.NewLine;
				}
			}
			return value;
		}

		private static string QuoteList(string val)
		{
			string[] items = val.Split(',');
			for (int i = 0; i < items.Length; i++)
			{
				// Each item is trimmed, stripped of outer quotes and has inner quotes doubled; "a,
				// 'b'" becomes 'a','b'.
				items[i] = "'" + items[i].Trim().Trim('\'').Replace("'", "''") + "'";
			}
			return string.Join(",", items);
		}

		private static string Comment(TaskWizardParam a)
		{
			string value;
			string lp = "	"; // alignment
			// Trim throws NullReferenceException when either source name is null.
			a.EventName1 = a.EventName1.Trim();
			a.EventName2 = a.EventName2.Trim();
			if (a.EventName1.Length == 0 || a.EventName2.Length == 0)
			{
				// Without both source names no comment is written.
				return string.Empty; // no comment
			}

			value = "TASK WIZARD: Comment" + Environment.NewLine;
			value = value + lp + "Method: " + a.Method.ToString() + Environment.NewLine;
			value = value + "Source:" + Environment.NewLine;
			value = value + lp + "Name: " + a.EventName1 + Environment.NewLine;
			value = value + lp + "Type: " + a.EntryKind1.ToString() + Environment.NewLine;
			value = value + lp + "Status: " + a.EntryStatusText1 + Environment.NewLine;
			value = value + lp + "Copy Comments?: " + a.InclComment.ToString() + Environment.NewLine;
			value = value + lp + "Copy Images?: " + a.InclImage.ToString() + Environment.NewLine;

			value = value + "Contributor:" + Environment.NewLine;
			value = value + lp + "Name: " + a.EventName2 + Environment.NewLine;
			value = value + lp + "Type: " + a.EntryKind2.ToString() + Environment.NewLine;
			value = value + lp + "Status: " + a.EntryStatusText2 + Environment.NewLine;

			return value;
		}
	}
}
