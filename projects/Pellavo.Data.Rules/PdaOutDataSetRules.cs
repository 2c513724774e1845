/*
 * Loads the data set sent out to the PDA. FillData runs the base fill with table fill switched off
 * for five PDA views, then switches it back on. It then loads only the taxon group and taxon name
 * views, filtered by the tax group of the user's collection. SeekOpenCollEvents builds a criteria
 * string and reloads the event, event-entry and inspection tables with it.
 */
using System;
using System.Data;

using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Defines methods for the PdaOutDataSet.
	/// </summary>
	public class PdaOutDataSetRules : DataSetRules
	{
		public PdaOutDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{}

		#region Method Override

		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);
		}
		
		#endregion

		#region Event Targets

		/// <summary>
		/// The empty overrides mean that syncing a table or row does nothing extra for this data
		/// set.
		/// </summary>
		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{}

		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{}

		#endregion

		public override void FillData(DataSet dsBase)
		{
			// Test

			PdaOutDataSet ds = dsBase as PdaOutDataSet;

			// Implementation

			#region Set TableFill

			DataTableRules.SetTableFill(ds.CollObjectPdaView, false);
			DataTableRules.SetTableFill(ds.CollItemPdaView, false);
			DataTableRules.SetTableFill(ds.ImagePdaView, false);
			DataTableRules.SetTableFill(ds.TaxGroupPdaView, false);
			DataTableRules.SetTableFill(ds.TaxonNamePdaView, false);

			#endregion

			// The base fill runs while the five views are excluded; after fill is reset, only the
			// two taxon views are loaded below.
			base.FillData(ds);

			#region Reset TableFill

			DataTableRules.SetTableFill(ds.CollObjectPdaView, true);
			DataTableRules.SetTableFill(ds.CollItemPdaView, true);
			DataTableRules.SetTableFill(ds.ImagePdaView, true);
			DataTableRules.SetTableFill(ds.TaxGroupPdaView, true);
			DataTableRules.SetTableFill(ds.TaxonNamePdaView, true);

			#endregion

			#region Lookup Code Data

			UserCredDataSet dsUserCred = this.LookupDataSet.GetDataSet(
				typeof(UserCredDataSet).Name) as UserCredDataSet;

			CodeDataSet dsCode = this.LookupDataSet.GetDataSet(
				typeof(CodeDataSet).Name) as CodeDataSet;

			int collID = UserCredDataSetRules.CollID(dsUserCred);
			// The tax group is taken from the code set's CollectionTable for the user's collection
			// ID.
			string taxGroup = CollectionTableRules.GetTaxGroup(this.DbSettings,
				dsCode.CollectionTable, collID, null, ResourceKeys.bnk(-259413171), false);

			DataSetRules.SeekDataDirect(this.DbSettings, ds.TaxGroupPdaView, taxGroup);
			DataSetRules.SeekDataDirect(this.DbSettings, ds.TaxonNamePdaView, taxGroup);

			#endregion
		}

		public void SeekOpenCollEvents(PdaOutDataSet ds)
		{
			#region Query strings

			UserCredDataSet dsUserCred = this.LookupDataSet.GetDataSet(
				typeof(UserCredDataSet).Name) as UserCredDataSet;

			// The criteria are assembled from resource fragments around the Accepted status value,
			// the user's collection ID and the literal numbers 1 and 4.
			string statusSeekCriteria = ResourceKeys.bnk(-259413319) + ((int) ExItemStatusType.Accepted).ToString() +
				ResourceKeys.bnk(-259413356) + UserCredDataSetRules.CollID(dsUserCred).ToString() +
				ResourceKeys.bnk(-259413367) + 1.ToString() + ResourceKeys.bnk(-259411284) + 4.ToString() + ResourceKeys.bnk(-259408722);
			
			// Embeds the first criteria together with the event table's name, for use on the entry
			// and inspection views.
			string statusSeekCriteria2 = ResourceKeys.bnk(-259413277) + ds.CollEventTable.TableName +
				ResourceKeys.bnk(-259411418) + statusSeekCriteria + ResourceKeys.bnk(-259408722);

			#endregion

			#region Query data

			// Clearing first makes each call replace earlier results instead of appending to them.
			ds.CollEventTable.Clear();
			ds.CollEventEntryPdaView.Clear();
			ds.CollInspPdaView.Clear();

			DataSetRules.SeekDataDirect(this.DbSettings, ds.CollEventTable, statusSeekCriteria);
			DataSetRules.SeekDataDirect(this.DbSettings, ds.CollEventEntryPdaView, statusSeekCriteria2);
			DataSetRules.SeekDataDirect(this.DbSettings, ds.CollInspPdaView, statusSeekCriteria2);

			#endregion
		}

		/// <summary>
		/// For a non-null set that is not a PdaOutDataSet, the cast throws InvalidCastException;
		/// that is the method's only effect.
		/// </summary>
		protected override void Typecheck(DataSet dsBase)
		{
			// Test

			PdaOutDataSet ds = (PdaOutDataSet) dsBase;
		}
	}
}
