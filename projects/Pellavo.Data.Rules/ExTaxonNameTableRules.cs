/*
 * Validates rows of an ExTaxonNameTable and builds their display taxon names. The table-level
 * Validate raises SyncTable and then runs the row-level Validate on each row. The row-level
 * Validate fills defaults and an ID, then, for added or modified rows whose update kind is not
 * None, marks column errors for missing or inconsistent name parts. Last, if the row has no taxon
 * name, it calls CreateName, which joins group, species, infraspecific, cultivar and trade-name
 * parts with the names of up to two hybrid parents.
 */
namespace Pellavo.Data.Rules
{
	using Caltevan.Data.Access;
	using Caltevan.Data.Rules;
	using Pellavo.Data.Common;
	using System;
	using System.Data;

	public class ExTaxonNameTableRules : DataTableRules
	{
		/// <summary>
		/// Per-instance generator that supplies ExItemID values for rows that have none or a
		/// negative one.
		/// </summary>
		private IdGen idGenerator = new IdGen();

		public ExTaxonNameTableRules()
		{
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}

		/// <summary>
		/// Raises SyncTable once before any row is checked, then validates rows in index order.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			ExTaxonNameTable table = (ExTaxonNameTable)dtBase;
			if (this.SyncTable != null)
			{
				this.SyncTable(dtBase, new EventArgs());
			}
			for (int i = 0; i < table.Count; i++)
			{
				DataRow row = table[i];
				this.Validate(dbSettings, row, lookupDataSet);
				// A detached row has left the table, so the next row moves into index i; stepping
				// back keeps that row from being skipped.
				if (row.RowState == DataRowState.Detached)
				{
					i--;
				}
			}
		}

		/// <summary>
		/// Clears old errors first so that only the problems found in this pass remain on the row.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExTaxonNameTableRow row = (ExTaxonNameTableRow)rwBase;
			if (row.HasErrors)
			{
				row.ClearErrors();
			}
			// Commits any pending edit so that RowState reflects it before the state checks below.
			row.EndEdit();
			if (row.RowState != DataRowState.Deleted)
			{
				// SyncRow may change the row, so the row state is checked again afterwards.
				if (this.SyncRow != null)
				{
					this.SyncRow(row, new EventArgs());
				}
				// Only added or modified rows get defaults and checks; unchanged rows pass without
				// checks.
				if ((((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached)) && (row.RowState != DataRowState.Unchanged)) && ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified)))
				{
					CodeDataSet set = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");
					// A null or negative ID is replaced with a new one from the generator.
					if (Convert.IsDBNull(row.ValExItemID) || (Convert.ToInt32(row.ValExItemID) < 0))
					{
						row.ValExItemID = idGenerator.NextId(dbSettings, row.Table);
					}
					NomenclType nomenclType = SysConfig.Value.NomenclType;
					if (Convert.IsDBNull(row.ValExItemStatus))
					{
						row.ValExItemStatus = ExItemStatusType.None;
					}
					if (Convert.IsDBNull(row.ValExUpdKind))
					{
						row.ValExUpdKind = ExUpdKindType.None;
					}
					if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValNameID))
					{
						row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
					}
					// The field checks below apply only when an update kind other than None is
					// set.
					if (!row.ValExUpdKind.Equals((int)ExUpdKindType.None))
					{
						EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColInfraGroupName, row.Table.ColInfraGroupID);
						EmptyField.ClearAllEmptyMarks(row);
						if (!Field.HasValue(row.ValTaxonID))
						{
							row.SetColumnError(row.Table.ColTaxonID, DataTableRules.ValueMissingText());
						}
						if (Convert.IsDBNull(row.ValNameStatus))
						{
							row.ValNameStatus = NameStatusType.Erroneous_or_missing;
						}
						if (!Field.HasValue(row.ValGroupID))
						{
							row.SetColumnError(row.Table.ColGroupID, DataTableRules.ValueMissingText());
						}
						if (Field.ToString(row.ValSpecies).IndexOf("'", StringComparison.InvariantCultureIgnoreCase) >= 0)
						{
							row.SetColumnError(row.Table.ColSpecies, DataTableRules.ValueInvalidText());
						}
						if (!Field.HasValue(row.ValSpecies) && Field.HasValue(row.ValSpeciesAuthor))
						{
							row.SetColumnError(row.Table.ColSpeciesAuthor, DataTableRules.ValueInvalidText());
						}
						// GetTaxRankRow returns null both for an unknown abbreviation and for a
						// rank at level 8 or lower, so either case marks the type invalid.
						if (Field.HasValue(row.ValInfraType1) && (GetTaxRankRow(Field.ToString(row.ValInfraType1), set.TaxRankTable) == null))
						{
							row.SetColumnError(row.Table.ColInfraType1, DataTableRules.ValueInvalidText());
						}
						if (Field.ToString(row.ValInfraName1).IndexOf("'", StringComparison.InvariantCultureIgnoreCase) >= 0)
						{
							row.SetColumnError(row.Table.ColInfraName1, DataTableRules.ValueInvalidText());
						}
						// Under botanical nomenclature, an infra type and its name must both be
						// filled or both be empty; zoological rows skip this pairing check.
						if ((Field.HasValue(row.ValInfraType1) != Field.HasValue(row.ValInfraName1)) && (nomenclType == NomenclType.Botanical))
						{
							row.SetColumnError(row.Table.ColInfraType1, DataTableRules.ValueInvalidText());
							row.SetColumnError(row.Table.ColInfraName1, DataTableRules.ValueInvalidText());
						}
						if (!Field.HasValue(row.ValInfraName1) && Field.HasValue(row.ValInfraAuthor1))
						{
							row.SetColumnError(row.Table.ColInfraAuthor1, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValInfraType2) && (GetTaxRankRow(Field.ToString(row.ValInfraType2), set.TaxRankTable) == null))
						{
							row.SetColumnError(row.Table.ColInfraType2, DataTableRules.ValueInvalidText());
						}
						if (Field.ToString(row.ValInfraName2).IndexOf("'", StringComparison.InvariantCultureIgnoreCase) >= 0)
						{
							row.SetColumnError(row.Table.ColInfraName2, DataTableRules.ValueInvalidText());
						}
						if ((Field.HasValue(row.ValInfraType2) != Field.HasValue(row.ValInfraName2)) && (nomenclType == NomenclType.Botanical))
						{
							row.SetColumnError(row.Table.ColInfraType2, DataTableRules.ValueInvalidText());
							row.SetColumnError(row.Table.ColInfraName2, DataTableRules.ValueInvalidText());
						}
						// Infra slots must be filled in order: a slot-2 value needs the matching
						// slot-1 value, and slot 3 needs slot 2 in the same way.
						if (Field.HasValue(row.ValInfraType2) && !Field.HasValue(row.ValInfraType1))
						{
							row.SetColumnError(row.Table.ColInfraType1, DataTableRules.ValueMissingText());
						}
						if (Field.HasValue(row.ValInfraName2) && !Field.HasValue(row.ValInfraName1))
						{
							row.SetColumnError(row.Table.ColInfraName1, DataTableRules.ValueMissingText());
						}
						if (!Field.HasValue(row.ValInfraName2) && Field.HasValue(row.ValInfraAuthor2))
						{
							row.SetColumnError(row.Table.ColInfraAuthor2, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValInfraType3) && (GetTaxRankRow(Field.ToString(row.ValInfraType3), set.TaxRankTable) == null))
						{
							row.SetColumnError(row.Table.ColInfraType3, DataTableRules.ValueInvalidText());
						}
						if (Field.ToString(row.ValInfraName3).IndexOf("'", StringComparison.InvariantCultureIgnoreCase) >= 0)
						{
							row.SetColumnError(row.Table.ColInfraName3, DataTableRules.ValueInvalidText());
						}
						if ((Field.HasValue(row.ValInfraType3) != Field.HasValue(row.ValInfraName3)) && (nomenclType == NomenclType.Botanical))
						{
							row.SetColumnError(row.Table.ColInfraType3, DataTableRules.ValueInvalidText());
							row.SetColumnError(row.Table.ColInfraName3, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValInfraType3) && !Field.HasValue(row.ValInfraType2))
						{
							row.SetColumnError(row.Table.ColInfraType2, DataTableRules.ValueMissingText());
						}
						if (Field.HasValue(row.ValInfraName3) && !Field.HasValue(row.ValInfraName2))
						{
							row.SetColumnError(row.Table.ColInfraName2, DataTableRules.ValueMissingText());
						}
						if (!Field.HasValue(row.ValInfraName3) && Field.HasValue(row.ValInfraAuthor3))
						{
							row.SetColumnError(row.Table.ColInfraAuthor3, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValTradeName))
						{
							string str = Field.ToString(row.ValTradeName);
							// Each chain maps a character to a first replacement, then maps that
							// to a second one. As a result, backslashes and any copies of the
							// first replacement already in the text both end up as the second
							// replacement, and the same holds for asterisks.
							str = str.Replace(@"\", "\x00a2").Replace("\x00a2", "\x00a4");
							str = str.Replace("*", "÷").Replace("÷", "‰");
							row.ValTradeName = str;
						}
						// Hybrid parent text with no parent name ID is invalid, and a name cannot
						// list itself as a parent.
						if (Field.HasValue(row.ValTaxonNameHyb1) && !Field.HasValue(row.ValNameID1))
						{
							row.SetColumnError(row.Table.ColTaxonNameHyb1, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValNameID) && row.ValNameID.Equals(row.ValNameID1))
						{
							row.SetColumnError(row.Table.ColTaxonNameHyb1, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValTaxonNameHyb2) && !Field.HasValue(row.ValNameID2))
						{
							row.SetColumnError(row.Table.ColTaxonNameHyb2, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValNameID) && row.ValNameID.Equals(row.ValNameID2))
						{
							row.SetColumnError(row.Table.ColTaxonNameHyb2, DataTableRules.ValueInvalidText());
						}
						if (Field.HasValue(row.ValInfraGroupName) && !Field.HasValue(row.ValInfraGroupID))
						{
							row.SetColumnError(row.Table.ColInfraGroupName, DataTableRules.ValueInvalidText());
						}
						// The name is built only when it is empty, so a name the user entered is
						// kept.
						if (!Field.HasValue(row.ValTaxonName))
						{
							row.ValTaxonName = CreateName(dbSettings, row);
						}
						// Runs after all defaults and column errors are set.
						base.PostValidate(row);
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string if GroupID is empty or has no matching group row. The group
		/// table comes from the row's own data set, which must be an ExJobDataSet.
		/// </summary>
		public static string CreateName(DbSettings dbSettings, ExTaxonNameTableRow rw)
		{
			string name = string.Empty;
			if (Field.ToValue(rw.ValGroupID) == null)
			{
				return name;
			}
			ExTaxGroupTable exTaxGroupTable = ((ExJobDataSet)rw.Table.DataSet).ExTaxGroupTable;
			ExTaxGroupTableRow row = DataTableRules.FindRowByField(exTaxGroupTable, exTaxGroupTable.ColGroupID, Field.ToString(rw.ValGroupID)) as ExTaxGroupTableRow;
			if (row == null)
			{
				return name;
			}
			string text = Field.ToString(row.ValGroupName);
			name = name + text;
			TaxonNameTableRow parent1Row = TaxonNameTableRules.GetTaxonNameRow(dbSettings, rw.ValNameID1);
			TaxonNameTableRow parent2Row = TaxonNameTableRules.GetTaxonNameRow(dbSettings, rw.ValNameID2);
			NomenclType nomenclType = SysConfig.Value.NomenclType;
			if (nomenclType == NomenclType.Botanical)
			{
				// True unless the DISPLAY.CULTDEFAULT special config is on and no cultivar group
				// is set. It is passed to each CreateInfraName call.
				bool flag = !DbSysConfig.UseSpecialConfig(dbSettings, "DISPLAY.CULTDEFAULT") || Field.HasValue(rw.ValCultivarGroup);
				if (Field.HasValue(rw.ValSpecies))
				{
					name = name + " " + Field.ToString(rw.ValSpecies);
				}
				name = name + TaxonNameTableRules.CreateInfraName(rw.ValInfraType1, rw.ValInfraName1, flag, false);
				name = name + TaxonNameTableRules.CreateInfraName(rw.ValInfraType2, rw.ValInfraName2, flag, false);
				name = name + TaxonNameTableRules.CreateInfraName(rw.ValInfraType3, rw.ValInfraName3, flag, false);
				if (Field.HasValue(rw.ValCultivarGroup))
				{
					// Example: cultivar group "Red" becomes "Red Group"; when a cultivar is also
					// present it becomes "('Red Group')".
					string cultivarGroup = Field.ToString(rw.ValCultivarGroup) + " Group";
					if (Field.HasValue(rw.ValCultivar))
					{
						cultivarGroup = "('" + cultivarGroup + "')";
					}
					name = name + " " + cultivarGroup;
				}
				if (Field.HasValue(rw.ValCultivar))
				{
					name = name + " " + Field.ToString(rw.ValCultivar);
				}
				if (Field.HasValue(rw.ValTradeName))
				{
					name = name + " " + Field.ToString(rw.ValTradeName);
				}
			}
			else if (nomenclType == NomenclType.Zoological)
			{
				// Zoological names append only the infra names, without their rank types.
				if (Field.HasValue(rw.ValSpecies))
				{
					name = name + " " + Field.ToString(rw.ValSpecies);
				}
				if (Field.HasValue(rw.ValInfraName1))
				{
					name = name + " " + Field.ToString(rw.ValInfraName1);
				}
				if (Field.HasValue(rw.ValInfraName2))
				{
					name = name + " " + Field.ToString(rw.ValInfraName2);
				}
				if (Field.HasValue(rw.ValInfraName3))
				{
					name = name + " " + Field.ToString(rw.ValInfraName3);
				}
			}
			if (parent1Row != null)
			{
				string parent1Name = Field.ToString(parent1Row.ValTaxonName);
				// When the parent is in the same group, the group part of the parent's name is
				// shortened. num keeps 1 leading character, or 2 or 3 if the group text starts
				// with "x" or "*", and the rest of the group text becomes "_". Example: group
				// "Abcd", parent "Abcd efg": Remove(1, 3) gives "A efg", and Insert gives "A_
				// efg". With group "xAbc", "xAbc def" becomes "xA_ def".
				if (rw.ValGroupID.Equals(parent1Row.ValGroupID))
				{
					text = Field.ToString(text);
					int num = text.StartsWith("*") ? 3 : (text.StartsWith("x") ? 2 : 1);
					if (parent1Name.StartsWith(text))
					{
						parent1Name = parent1Name.Remove(num, text.Length - num).Insert(num, "_");
					}
					// Normalizes the child's species before stripping it from the parent name: "
					// subsp." becomes " x ", "sp." becomes "x", and a leading "xx" becomes "x". An
					// empty species matches any name and removes nothing but leading whitespace.
					string species = Field.ToString(rw.ValSpecies).Replace(" subsp.", " x ");
					if (species == "sp.")
					{
						species = "x";
					}
					else if ((species.Length >= 2) && (species.Substring(0, 2) == "xx"))
					{
						species = "x" + species.Substring(2);
					}
					if (parent1Name.StartsWith(species))
					{
						parent1Name = parent1Name.Remove(0, species.Length).TrimStart(new char[0]);
					}
				}
				// A parent that starts with "x" or has hybrid parents of its own is wrapped as
				// "('...')".
				if (parent1Name.StartsWith("x") || Field.HasValue(parent1Row.ValNameID1) || Field.HasValue(parent1Row.ValNameID2))
				{
					parent1Name = "('" + parent1Name + "')";
				}
				// The parent is left out if stripping emptied its name.
				if (parent1Name.Length > 0)
				{
					name = name + " x " + parent1Name;
				}
			}
			if (parent2Row != null)
			{
				string parent2Name = Field.ToString(parent2Row.ValTaxonName);
				if (rw.ValGroupID.Equals(parent2Row.ValGroupID))
				{
					text = Field.ToString(text);
					int startIndex = text.StartsWith("*") ? 3 : (text.StartsWith("x") ? 2 : 1);
					if (parent2Name.StartsWith(text))
					{
						parent2Name = parent2Name.Remove(startIndex, text.Length - startIndex).Insert(startIndex, "_");
					}
					// Reuses text for the species here, so the group name it held is not available
					// after this point.
					text = Field.ToString(rw.ValSpecies).Replace(" subsp.", " x ");
					if (text == "sp.")
					{
						text = "x";
					}
					else if ((text.Length >= 2) && (text.Substring(0, 2) == "xx"))
					{
						text = "x" + text.Substring(2);
					}
					if (parent2Name.StartsWith(text))
					{
						parent2Name = parent2Name.Remove(0, text.Length).TrimStart(new char[0]);
					}
				}
				if (parent2Name.StartsWith("x") || Field.HasValue(parent2Row.ValNameID1) || Field.HasValue(parent2Row.ValNameID2))
				{
					parent2Name = "('" + parent2Name + "')";
				}
				if (parent2Name.Length > 0)
				{
					// If the first parent was already joined with " x ", the whole name so far is
					// wrapped before the second cross is added. Example: "A x B" plus parent C
					// gives "('A x B') x C".
					if ((parent1Row != null) && name.Contains(" x "))
					{
						name = "('" + name + "')";
					}
					name = name + " x " + parent2Name;
				}
			}
			return Hybrid.TranslateName(name).ToString();
		}

		/// <summary>
		/// Looks up a rank by its abbreviation and treats ranks at level 8 or lower as not found,
		/// so only levels of 9 and up count as valid infra types.
		/// </summary>
		private static TaxRankTableRow GetTaxRankRow(string taxRank, TaxRankTable rtTaxRankTable)
		{
			TaxRankTableRow row = DataTableRules.FindRowByField(rtTaxRankTable, rtTaxRankTable.ColRankAbbr, taxRank) as TaxRankTableRow;
			if ((row != null) && (Convert.ToInt32(row.ValRankLevel) <= 8))
			{
				row = null;
			}
			return row;
		}

		public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable;

		public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow;
	}
}
