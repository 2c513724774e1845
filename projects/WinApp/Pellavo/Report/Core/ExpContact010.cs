/*
 * Builds a contact export for the current user's collection. The constructor composes a SQL query
 * over the publisher list, owner type and employee tables, with physical names resolved through
 * the table mapping, and subscribes to MergeStart. When the merge starts, the handler rewrites
 * each row of the first result table: it turns status and event codes into enum names, marks
 * contacted rows and reformats the last event date. It then drops the raw code columns. The query
 * and the handler share the column aliases in Field, so they must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
	public class ExpContact010 : DbReportBase
	{
		public ExpContact010(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			string cpiName = SqlBuilder.GetSourceTable(TableName.CollPublisherList, dbSettings.TableMapping);
			string cotName = SqlBuilder.GetSourceTable(TableName.CollOwnerType, dbSettings.TableMapping);
			string cemName = SqlBuilder.GetSourceTable(TableName.CollEmployeeList, dbSettings.TableMapping);

			UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
			// Writers at administrator level get a LEFT JOIN, so publishers with no matching
			// employee still appear. Everyone else gets an INNER JOIN, which drops those rows.
			string deptJoin = UserCredDataSetRules.IsUserInRole(userCredDataSet, Role.Writer, AccessLevel.ADMINISTRATOR) ? " LEFT JOIN " : " INNER JOIN ";

			// Some source columns are selected more than once. The raw aliases ContactStatus,
			// LastEvent and NumberSort (which copies Contacted) feed the handler, and the
			// Translated aliases receive its output. The collection ID is concatenated as a
			// number.
			SqlQuery = @"
SELECT 
	" + cpiName + ".Name AS " + Field.SourceName + ", " + cpiName + ".Address AS " + Field.Address + ",  " + cpiName + ".HomePage AS " + Field.HomePage + ",  " + cpiName + ".Email AS " + Field.Email + ", " + cpiName + ".VATNo AS " + Field.VATNo + ",  " + cpiName + ".OrgNo AS " + Field.OrgNo + ", " + cotName + ".Name AS " + Field.Segment + ", " +
	 cpiName + ".Contacted AS " + Field.Contacted + ", " + cpiName + ".Contacted AS " + Field.NumberSort + ", " + cpiName + ".Contacted AS " + Field.ContactedTranslated + ", " + cemName + ".Name AS " + Field.EmployeeName + ", " + cpiName + ".ContactStatus AS " + Field.ContactStatus + ",  " + cpiName + ".ContactStatus AS " + Field.ContactStatusTranslated + @",
" + cpiName + ".LastEvent AS " + Field.LastEvent + ",  " + cpiName + ".LastEvent AS " + Field.LastEventTranslated + ",  " + cpiName + ".LastEventDate AS " + Field.LastEventDate + ", " + cpiName + ".Informed AS " + Field.Informed + ", " + cpiName + ".Notes  AS " + Field.Notes + @"
FROM " + cpiName + " " + deptJoin + @" " + cemName + " ON " + cemName + ".ID=" + cpiName + ".ContactEmpID LEFT JOIN " + cotName + " ON " + cotName + ".ID=" + cpiName + @".OwnerTypeID
WHERE " + cpiName + ".CollID =" + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ORDER BY " + cpiName + ".Name";

			FieldHeader = true;
			ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

			MergeStart += HandleMergeStart;
		}

		private void HandleMergeStart(object sender, EventArgs e)
		{
			// With no data set there is nothing to rewrite.
			if (DataSet == null)
				return;

			DataTable dataTable = DataSet.Tables[0];
			DataColumn keyCol = dataTable.Columns[Field.NumberSort];
			DataColumn ecStatusCol;
			DataColumn eventTypeCol;
			DataColumn ecStatusTranslatedCol = dataTable.Columns[Field.ContactStatusTranslated];
			ecStatusCol = dataTable.Columns[Field.ContactStatus];
			DataColumn eventTypeTranslatedCol = dataTable.Columns[Field.LastEventTranslated];
			DataColumn contactedTranslatedCol = dataTable.Columns[Field.ContactedTranslated];
			eventTypeCol = dataTable.Columns[Field.LastEvent];
			DataColumn lastEventDateCol = dataTable.Columns[Field.LastEventDate];

			string strVal;
			foreach (DataRow dr in dataTable.Rows)
			{
				// BeginEdit and EndEdit apply the row's changes as one edit.
				dr.BeginEdit();

				ReportUtility.UseDefaultLanguageValues(dr);

				// An empty status or event code skips translation, so this step leaves the
				// translated column as it is.
				strVal = Field.ToString(dr[ecStatusCol]);
				if (strVal.Length > 0)
					dr[ecStatusTranslatedCol] = System.Enum.GetName(typeof(ExtContactStatusType), dr[ecStatusCol]);

				strVal = Field.ToString(dr[eventTypeCol]);
				if (strVal.Length > 0)
					dr[eventTypeTranslatedCol] = System.Enum.GetName(typeof(EventType), dr[eventTypeCol]);

				// A NumberSort of 3 writes "Yes"; 0 or no value leaves ContactedTranslated
				// untouched.
				if (Field.HasValue(dr[keyCol]) && Convert.ToInt32(dr[keyCol]) != 0)
					dr[contactedTranslatedCol] = Field.Yes;

				strVal = Field.ToString(dr[lastEventDateCol]);
				// The date is read as a string before Misc.ToISODate reformats it.
				dr[lastEventDateCol] = Misc.ToISODate(strVal);

				dr.EndEdit();
			}

			// These columns are removed only after the loop because every row reads them. The
			// Contacted column is kept.
			dataTable.Columns.Remove(eventTypeCol);
			dataTable.Columns.Remove(ecStatusCol);
			dataTable.Columns.Remove(keyCol);
		}

		/// <summary>
		/// The column names of the contact export, with the value tests of
		/// Caltevan.Data.Rules.Field that this class uses under the same name.
		/// </summary>
		private static class Field
		{
			public const string SourceName = "SourceName";
			public const string Address = "Address";
			public const string HomePage = "HomePage";
			public const string Email = "Email";
			public const string VATNo = "VATNo";
			public const string OrgNo = "OrgNo";
			public const string Segment = "Segment";
			public const string Contacted = "Contacted";
			public const string ContactedTranslated = "ContactedTranslated";
			public const string EmployeeName = "EmployeeName";
			public const string ContactStatus = "ContactStatus";
			public const string ContactStatusTranslated = "ContactStatusTranslated";
			public const string LastEvent = "LastEvent";
			public const string LastEventTranslated = "LastEventTranslated";
			public const string LastEventDate = "LastEventDate";
			public const string Informed = "Informed";
			public const string Notes = "Notes";
			public const string NumberSort = "NumberSort";
			/// <summary>Marker written into ContactedTranslated.</summary>
			public const string Yes = "Yes";

			/// <summary>
			/// These wrappers delegate to Caltevan.Data.Rules.Field, because this nested Field
			/// hides that name inside the class.
			/// </summary>
			public static string ToString(object value)
			{
				return Caltevan.Data.Rules.Field.ToString(value);
			}

			public static bool HasValue(object value)
			{
				return Caltevan.Data.Rules.Field.HasValue(value);
			}
		}
	}
}
