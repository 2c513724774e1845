/*
 * Applies the save rules for contact rows. Table validation raises SyncTable once and then
 * validates each row by index. Row validation ends the edit and lets SyncRow subscribers adjust
 * the row. It skips rows that are deleted, detached or unchanged. It then fills defaults, strips
 * trailing commas, rebuilds the full name and records column errors. The ID is settled first
 * because the code default and the duplicate-code query both use it.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Access;

namespace Pellavo.Data.Rules
{
	public class ExtContactTableRules : DataTableRules
	{
		/// <summary>
		/// One generator per rules instance, used only for rows that have no stored original ID.
		/// </summary>
		IdGen idGen = new IdGen();

		public ExtContactTableRules() : base()
		{
		}

		public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;
		public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			ExtContactTable dt = (ExtContactTable)dtBase;

			if (SyncTable != null)
				SyncTable(dt, new EventArgs());

			for (int lp = 0 ; lp < dt.Count ; lp ++)
				Validate(dbSettings, dt[lp], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
            ExtContactTableRow rw = (ExtContactTableRow)rwBase;

            if (rw.HasErrors)
                rw.ClearErrors();

			// End Edit, otherwise row is not in the updated state
			rw.EndEdit();

			// Ignore deleted row
			if (rw.RowState == DataRowState.Deleted)
				return;

			// Do any extra syncs...
			if (SyncRow != null)
				SyncRow(rw, new EventArgs());

			// Ignore deleted or detached row
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;

			// Don't bother validating unchanged row
			if (rw.RowState == DataRowState.Unchanged)
				return;

			// Try to get a new ID which is not already in use
			if (!rw.HasVersion(DataRowVersion.Original) || !Field.HasValue(rw[rw.Table.ColContactID, DataRowVersion.Original]))
			{
				// A row never saved, or saved without an ID, gets a fresh ID from the generator.
				rw.ValContactID = idGen.NextId(dbSettings, rw.Table);				
			}
			else if (Field.HasChanged(rw, rw.Table.ColContactID) && rw.HasVersion(DataRowVersion.Original))
			{
				// A stored ID may not change, so an edited value is put back to its original
				// version.
				rw.ValContactID = rw[rw.Table.ColContactID, DataRowVersion.Original];
			}

			if (Convert.IsDBNull(rw.ValContactIDRef))
				rw.ValContactIDRef = rw.ValContactID;

			// An empty code defaults to the ID as text, so a row with ID 42 gets code "42".
			if (!Field.HasValue(rw.ValContactCode))
				rw.ValContactCode = Field.ToString(rw.ValContactID);

			// Runs after the code default so that a defaulted code is checked too; a clash is
			// recorded on the row, not thrown.
			IsContactCodeInUse(dbSettings, rw);

			string temp = Field.ToString(rw.ValContactName);
			// TrimEnd removes every trailing comma of either kind, so "Smith,，" becomes "Smith";
			// the same rule is repeated for the second name and each address line.
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValContactName = temp.TrimEnd(new char[]{',', '，'});

			temp = Field.ToString(rw.ValContactName2);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValContactName2 = temp.TrimEnd(new char[]{',', '，'});

			// Built after both names are trimmed, so "Smith," and "Anna" give "Smith, Anna" with
			// no doubled comma.
			rw.ValContactNameFull = CreateFullName(rw);

			temp = Field.ToString(rw.ValAddress);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValAddress = temp.TrimEnd(new char[]{',', '，'});

			temp = Field.ToString(rw.ValAddress2);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValAddress2 = temp.TrimEnd(new char[]{',', '，'});

			temp = Field.ToString(rw.ValAddress3);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValAddress3 = temp.TrimEnd(new char[]{',', '，'});

			temp = Field.ToString(rw.ValDeliveryAddress);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValDeliveryAddress = temp.TrimEnd(new char[]{',', '，'});

			temp = Field.ToString(rw.ValDeliveryAddress2);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValDeliveryAddress2 = temp.TrimEnd(new char[]{',', '，'});

			temp = Field.ToString(rw.ValDeliveryAddress3);
			if (temp.EndsWith(",") || temp.EndsWith("，"))
				rw.ValDeliveryAddress3 = temp.TrimEnd(new char[]{',', '，'});

			if (!EMailAddress.IsValid(rw.ValDeliveryEMail))
				rw.SetColumnError(rw.Table.ColDeliveryEMail, DataTableRules.ValueInvalidText());

			if (!EMailAddress.IsValid(rw.ValEMail))
				rw.SetColumnError(rw.Table.ColEMail, DataTableRules.ValueInvalidText());

			if (!EMailAddress.IsValid(rw.ValEMail2))
				rw.SetColumnError(rw.Table.ColEMail2, DataTableRules.ValueInvalidText());

			if (Convert.IsDBNull(rw.ValIpenMember))
				rw.ValIpenMember = false;

			// An empty template passes; any other must hold a #CONTACT_ or #*_ placeholder.
			if (!IsValidTemplate(Field.ToString(rw.ValRelationTemplate)))
				rw.SetColumnError(rw.Table.ColRelationTemplate, Resources.TEMPLATE_INVALID);

			if (Convert.IsDBNull(rw.ValStatus))
				rw.ValStatus = ExtContactStatusType.Active;
			
			PostValidate(rw);
		}

		/// <summary>Creates the full name of the contact.</summary>
		public static string CreateFullName(ExtContactTableRow rw)
		{
			string name = Field.ToString(rw.ValContactName);
			if (Field.HasValue(rw.ValContactName2))
				name += ", " + Field.ToString(rw.ValContactName2);

			return name;
		}

		/// <summary>Checks if relation template is valid</summary>
		public static bool IsValidTemplate(string relTemplate)
		{
			if (relTemplate.Length == 0)
				return true;

			// Rewriting #CONTACT_ to #*_ lets one Contains check accept either marker: "Dear
			// #CONTACT_NAME" passes, "Dear Sir" fails.
			relTemplate = relTemplate.Replace("#CONTACT_", "#*_");
			return relTemplate.Contains("#*_");
		}

		/// <summary>Checks if another contact has the same contact code</summary>
		static void IsContactCodeInUse(DbSettings dbSettings, ExtContactTableRow rw)
		{
			if (!Field.HasValue(rw.ValContactCode))
				return;

			CodeAccess da = new CodeAccess(dbSettings);

			try
			{
				// The row's ID is passed with the code; a match sets the same message on the code
				// column and on the row.
				if (da.IsContactCodeInUse(rw.ValContactCode, rw.ValContactID))
				{
					string errorMsg = Resources.UNIQUEVALUEEXISTS;
					rw.SetColumnError(rw.Table.ColContactCode, errorMsg);
					rw.RowError = errorMsg;
				}
			}
			finally
			{
				// Disposed in finally so the access object is released even when the query throws.
				da.Dispose();
			}
		}
	}
}
