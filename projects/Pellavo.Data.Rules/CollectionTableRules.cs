namespace Pellavo.Data.Rules
{
	using System;
	using System.Data;
	using System.Diagnostics;

	using Caltevan.Data.Access;
	using Caltevan.Data.Rules;
	using Pellavo.Data.Access;
	using Pellavo.Data.Common;

	using TRow = Pellavo.Data.Common.CollectionTableRow;

	/// <summary>
	/// Rules for the CollectionTable class.
	/// Define rules for this type of datatable and call DataSetRules when it happens automatically.
	/// </summary>
	public class CollectionTableRules : DataTableRules
	{
		/// <summary>
		/// Handle events for the SyncTable method.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;

		/// <summary>
		/// Handle events for the SyncRow method.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		/// <summary>
		/// Make unique IDs.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IdGen idGen = new IdGen();

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionTableRules"/> class.
		/// </summary>
		public CollectionTableRules()
		{
		}

		/// <summary>
		/// Format a seek made from a table control.
		/// </summary>
		/// <param name="rwBase">The criteria data.</param>
		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			CollectionTable dt = (CollectionTable)dtBase;

			if (this.SyncTable != null)
				this.SyncTable(dtBase, new EventArgs());

			for (int i = 0; i < dt.Count; i++)
				Validate(dbSettings, dt[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			TRow rw = (TRow)rwBase;

			// Remove old errors.
			if (rw.HasErrors)
				rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted)
				return;

			if (this.SyncRow != null)
				this.SyncRow(rw, new EventArgs());

			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;

			if (rw.RowState == DataRowState.Unchanged)
				return;

			if (Convert.IsDBNull(rw.ValCollID))
				rw.ValCollID = this.idGen.NextId(dbSettings, rw.Table);

			// ValCollUuid
			if (!Field.HasValue(rw.ValCollUuid))
				rw.ValCollUuid = Guid.NewGuid().ToString();

			// ValCollCode
			rw.ValCollCode = Field.ToString(rw.ValCollCode).ToUpper();

			// ValUseAccNoCons
			if (Convert.IsDBNull(rw.ValUseAccNoCons))
				rw.ValUseAccNoCons = 0;

			// ValUseUniqueItemNo
			if (Convert.IsDBNull(rw.ValUseUniqueItemNo))
				rw.ValUseUniqueItemNo = true;

			// Validering og utledning av AccNoFormat (gyldig format og formatering av objektnr.)
			ValidateAccFormat(rw);

			// ValEMail
			// Validate format.
			if (!EMailAddress.IsValid(rw.ValEMail))
				rw.SetColumnError(rw.Table.ColEMail, DataTableRules.ValueInvalidText());

			//ValPublishPersonInfo
			if (Convert.IsDBNull(rw.ValPublishPersonInfo))
				rw.ValPublishPersonInfo = true;

			// ValNameLinkSource
			if (Field.ToValue(rw.ValNameLinkSource) == null)
				rw.ValNameLinkSource = 0;

			this.PostValidate(rw);
		}

		/// <summary>
		/// Parse acc.no format.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static string ParseAccFormat(TRow rw)
		{
			string deaf = "[NN][Inst][S:n:0]";
			if (!Field.HasValue(rw.ValAccNoFormat))
				rw.ValAccNoFormat = deaf;

			try
			{
				return Field.ToString(rw.ValAccNoFormat)
					.Replace("[É]", "[T:0:É]")
					.Replace("[S", "[N")
					.Replace("[Ö", "[Ö1")
					.Replace("[s", "[n")
					.Replace("[Ix", "[Ix1")
					.Replace("[I", "[T")
					.Replace("[i", "[t");
			}
			catch
			{
				return null;
			}
		}

		private static void ValidateAccFormat(TRow rw)
		{
			try 
			{
				string type = ParseAccFormat(rw);
				int startobj = type.IndexOf('[') + 1;
				int lengthobj = type.IndexOf(']') - startobj;
				string objObjNo = type.Substring(startobj, lengthobj);
				rw.ValObjectNoFormat = objObjNo;
					
				string itemobj = type.Replace("[S]", string.Empty).Replace("[I]", string.Empty);
				rw.ValItemNoFormat = itemobj;
			}
			catch 
			{
				rw.SetColumnError(rw.Table.ColAccNoFormat, DataTableRules.ValueInvalidText());
			}
		}

		/// <summary>
		/// Get data in the CollectionTable for a specific collection.
		/// </summary>
		/// <param name="tblColl">The CollectionTable.</param>
		/// <param name="collID">Current CollID.</param>
		/// <returns></returns>
		public static TRow GetCollData(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return null;

			return tblColl.FindByCollID((int)collID);
		}

		/// <summary>
		/// Check if the collection's item numbering include letters.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static bool UseAlphaItemNo(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return false;

			return UseAlphaItemNo(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Check if the collection's item numbering include letters.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static bool UseAlphaItemNo(TRow rw)
		{
			if (rw == null)
				return false;

			return Field.ToString(rw.ValItemNoFormat).Contains("[y]");
		}

		/// <summary>
		/// Check if the collection's item numbering include year in acc.no.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static bool UseAccYear(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return false;

			return UseAccYear(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Check if the collection's item numbering include year in acc.no.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static bool UseAccYear(TRow rw)
		{
			if (rw == null)
				return false;

			AccNoType accNoType = (AccNoType)Convert.ToInt32(rw.ValAccNoType);

			return accNoType == AccNoType.Year_series_auto || accNoType == AccNoType.Year_series_manual;
		}

		/// <summary>
		/// Check if collection objects have a common acc.no.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static bool UseAccNoCons(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return false;

			return UseAccNoCons(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Check if collection objects have a common acc.no.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static bool UseAccNoCons(TRow rw)
		{
			if (rw == null)
				return false;

			return rw.ValUseAccNoCons.Equals(1);
		}

		/// <summary>
		/// Check if objects in a collection share a unique item no.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static bool UseUniqueItemNo(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return false;

			return UseUniqueItemNo(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Check if objects in a collection share a unique item no.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static bool UseUniqueItemNo(TRow rw)
		{
			if (rw == null)
				return false;

			return rw.ValUseUniqueItemNo.Equals(true);
		}

		/// <summary>
		/// Get the collection type.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static CollType GetCollType(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return CollType.Preserved;

			return GetCollType(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Get the collection type.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static CollType GetCollType(TRow rw)
		{
			if (rw == null || !Field.HasValue(rw.ValCollType))
				return CollType.Preserved;

			return (CollType)Convert.ToInt32(rw.ValCollType);
		}

		/// <summary>
		/// Get the PURL prefix (usually the domain name).
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static string GetPURLPrefix(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return string.Empty;

			return GetPURLPrefix(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Get the PURL prefix (usually the domain name).
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static string GetPURLPrefix(TRow rw)
		{
			if (rw == null)
				return string.Empty;

			return Field.ToString(rw.ValPURLPrefix);
		}

		/// <summary>
		/// Get URL to image library. At the moment this function replaces [Inst] with CollCode.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static string GetImageLibURL(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return string.Empty;

			return GetImageLibURL(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Get URL to image library. At the moment this function replaces [Inst] with CollCode.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static string GetImageLibURL(TRow rw)
		{
			if (rw == null)
				return string.Empty;

			return Field.ToString(rw.ValImageLibURL).Replace("[Inst]", "[Samling]").Replace("[Type]", "[Registratortype]");
		}

		/// <summary>
		/// Check if person information shall be publsihed.
		/// </summary>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static bool PublishPersonInfo(CollectionTable tblColl, object collID)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return false;

			return PublishPersonInfo(tblColl.FindByCollID((int)collID));
		}

		/// <summary>
		/// Check if person information shall be publsihed.
		/// </summary>
		/// <param name="rw"></param>
		/// <returns></returns>
		public static bool PublishPersonInfo(TRow rw)
		{
			if (rw == null || Convert.IsDBNull(rw.ValPublishPersonInfo))
				return true;

			return Convert.ToInt32(rw.ValPublishPersonInfo) == 1;
		}

		/// <summary>
		/// Get Ander split into single tax groups (also see [my:AgeMgtTaxGroup] and [my:AgeMgtAlterMgmtTaxGroup).
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <returns></returns>
		public static string GetTaxGroup(DbSettings dbSettings, CollectionTable tblColl, object collID)
		{
			return GetTaxGroup(dbSettings, tblColl, collID, null, null, false);
		}

		/// <summary>
		/// Get Ander split into single tax groups (also see [my:AgeMgtTaxGroup] and [my:AgeMgtAlterMgmtTaxGroup).
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="tblColl"></param>
		/// <param name="collID"></param>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public static string GetTaxGroup(DbSettings dbSettings, CollectionTable tblColl, object collID, string tablename, string prefix, bool inclHigher)
		{
			if (!Field.HasValue(collID) || collID.Equals(0))
				return string.Empty;

			TRow rwColl = tblColl.FindByCollID((int)collID);
			return GetTaxGroup(dbSettings, rwColl, tablename, prefix, inclHigher);
		}

		/// <summary>
		/// Get Ander split into single tax groups (also see [my:AgeMgtTaxGroup] and [my:AgeMgtAlterMgmtTaxGroup).
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="rw"></param>
		/// <param name="tablename"></param>
		/// <returns></returns>
		public static string GetTaxGroup(DbSettings dbSettings, TRow rw, string tablename, string prefix, bool inclHigher)
		{
			if (rw == null || !Field.HasValue(rw.ValTaxGroups))
				return string.Empty;

			string[] taxGroups = Field.ToString(rw.ValTaxGroups).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

			if (taxGroups.Length == 0)
				return string.Empty;

			TaxGroupTable tblTaxGroup = new TaxGroupTable();
			TaxGroupTableRow rwTaxGroup = tblTaxGroup.NewRow();
			tablename = !string.IsNullOrEmpty(tablename) ? tablename + "." : string.Empty;
			prefix = !string.IsNullOrEmpty(prefix) ? prefix + "_" : string.Empty;

			System.Text.StringBuilder sreturn = new System.Text.StringBuilder();

			foreach (string taxGroupID in taxGroups)
			{
				if (LookupData(dbSettings, tblTaxGroup, taxGroupID, rwTaxGroup))
				{
					if (sreturn.Length > 0)
						sreturn.Append("','");

					sreturn.Append(tablename + "GroupID IN (" + Field.ToString(rwTaxGroup.ValGroupTree) + "00)");

          if (inclHigher)
            sreturn.Append(" OR " + tablename + "GroupID IN (" + Field.ToString(rwTaxGroup.ValGroupTree) + ") OR " + tablename + "GroupID IS NULL");
				}
			}

			if (sreturn.Length > 0)
				sreturn.Insert(0, prefix + "TaxGroup|').toString().split('|')|").Append(")");

			return sreturn.ToString();
		}
	}
}
