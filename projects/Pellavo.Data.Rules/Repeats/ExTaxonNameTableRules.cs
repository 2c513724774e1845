/*
 * Validates the rows of an ExTaxonNameTable and builds a display name for each row that lacks one.
 * Table validation raises SyncTable once, then runs row validation on a snapshot of the rows. Row
 * validation resets the row's errors, raises SyncRow, and skips rows that are not new or modified.
 * Otherwise it assigns an ID, fills in default statuses, sets column errors for missing or
 * inconsistent fields, and calls CreateName when ValTaxonName is empty. CreateName joins the group
 * name, species, infraspecific parts, cultivar fields and the names of two linked hybrid parent
 * rows, and passes the result through Hybrid.TranslateName.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules {

    /// <summary>
    /// All rows validated by one instance share the single IdGen below.
    /// </summary>
    public class ExTaxonNameTableRules : DataTableRules {

        /// <inheritdoc />
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <inheritdoc />
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Gives a new ID to each row whose ValExItemID is DBNull or negative, using the row's own
        /// table.
        /// </summary>
        readonly IdGen idGen = new IdGen();

        /// <inheritdoc />
        public override void FormatSeek(DataRow rwBase) {}

        /// <inheritdoc />
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
            // The cast throws if dtBase is not an ExTaxonNameTable.
            var table = (Common.ExTaxonNameTable) dtBase;

            // Raised once per call, before any row is checked.
            if (null!=SyncTable) SyncTable(dtBase, new EventArgs());

            // Iterating a copy lets rows be removed from the table during validation without
            // breaking the loop; removed rows show as Detached and are skipped.
            var rows = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(rows, 0);
            foreach (var row in rows)
                if (row.RowState!=DataRowState.Detached)
                    Validate(dbSettings, row, lookupDataSet);
		}

        /// <inheritdoc />
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
            var rw = (Common.ExTaxonNameTableRow) rwBase;

            // Clearing first means the row carries only the errors found in this pass, including
            // when it returns early below.
            if (rw.HasErrors) rw.ClearErrors();
			// Committing a pending edit first makes RowState reflect that edit before it is
			// tested.
			rw.EndEdit();

			// Deleted rows return before SyncRow is raised.
			if (rw.RowState==DataRowState.Deleted) return;
            if (null!=SyncRow) SyncRow(rw, new EventArgs());

			// Tested again because a SyncRow handler may have deleted or removed the row.
			if (rw.RowState==DataRowState.Deleted   ||
				rw.RowState==DataRowState.Detached  )
                return;

			// Unchanged rows get no ID, defaults or checks; only their old errors are cleared.
			if (rw.RowState==DataRowState.Unchanged )
                return;

            // Supplies the TaxRankTable that FindInfraRank searches for infra type abbreviations.
            var ds = (Common.CodeDataSet) lookupDataSet.GetDataSet(ConfigExLookup.ClassID);

			#region ID

			// ID
			if (Convert.IsDBNull(rw.ValExItemID) ||
				Convert.ToInt32 (rw.ValExItemID)<0)
                rw.ValExItemID = idGen.NextId(dbSettings, rw.Table);

			#endregion

			// Read once; the checks that infra type and name come in pairs apply only under
			// Botanical.
			var nomenclType = SysConfig.Value.NomenclType;

            #region Status

            // DBNull statuses are replaced with None, so later comparisons see a value.
            if (Convert.IsDBNull(rw.ValExItemStatus))
                rw.ValExItemStatus = ExItemStatusType.None;

            if (Convert.IsDBNull(rw.ValExUpdKind))
                rw.ValExUpdKind = ExUpdKindType.None;

            // ValExUpdKind
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValNameID))
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

            // When the update kind equals 0 the method returns here, after the update kind check
            // but with no field checks, no name creation and no PostValidate.
            if (rw.ValExUpdKind.Equals(0))
                return;

			#endregion

			#region Empty Fields
            
			EmptyField.ValidateByRow(rw,
				rw.Table.ColInfraGroupName,
				rw.Table.ColInfraGroupID);
            
			EmptyField.ValidateByRow(rw);

			#endregion

            #region Mandatories

			// TaxonID
			if (!Field.HasValue(rw.ValTaxonID))
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());

			// ValNameStatus
            if (Convert.IsDBNull(rw.ValNameStatus))
				rw.ValNameStatus = NameStatusType.Accepted;

			// ValGroupID
			if (!Field.HasValue(rw.ValGroupID))
				rw.SetColumnError(rw.Table.ColGroupID, ValueMissingText());

			#endregion

			#region Check

			// Species
    		if (Field.ToString(rw.ValSpecies).IndexOf(
    			Constants.CharWhiteSpace.ToString(),
				StringComparison.InvariantCultureIgnoreCase)>=0)
    			rw.SetColumnError(rw.Table.ColSpecies, ValueInvalidText());

			// SpeciesAuthor
			if (!Field.HasValue(rw.ValSpecies) && Field.HasValue(rw.ValSpeciesAuthor))
				rw.SetColumnError(rw.Table.ColSpeciesAuthor, ValueInvalidText());
   
            // InfraType1
            if (Field.HasValue(rw.ValInfraType1))
            {
                // Null means the abbreviation is unknown or names a rank at level 8 or lower.
                var row = FindInfraRank(Field.ToString(rw.ValInfraType1), ds.TaxRankTable);
                if (row == null) rw.SetColumnError(rw.Table.ColInfraType1, ValueInvalidText());
            }

			// InfraName1
			if (Field.ToString(rw.ValInfraName1).IndexOf(
					Constants.CharWhiteSpace.ToString(), 
					StringComparison.InvariantCultureIgnoreCase) >= 0
				)
				rw.SetColumnError(rw.Table.ColInfraName1, ValueInvalidText());

			// Under Botanical, a type and a name must be both present or both absent; a type with
			// an empty name marks both columns.
			if (Field.HasValue(rw.ValInfraType1) !=
				Field.HasValue(rw.ValInfraName1) && nomenclType == NomenclType.Botanical
				)
			{
				rw.SetColumnError(rw.Table.ColInfraType1, ValueInvalidText());
				rw.SetColumnError(rw.Table.ColInfraName1, ValueInvalidText());
			}

			// InfraAuthor1
			if (!Field.HasValue(rw.ValInfraName1) && Field.HasValue(rw.ValInfraAuthor1))
				rw.SetColumnError(rw.Table.ColInfraAuthor1, ValueInvalidText());
            
            // InfraType2
            if (Field.HasValue(rw.ValInfraType2))
            {
                var row = FindInfraRank(Field.ToString(rw.ValInfraType2), ds.TaxRankTable);
                if (row == null) rw.SetColumnError(rw.Table.ColInfraType2, ValueInvalidText());
            }

			// InfraName2
			if (Field.ToString(rw.ValInfraName2).IndexOf(
					Constants.CharWhiteSpace.ToString(), 
					StringComparison.InvariantCultureIgnoreCase) >= 0
				)
				rw.SetColumnError(rw.Table.ColInfraName2, ValueInvalidText());

			if (Field.HasValue(rw.ValInfraType2) !=
				Field.HasValue(rw.ValInfraName2) && nomenclType == NomenclType.Botanical
				)
			{
				rw.SetColumnError(rw.Table.ColInfraType2, ValueInvalidText());
				rw.SetColumnError(rw.Table.ColInfraName2, ValueInvalidText());
			}

			// Infra levels must be filled in order: a level 2 type without a level 1 type marks
			// level 1 as missing.
			if (Field.HasValue(rw.ValInfraType2) && !Field.HasValue(rw.ValInfraType1))
				rw.SetColumnError(rw.Table.ColInfraType1, ValueMissingText());

			if (Field.HasValue(rw.ValInfraName2) && !Field.HasValue(rw.ValInfraName1))
				rw.SetColumnError(rw.Table.ColInfraName1, ValueMissingText());

			// InfraAuthor2
			if (!Field.HasValue(rw.ValInfraName2) && Field.HasValue(rw.ValInfraAuthor2))
				rw.SetColumnError(rw.Table.ColInfraAuthor2, ValueInvalidText());
            
            // InfraType3
            if (Field.HasValue(rw.ValInfraType3))
            {
                var row = FindInfraRank(Field.ToString(rw.ValInfraType3), ds.TaxRankTable);
                if (row == null) rw.SetColumnError(rw.Table.ColInfraType3, ValueInvalidText());
            }

			// InfraName3
			if (Field.ToString(rw.ValInfraName3).IndexOf(
					Constants.CharWhiteSpace.ToString(), 
					StringComparison.InvariantCultureIgnoreCase) >= 0
				)
				rw.SetColumnError(rw.Table.ColInfraName3, ValueInvalidText());

			if (Field.HasValue(rw.ValInfraType3) !=
				Field.HasValue(rw.ValInfraName3) && nomenclType == NomenclType.Botanical
				)
			{
				rw.SetColumnError(rw.Table.ColInfraType3, ValueInvalidText());
				rw.SetColumnError(rw.Table.ColInfraName3, ValueInvalidText());
			}

			// Only the level directly above is checked here; a gap at level 1 is caught by the
			// level 2 checks.
			if (Field.HasValue(rw.ValInfraType3) && !Field.HasValue(rw.ValInfraType2))
				rw.SetColumnError(rw.Table.ColInfraType2, ValueMissingText());

			if (Field.HasValue(rw.ValInfraName3) && !Field.HasValue(rw.ValInfraName2))
				rw.SetColumnError(rw.Table.ColInfraName2, ValueMissingText());

			// InfraAuthor3
			if (!Field.HasValue(rw.ValInfraName3) && Field.HasValue(rw.ValInfraAuthor3))
				rw.SetColumnError(rw.Table.ColInfraAuthor3, ValueInvalidText());


			// TradeName
			if (Field.HasValue(rw.ValTradeName))
			{
				// Both quote styles end up as the acute accent \xB4. The order matters: double
				// quotes become single quotes first, then all single quotes become \xB4, so Ab"c'd
				// becomes Ab´c´d. Double primes are handled the same way.
				var name = Field.ToString(rw.ValTradeName);
				name = name.Replace("\"", "\'").Replace("\'", "\xB4");
				name = name.Replace("″", "′").Replace("′", "\xB4");
				rw.ValTradeName = name;
			}

			// TaxonNameHyb1
			if (Field.HasValue(rw.ValTaxonNameHyb1) &&
				!Field.HasValue(rw.ValNameID1)
				)
				rw.SetColumnError(rw.Table.ColTaxonNameHyb1, ValueInvalidText());
   
			// A row may not name itself as hybrid parent 1.
			if (Field.HasValue(rw.ValNameID1) && rw.ValNameID.Equals(rw.ValNameID1))
				rw.SetColumnError(rw.Table.ColTaxonNameHyb1, ValueInvalidText());
            
			// TaxonNameHyb2
			if (Field.HasValue(rw.ValTaxonNameHyb2) &&
				!Field.HasValue(rw.ValNameID2)
				)
				rw.SetColumnError(rw.Table.ColTaxonNameHyb2, ValueInvalidText());

			// Same rule for parent 2.
			if (Field.HasValue(rw.ValNameID2) && rw.ValNameID.Equals(rw.ValNameID2))
				rw.SetColumnError(rw.Table.ColTaxonNameHyb2, ValueInvalidText());

			// InfraGroupName
			if (Field.HasValue(rw.ValInfraGroupName) && !Field.HasValue(rw.ValInfraGroupID))
				rw.SetColumnError(rw.Table.ColInfraGroupName, ValueInvalidText());

			#endregion

			#region Postprocess

			// A name already in ValTaxonName is kept; a name is generated only when the field is
			// empty.
			if (!Field.HasValue(rw.ValTaxonName)) rw.ValTaxonName = CreateName(dbSettings, rw);

			#endregion

            // Runs only for rows that pass every early return above.
            PostValidate(rw);
        }

		/// <summary>
		/// Returns an empty string when GroupID is empty or the group is not found in
		/// ExTaxGroupTable; the cast needs the row's table to belong to an ExJobDataSet.
		/// </summary>
		public static string CreateName(DbSettings dbSettings, Common.ExTaxonNameTableRow rw) {
			var name = string.Empty;

			// GroupID
			if (Field.ToValue(rw.ValGroupID) == null) return name;

			var tableGrp = ((Common.ExJobDataSet) rw.Table.DataSet).ExTaxGroupTable;
			var rwGrp = FindRowByField(tableGrp, tableGrp.ColGroupID, Field.ToString(rw.ValGroupID)) as Common.ExTaxGroupTableRow;
			if (rwGrp == null) return name;

			var groupName = Field.ToString(rwGrp.ValGroupName);
			name += groupName;

            // The parent rows are looked up first and appended after the botanical or zoological
            // part.
            var rwName1 = TaxonNameTableRules.GetTaxonNameRow(dbSettings, rw.ValNameID1);
            var rwName2 = TaxonNameTableRules.GetTaxonNameRow(dbSettings, rw.ValNameID2);

			var nomenclType = SysConfig.Value.NomenclType;

			#region Botanical name

			if (nomenclType == NomenclType.Botanical)
			{
				/* create cultivar name */
				var isCultivArt = 
					!DbSysConfig.UseSpecialConfig(dbSettings, ConfigSpecial.CultivArt) || 
					Field.HasValue(rw.ValCultivarGroup);

				if (Field.HasValue(rw.ValSpecies))
					name += " " + Field.ToString(rw.ValSpecies);

				name += TaxonNameTableRules.CreateInfraName(rw.ValInfraType1, rw.ValInfraName1, isCultivArt);
				name += TaxonNameTableRules.CreateInfraName(rw.ValInfraType2, rw.ValInfraName2, isCultivArt);
				name += TaxonNameTableRules.CreateInfraName(rw.ValInfraType3, rw.ValInfraName3, isCultivArt);

				// The cultivar group gets Hybrid.CultivarCharacter appended and is wrapped in
				// Quotes1 and Quotes2 only when a cultivar follows it.
				if (Field.HasValue(rw.ValCultivarGroup)) {
					var value = Field.ToString(rw.ValCultivarGroup) + Hybrid.CultivarCharacter;
					if (Field.HasValue(rw.ValCultivar))
						value = Constants.Quotes1 + value + Constants.Quotes2;
					name += " " + value;
				}

				if (Field.HasValue(rw.ValCultivar))
					name += " " + Field.ToString(rw.ValCultivar);

				if (Field.HasValue(rw.ValTradeName))
					name += " " + Field.ToString(rw.ValTradeName);
			}

			#endregion

			#region Zoological name

			else if (nomenclType == NomenclType.Zoological)
			{
				if (Field.HasValue(rw.ValSpecies))
					name += " " + Field.ToString(rw.ValSpecies);

                if (Field.HasValue(rw.ValInfraName1))
                    name += " " + Field.ToString(rw.ValInfraName1);

                if (Field.HasValue(rw.ValInfraName2))
                    name += " " + Field.ToString(rw.ValInfraName2);

                if (Field.HasValue(rw.ValInfraName3))
                    name += " " + Field.ToString(rw.ValInfraName3);
			}

			#endregion

			#region Name1

			if (rwName1 != null)
			{
				var text = Field.ToString(rwName1.ValTaxonName);
				// For a parent in the same group, a text starting with the group name has that
				// name shortened. The first 1, 2 or 3 characters are kept (more when it starts
				// with Quote or Quotes1) and the rest becomes InfraRankChar. For example, group
				// "Abc" and text "Abc def" give "A" + InfraRankChar + " def".
				if (rw.ValGroupID.Equals(rwName1.ValGroupID))
				{
					var groupName1 = Field.ToString(groupName);
					var groupNameFrom = groupName1.StartsWith(Constants.Quotes1) ? 3 :
						groupName1.StartsWith(Constants.Quote) ? 2 : 1 ;
					if (text.StartsWith(groupName1))
						text = text.Remove(groupNameFrom, groupName1.Length-groupNameFrom).Insert(groupNameFrom, Constants.InfraRankChar);

					// Underscores in the species become spaces. The hybrid marker text becomes
					// Quote, and a leading HybridMarkerASCII is swapped for Quote. A matching
					// prefix is then removed from the parent text, along with the spaces after it.
					groupName1 = Field.ToString(rw.ValSpecies).Replace(Constants.CharUnderscore, Constants.CharWhiteSpace);
					if (groupName1==Constants.HybridMarkerText) groupName1 = Constants.Quote;
					else if (groupName1.Length>=2 && groupName1.Substring(0, 2)==Constants.HybridMarkerASCII) groupName1 = Constants.Quote + groupName1.Substring(1);
					if (text.StartsWith(groupName1)) text = text.Remove(0, groupName1.Length).TrimStart();
				}
				// The parent name is quoted when it starts with Quote or has hybrid parents of its
				// own.
				if (text.StartsWith(Constants.Quote) || Field.HasValue(rwName1.ValNameID1) || Field.HasValue(rwName1.ValNameID2))
					text = Constants.Quotes1 + text + Constants.Quotes2;
				// A parent whose text ends up empty adds nothing, not even a space.
				if (text.Length > 0) name += Constants.CharWhiteSpace + text;
			}

			#endregion

			#region Name 2

			// Same steps as parent 1, applied to parent 2.
			if (rwName2 != null)
			{
				var text = Field.ToString(rwName2.ValTaxonName);
				if (rw.ValGroupID.Equals(rwName2.ValGroupID))
				{
					var groupName1 = Field.ToString(groupName);
					var groupNameFrom = groupName1.StartsWith(Constants.Quotes1) ? 3 :
						groupName1.StartsWith(Constants.Quote) ? 2 : 1 ;
					if(text.StartsWith(groupName1))
						text = text.Remove(groupNameFrom, groupName1.Length-groupNameFrom).Insert(groupNameFrom, Constants.InfraRankChar);

					groupName1 = Field.ToString(rw.ValSpecies).Replace(Constants.CharUnderscore, Constants.CharWhiteSpace);
					if (groupName1==Constants.HybridMarkerText) groupName1 = Constants.Quote;
					else if (groupName1.Length>=2 && groupName1.Substring(0, 2)==Constants.HybridMarkerASCII) groupName1 = Constants.Quote + groupName1.Substring(1);
					if (text.StartsWith(groupName1)) text = text.Remove(0, groupName1.Length).TrimStart();
				}
				if (text.StartsWith(Constants.Quote) || Field.HasValue(rwName2.ValNameID1) || Field.HasValue(rwName2.ValNameID2))
					text = Constants.Quotes1 + text + Constants.Quotes2;
				if (text.Length > 0) {
					// When both parents contribute and the name so far contains a space,
					// everything built so far is quoted before parent 2 is added.
					if (rwName1 != null && name.Contains(Constants.CharWhiteSpace)) 
						name = Constants.Quotes1 + name + Constants.Quotes2;
					name += Constants.CharWhiteSpace + text;
				}
			}
			#endregion

			// Every built name, including the bare group name, goes through Hybrid.TranslateName.
			return Hybrid.TranslateName(name).ToString();
		}

		/// <summary>
		/// Matches the abbreviation against ColRankAbbr and treats a rank with level 8 or lower as
		/// not found, so only ranks above level 8 count as infra types.
		/// </summary>
		static Common.TaxRankTableRow FindInfraRank(string rankAbbr, Common.TaxRankTable table) {
			var row = FindRowByField(table, table.ColRankAbbr, rankAbbr) as Common.TaxRankTableRow;
			if (row != null && Convert.ToInt32(row.ValRankLevel) <= 8) row = null;
			return row;
		}

	}

}
