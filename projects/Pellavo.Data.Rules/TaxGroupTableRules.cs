using System;
using System.Text;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Access;

namespace Pellavo.Data.Rules
{
	#region TaxGroupTableRules
	/// <summary>
	/// Business rules for <see cref="Pellavo.Data.Common.TaxGroupTable"/>.
	/// </summary>
	public class TaxGroupTableRules : DataTableRules
	{
		// Group tree separators: each id is wrapped in TreeSepAlt, and the doubled separator where
		// two wrappers meet is collapsed to one.
		private const string TreeSepAlt = Constants.CODESEP_TAXGROUP;
		private const string TreeSep = TreeSepAlt + TreeSepAlt;
		// Name of the parent group table and of its key column.
		private const string TnParentGrp = "ParentGroup";
		private const string TnIdParent = "idParent";

		#region overridden members
		public override void FormatSeek(DataRow rwBase) { }
		#endregion

		#region construction
		private IdGen _idGen = new IdGen();

		public TaxGroupTableRules() { }
		#endregion

		#region events
		[field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public override event TableRulesSyncTableEventHandler SyncTable;

		[field: System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public override event TableRulesSyncRowEventHandler SyncRow;
		#endregion

		#region validation
		public override void Validate(DbSettings dbSettings, DataTable dtBase,
			ILookupDataSet lookupDataSet)
		{
			TaxGroupTable tbl = dtBase as TaxGroupTable;

			// sync table
			if (SyncTable != null)
				SyncTable(dtBase, new EventArgs());

			// sync rows
			for (int i = 0; i < tbl.Count; i++)
				Validate(dbSettings, tbl[i] as DataRow, lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase,
			ILookupDataSet lookupDataSet)
		{
			TaxGroupTableRow rw = rwBase as TaxGroupTableRow;

			if (rw.HasErrors)
				rw.ClearErrors();

			// EndEdit commits any pending edit, so the RowState checks below see the final state.
			rw.EndEdit();

			// check for deleted rows
			if (rw.RowState == DataRowState.Deleted)
				return;

			// sync row
			if (SyncRow != null)
				SyncRow(rw, new EventArgs());

			// check for deleted rows
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;

			/* HACK, DataSet.Merge needs this */
			if (Field.ToString(rw.ValGroupNameFullEx).StartsWith("*") &&
				rw.RowState == DataRowState.Unchanged)
				rw.SetModified();

			// Unchanged rows have nothing to recompute and are not checked again.
			if (rw.RowState == DataRowState.Unchanged)
				return;

			CodeDataSet dsCode = lookupDataSet.GetDataSet(Common.CodeDataSet.BaseDataSetName) as CodeDataSet;
			// New or negative ids get a generated id here. This must happen before the parent
			// default below, which copies the id.
			if (Convert.IsDBNull(rw.ValGroupID) || Convert.ToInt32(rw.ValGroupID) < 0)
				rw.ValGroupID = _idGen.NextId(dbSettings, rw.Table);

			// set default group status
			if (!Field.HasValue(rw.ValGroupStatus))
				rw.ValGroupStatus = (int)GroupStatusType.Accepted;

			// set parent if null or negative
			if (Convert.IsDBNull(rw.ValGroupIDParent) || Convert.ToInt32(rw.ValGroupIDParent) < 0)
				rw.ValGroupIDParent = rw.ValGroupID;

			// validate rank
			ValidateValRank(dbSettings, rw, dsCode.TaxRankTable);

			// validate and parse name
			rw.ValGroupName = Hybrid.TranslateName(rw.ValGroupName);
			rw.ValAuthor = Author.Validate(dbSettings, rw.ValAuthor);

			CreateNames(dbSettings, rw, dsCode.TaxRankTable);

			// These are taken from the name as translated above, after the derived names are
			// built.
			rw.ValHybrid = Hybrid.IsHybrid(rw.ValGroupName);
			rw.ValNameSort = Hybrid.BaseName(rw.ValGroupName);

			// set tree
			string nameTree = CreateNameTree(dbSettings, rw);
			// Null only comes back for deleted or detached rows, and in that case the stored tree
			// is kept.
			if (nameTree != null)
				rw.ValGroupTree = nameTree;

			// clear accepted group if not synonym status
			if (Field.HasValue(rw.ValAccGroups) && !(rw.ValGroupStatus).Equals((int)GroupStatusType.Deprecated))
				rw.ValAccGroups = DBNull.Value;

			// This runs last because the duplicate check uses the short and full names built by
			// CreateNames.
			ValidateValName(dbSettings, rw);
			// base code, posvalid event
			base.PostValidate(rw);
		}

		/// <summary>
		/// Create multiple taxgroup names, plus full name.
		/// </summary>
		public void CreateNames(DbSettings dbSettings, TaxGroupTableRow rw, TaxRankTable tblTaxRank)
		{
			// All four names are cleared first, so a row without a group name ends up with empty
			// names rather than values left over from an earlier run.
			rw.ValGroupNameFull = string.Empty;
			rw.ValGroupNameEx = string.Empty;
			rw.ValGroupNameFullEx = string.Empty;
			rw.ValGroupNameInfra = string.Empty;

			if (!Field.HasValue(rw.ValGroupName))
				return;

			// full name, to make the group unique
			rw.ValGroupNameFull = (RemoveHybridMark(Field.ToString(rw.ValGroupName)) +
				" " + Author.RemoveMarks(Field.ToString(rw.ValAuthor))).TrimEnd();

			// to root, short name
			TaxGroupTableRow rwClone = new TaxGroupTable().NewRow();
			// The walk runs on a copy so that looking up parents never touches the row being
			// validated. Later recursive steps load each parent into a fresh row of the same
			// table.
			rwClone.ItemArray = rw.ItemArray;
			StringBuilder sb = new StringBuilder(50);
			// Each call prepends one level to the front of the builder, so the result reads from
			// the top ancestor down to this group.
			sb = GetShortName(dbSettings, rwClone, sb, false, false, tblTaxRank);
			rw.ValGroupNameEx = sb.ToString().Trim();

			// to root, short name with author
			StringBuilder sbFullName = new StringBuilder(100);
			sbFullName = GetShortName(dbSettings, rwClone, sbFullName, false, true, tblTaxRank);
			rw.ValGroupNameFullEx = sbFullName.ToString().Trim();

			// hybrid name, with rank names, all authors
			StringBuilder sbInfra = new StringBuilder(100);
			sbInfra = GetShortName(dbSettings, rwClone, sbInfra, true, false, tblTaxRank);
			rw.ValGroupNameInfra = sbInfra.ToString().Trim();
		}

		/// <summary>
		/// Resolves multiple names for the taxon group from parent group.
		/// </summary>
		private StringBuilder GetShortName(DbSettings dbSettings, TaxGroupTableRow rwTaxGroup,
			StringBuilder name, bool includeInfraGeneric, bool includeAuthor, TaxRankTable tblTaxRank)
		{
			if (Field.ToValue(rwTaxGroup.ValGroupID) == null ||
				Field.ToValue(rwTaxGroup.ValRankID) == null)
				return name;

			// lookup rank
			TaxRankTableRow rwTaxRank = tblTaxRank.NewRow();
			LookupData(dbSettings, tblTaxRank, rwTaxGroup.ValRankID, rwTaxRank);
			int level = Convert.ToInt32(rwTaxRank.ValRankLevel);
			// Even rank levels are genus or higher and odd levels are infrageneric. For example,
			// level 7 gives 6, so it is infrageneric; level 6 gives 6, so it is genus-level and
			// ends the walk up.
			int rankIDGenus = (level / 2) * 2;
			string str = string.Empty;

			// genus or higher
			if (level == rankIDGenus)
			{
				// insert genus rank and group abbr., set groupName
				if (!includeInfraGeneric)
				{
					// Only level 0 reaches here with rankIDGenus 0. That top level keeps its rank
					// abbreviation as a prefix, while other genus-level names are written bare.
					if (rankIDGenus == 0)
						str = (Field.ToString(rwTaxRank.ValRankAbbr) + " " +
							RemoveHybridMark(Field.ToString(rwTaxGroup.ValGroupName))).TrimStart();
					else
						str = RemoveHybridMark(Field.ToString(rwTaxGroup.ValGroupName));

					if (includeAuthor)
						str += (" " + Author.RemoveMarks(Field.ToString(rwTaxGroup.ValAuthor))).TrimEnd();
				}
			}
			else
			{
				// insert infrageneric rank and group name, set authorName
				str = (Field.ToString(rwTaxRank.ValRankAbbr) + " " +
					RemoveHybridMark(Field.ToString(rwTaxGroup.ValGroupName))).TrimStart();

				if (includeAuthor)
					str += (" " + Author.RemoveMarks(Field.ToString(rwTaxGroup.ValAuthor))).TrimEnd();
			}

			// build names in hierarchical order
			name.Insert(0, str + " ");

			// do we reach the genus level
			if (level == rankIDGenus)
				return name;

			// do we at least have a parent
			if (Field.ToValue(rwTaxGroup.ValGroupIDParent) == null)
				return name;

			// prevent crosslink crash
			bool crossLink = Convert.ToInt32(rwTaxGroup.ValGroupIDParent) ==
				Convert.ToInt32(rwTaxGroup.ValGroupID);
			// A group whose parent is itself is a root. Stopping here ends the recursion, which
			// would otherwise loop on the same row forever.
			if (crossLink)
				return name;

			// lookup parent
			TaxGroupTableRow rwTaxGroupParent = rwTaxGroup.Table.NewRow();
			LookupData(dbSettings, rwTaxGroup.Table, rwTaxGroup.ValGroupIDParent,
				rwTaxGroupParent);
			return GetShortName(dbSettings, rwTaxGroupParent, name,
				includeInfraGeneric, includeAuthor, tblTaxRank);
		}

		/// <summary>
		/// Recursively generate group tree, starting with the data-row.
		/// </summary>
		/// <param name="rw">the taxGroup data-row</param>
		/// <returns>the group id tree, or null for deleted or detached rows.</returns>
		private string CreateNameTree(DbSettings dbSettings, TaxGroupTableRow rw)
		{
			// skip for deleted or detached rows
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return null;

			StringBuilder name = new StringBuilder(30);

			// to root
			TaxGroupTableRow rwClone = new TaxGroupTable().NewRow();
			rwClone.ItemArray = rw.ItemArray;
			name = GetGroupID(dbSettings, rwClone, name);
			// Ids are wrapped as TreeSepAlt + id + TreeSepAlt, so neighbouring wrappers meet in
			// the middle. Replacing TreeSep with TreeSepAlt there gives one consistent separator
			// between ids.
			string retval = name.ToString().Replace(TreeSep, TreeSepAlt).Trim();

			return retval;
		}

		/// <summary>
		/// Fill stringbuilder recursively, setting nodetrees (as string).
		/// </summary>
		private StringBuilder GetGroupID(DbSettings dbSettings, TaxGroupTableRow rwTaxGroup, StringBuilder name)
		{
			if (Field.ToValue(rwTaxGroup.ValGroupID) == null)
				return name;

			// set the tree identifier to the string
			name.Insert(0, TreeSepAlt + Field.ToString(rwTaxGroup.ValGroupID) + TreeSepAlt);

			// recursive read the parentfirstnode
			if (Field.ToValue(rwTaxGroup.ValGroupIDParent) == null)
				return name;

			// prevent crosslink crash
			bool crossLink = Convert.ToInt32(rwTaxGroup.ValGroupIDParent) ==
				Convert.ToInt32(rwTaxGroup.ValGroupID);
			// A self-parented group is the root of the id tree, so the walk stops after writing
			// its id.
			if (crossLink)
				return name;

			TaxGroupTableRow rwClone = rwTaxGroup.Table.NewRow();
			LookupData(dbSettings, rwTaxGroup.Table, rwTaxGroup.ValGroupIDParent, rwClone);
			return GetGroupID(dbSettings, rwClone, name);
		}

		/// <summary>
		/// Validate group rank
		/// </summary>
		private void ValidateValRank(DbSettings dbSettings, TaxGroupTableRow rw, TaxRankTable tblTaxRank)
		{
			// no rank, do nothing
			if (!Field.HasValue(rw.ValRankID))
				return;

			// lookup rank
			TaxRankTableRow rwTaxRank = tblTaxRank.NewRow();
			LookupData(dbSettings, tblTaxRank, rw.ValRankID, rwTaxRank);
			TaxRankType rankChild = (TaxRankType)Convert.ToInt32(
				rwTaxRank.ValRankLevel);

			// genus
			if (rankChild == TaxRankType.Genus)
			{
				// A self-parented genus is only an error when the group is active and import mode
				// is off. Imports and inactive groups may keep a genus as a root.
				if (rw.ValGroupIDParent.Equals(rw.ValGroupID) && !ImportMode &&
					(rw.ValGroupStatus).Equals((int)GroupStatusType.Accepted))
				{
					rw.SetColumnError(rw.Table.ColGroupIDParent, DataTableRules.ValueInvalidText());
					return;
				}
			}
			// infrageneric
			else if (rankChild == TaxRankType.InfraGeneric)
			{
				// An infrageneric group must always hang under another group, so it can never be
				// its own root.
				if (rw.ValGroupIDParent.Equals(rw.ValGroupID))
				{
					rw.SetColumnError(rw.Table.ColGroupIDParent, DataTableRules.ValueInvalidText());
					return;
				}
			}
		}

		/// <summary>
		/// Checks that the group name is not already in use.
		/// </summary>
		private static void ValidateValName(DbSettings dbSettings, TaxGroupTableRow rw)
		{
			// return if we don't have sufcient data
			if (!Field.HasValue(rw.ValGroupNameEx) || !Field.HasValue(rw.ValGroupNameFullEx))
				return;

			TaxGroupAccess tblGroupAccess = new TaxGroupAccess(dbSettings);
			try
			{
				// Under zoological nomenclature the parent id is passed along, so the name check
				// runs per parent. Otherwise null is passed, so no parent is given to the check.
				object parentId = SysConfig.Value.NomenclType == NomenclType.Zoological ?
					rw.ValGroupIDParent : null;

				if (tblGroupAccess.IsTaxGroupNameInUse(rw.ValGroupID, rw.ValGroupNameEx,
					rw.ValGroupNameFullEx, parentId, rw.ValGroupStatus))
				{
					string errMsg = Pellavo.Data.Rules.Resources.GROUPNAMEEXISTS;
					rw.SetColumnError(rw.Table.ColGroupName, errMsg);
					// The message is set both on the column and on the row, so the row is flagged
					// as having an error.
					rw.RowError = errMsg;
				}
			}
			finally
			{ ((IDisposable)tblGroupAccess).Dispose(); }
		}

		private static string RemoveHybridMark(string name)
		{
			// The test is pos > 0, so a mark at the start of the name is left in place. Only a
			// mark after the base name cuts the string there.
			int pos = name.IndexOf(Hybrid.Mark);
			if (pos > 0)
				name = name.Remove(pos).TrimEnd();

			return name;
		}
		#endregion

		#region properties
		private bool _importMode = false;

		/// <summary>
		/// Indicates import mode; this allows some more functionality in certain situation.
		/// </summary>
		public bool ImportMode
		{
			get { return _importMode; }
			set { _importMode = value; }
		}
		#endregion

		#region static methods

		/// <summary>
		/// Retrieve a row from the taxGroup-table, filtered by the groupID or name.
		/// </summary>
		/// <param name="groupId">the taxon group id</param>
		/// <param name="groupName">optional, the rank name</param>
		public static TaxGroupTableRow GetTaxGroup(DbSettings dbSettings, object groupId,
			object groupName, CollectionTableRow rwColl)
		{
			TaxGroupTable tblGroup = new TaxGroupTable();

			string filter = "where ";
			if (Field.HasValue(groupId))
				filter = filter + tblGroup.ColGroupID.ColumnName + "=" + Convert.ToInt32(groupId).ToString() + " ";
			else if (Field.HasValue(groupName))
				filter = filter + tblGroup.ColGroupName.ColumnName + "='" + groupName.ToString().Replace("'", "''") + "'";
			else
				return null;

			// The collection scope from CollectionTableRules is appended to the where clause.
			filter += CollectionTableRules.GetTaxGroup(dbSettings, rwColl, tblGroup.TableName, "ValGroups", false);

			// get profile
			DataSetRules.SeekDataDirect(dbSettings, tblGroup, filter);

			// return filtered profile
			if (tblGroup.Count > 0)
				return tblGroup[0];

			return null;
		}

		/// <summary>
		/// Retrieve a row from the taxGroup-table, filtered by the groupname. infrageneric only.
		/// </summary>
		/// <param name="groupName">the rank name</param>
		public static TaxGroupTableRow GetInfraGenericGroup(DbSettings dbSettings,
			object groupName, CollectionTableRow rwColl)
		{
			TaxGroupTable tblGroup = new TaxGroupTable();

			if (!Field.HasValue(groupName))
				return null;

			// The lookup matches on the derived short name, not on the plain group name.
			string filter = "where " + tblGroup.ColGroupNameEx.ColumnName + "='" + groupName.ToString().Replace("'", "''") + "'";
			filter += CollectionTableRules.GetTaxGroup(dbSettings, rwColl, tblGroup.TableName, "ValGroups", false);
			// get profile
			DataSetRules.SeekDataDirect(dbSettings, tblGroup, filter);

			// return filtered profile
			if (tblGroup.Count > 0)
				return tblGroup[0];

			return null;
		}

		/// <summary>
		/// Returns the parent group with the given rank type, walking up from the group.
		/// </summary>
		public static TaxGroupTableRow GetParentGroup(DbSettings dbSettings,
			TaxGroupTable groupTable, object groupId, TaxRankType rankTypeParent, TaxRankTable tblTaxRank)
		{
			if (!Field.HasValue(groupId))
				return null;

			TaxRankTableRow rankRow = tblTaxRank.NewRow();
			TaxGroupTableRow taxGroupRoot = groupTable.NewRow();

			// The loop ends when a lookup fails or a self-parented root is reached. The same row
			// object is refilled on each step.
			while (LookupData(dbSettings, groupTable, groupId, taxGroupRoot))
			{
				LookupData(dbSettings, tblTaxRank, taxGroupRoot.ValRankID, rankRow);

				// The rank level is compared to the numeric value of the rank type.
				if ((rankRow.ValRankLevel).Equals((int)rankTypeParent))
					return taxGroupRoot;

				// zoological root
				if ((taxGroupRoot.ValGroupID).Equals(taxGroupRoot.ValGroupIDParent))
					break;

				groupId = taxGroupRoot.ValGroupIDParent;
			}

			return null;
		}

		/// <summary>
		/// Returns the parent group with the given rank abbreviation, walking up from the group.
		/// </summary>
		public static TaxGroupTableRow GetParentGroup(DbSettings dbSettings,
			TaxGroupTable groupTable, object groupId, string rankNameParent, TaxRankTable tblTaxRank)
		{
			if (!Field.HasValue(groupId))
				return null;

			TaxRankTableRow rankRow = tblTaxRank.NewRow();
			TaxGroupTableRow taxGroupRoot = groupTable.NewRow();

			while (LookupData(dbSettings, groupTable, groupId, taxGroupRoot))
			{
				LookupData(dbSettings, tblTaxRank, taxGroupRoot.ValRankID, rankRow);

				// Rank abbreviations are compared ignoring case.
				if (Field.ToString(rankRow.ValRankAbbr).Equals(rankNameParent, StringComparison.InvariantCultureIgnoreCase))
					return taxGroupRoot;

				// zoological root
				if ((taxGroupRoot.ValGroupID).Equals(taxGroupRoot.ValGroupIDParent))
					break;

				groupId = taxGroupRoot.ValGroupIDParent;
			}

			return null;
		}

		/// <summary>
		/// Retrieves NodeTree-names from top/root to node or node to root.
		/// </summary>
		public static string CreateNameTree(DbSettings dbSettings, object groupId, string nameSep,
			int dirType, TaxRankTable tblTaxRank)
		{
			StringBuilder name = new StringBuilder(100);
			TaxGroupTable tblTaxGroup = new TaxGroupTable();
			TaxGroupTableRow rwTaxGroup = tblTaxGroup.NewRow();

			LookupData(dbSettings, tblTaxGroup, groupId, rwTaxGroup);
			name = GetGroup(dbSettings, rwTaxGroup, name, nameSep, dirType, tblTaxRank);
			string retval = name.ToString();

			// This drops the nameSep that follows the last name. With nameSep ", " it removes the
			// last two characters. Tree separators are then stripped from the text.
			if (retval.Length > 0)
				retval = retval.Substring(0, retval.Length - nameSep.Length).Replace(
					TreeSepAlt, string.Empty).Replace(TreeSep, string.Empty);

			return retval;
		}

		/// <summary>
		/// Fill stringbuilder recursively, setting nodetrees (as string).
		/// </summary>
		private static StringBuilder GetGroup(DbSettings dbSettings, TaxGroupTableRow rwTaxGroup,
			StringBuilder name, string nameSep, int dirType, TaxRankTable tblTaxRank)
		{
			if (rwTaxGroup == null || Field.ToValue(rwTaxGroup.ValGroupID) == null)
				return name;

			// lookup rank
			TaxRankTableRow rankRow = tblTaxRank.NewRow();
			LookupData(dbSettings, tblTaxRank, rwTaxGroup.ValRankID, rankRow);

			// set name and tree
			string str = (Field.ToString(rankRow.ValRankAbbr) + " " +
				RemoveHybridMark(Field.ToString(rwTaxGroup.ValGroupName))).TrimStart() + nameSep;

			// Node2Root appends each parent after the node. Any other direction prepends it, which
			// gives a root-to-node path.
			if (dirType == (int)TreeDir.Node2Root)
				name.Append(str);
			else
				name.Insert(0, str);

			// recursive read the parentfirstnode
			if (Field.ToValue(rwTaxGroup.ValGroupIDParent) == null)
				return name;

			// prevent crosslink crash
			bool crossLink = Convert.ToInt32(rwTaxGroup.ValGroupIDParent) ==
				Convert.ToInt32(rwTaxGroup.ValGroupID);
			// A self-parented group is the root, so it ends the path and prevents endless
			// recursion.
			if (crossLink)
				return name;

			TaxGroupTableRow rwClone = rwTaxGroup.Table.NewRow();
			LookupData(dbSettings, rwTaxGroup.Table, rwTaxGroup.ValGroupIDParent, rwClone);
			return GetGroup(dbSettings, rwClone, name, nameSep, dirType, tblTaxRank);
		}

		/// <summary>
		/// Create datatable for parent groups, based on non-hierarchical ranks (top-level).
		/// </summary>
		/// <returns>
		/// The tblParentGroup columns equal the rankName top-level;
		/// a primary key column idParent contains the group-id's. Key and name are set.
		/// </returns>
		public static DataTable CreateParentGroupTable(DbSettings dbSettings, CollectionTableRow rwColl)
		{
			DataTable tblParentGroup;

			// read level-1 ranks
			TaxRankCountTable tblRankCount = new TaxRankCountTable();
			TaxRankTableRules.FillTaxRankCount(dbSettings, tblRankCount, rwColl);

			// parent group table
			tblParentGroup = new DataTable(TnParentGrp);
			tblParentGroup.Columns.Add(new DataColumn(TnIdParent, typeof(System.Int32)));

			// One string column is added per rank name returned for the collection. A rank missing
			// from this list is not recorded later.
			foreach (TaxRankCountTableRow rwRankCount in tblRankCount)
				tblParentGroup.Columns.Add(new DataColumn(Field.ToString(rwRankCount.ValRankName),
				System.Type.GetType("System.String")));

			// idParent is the primary key, so GetParentGroups can find cached rows with Rows.Find.
			// Adding a duplicate id throws.
			tblParentGroup.Columns[TnIdParent].AllowDBNull = false;
			tblParentGroup.Constraints.Add(tblParentGroup.TableName + "Key",
				tblParentGroup.Columns[TnIdParent], true);

			return tblParentGroup;
		}

		/// <summary>
		/// Create parentgroup data-table, rankCounts from <paramref name="collID"/>.
		/// </summary>
		public static DataTable CreateParentGroupTable(DbSettings dbSettings,
			CollectionTable tblColl, int collID)
		{
			CollectionTableRow rwColl = CollectionTableRules.GetCollData(tblColl, collID);
			return CreateParentGroupTable(dbSettings, rwColl);
		}

		/// <summary>
		/// Adds a row with the parent group names per rank to the parent group table,
		/// or returns the existing one.
		/// </summary>
		public static DataRow GetParentGroups(DbSettings dbSettings, DataTable tblParent, TaxGroupTable tblGroup, object groupID, object groupIDParent, TaxRankTable tblTaxRank)
		{
			TaxGroupTableRow rwTaxGroup = null;

			// read parent id, work with local tables, if available.
			if (!Field.HasValue(groupIDParent))
			{
				rwTaxGroup = tblGroup.NewRow();

				// return, if group is not found
				if (!LookupData(dbSettings, tblGroup, groupID, rwTaxGroup))
					return null;

				groupIDParent = rwTaxGroup.ValGroupIDParent;
			}

			// termination point
			if (groupID.Equals(groupIDParent))
				return null;

			// Parent rows are cached by parent id, so each chain is walked only once per table.
			DataRow retval = tblParent.Rows.Find(groupIDParent);
			if (retval != null)
				return retval;

			// setup structures
			TaxRankTableRow rwTaxRank = tblTaxRank.NewRow();
			rwTaxGroup = tblGroup.NewRow();
			retval = tblParent.NewRow();
			retval[TnIdParent] = groupIDParent;

			while (LookupData(dbSettings, tblGroup, groupIDParent, rwTaxGroup))
			{
				LookupData(dbSettings, tblTaxRank, rwTaxGroup.ValRankID, rwTaxRank);
				string valRankName = Field.ToString(rwTaxRank.ValRankName);

				// Only ranks that have a column get a name. Other levels are passed over, but the
				// walk goes on up.
				if (tblParent.Columns.Contains(valRankName))
					retval[valRankName] = rwTaxGroup.ValGroupName;

				// node parent is node
				if ((rwTaxGroup.ValGroupID).Equals(rwTaxGroup.ValGroupIDParent))
					break;

				groupIDParent = rwTaxGroup.ValGroupIDParent;
			}

			// The row is added even when the first lookup fails. In that case it holds only the
			// parent id.
			tblParent.Rows.Add(retval);

			return retval;
		}

		#endregion
	}
	#endregion
}
