/*
 * Applies the rules for an event data set. It registers rules for three tables and makes sure the
 * event table holds one row before use. On each row sync it stamps modification data and copies
 * key values from a parent row into the child along relations whose update rule cascades.
 * LockModified is passed straight through to that stamping.
 */
using System;
using System.Data;
using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class EventDataSetRules : DataSetRules
	{
		public EventDataSetRules(Caltevan.Data.Access.DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			AddTableRules(gl.btf(611168504), new CollEventTableRules());
			AddTableRules(gl.btf(611168392), new CollEventEntryTableRules());
			AddTableRules(gl.btf(611168421), new CollEventAttachmentTableRules());
		}


		public override void PrepareData(DataSet dsBase, bool clear)
		{
			// The base preparation runs first; the blank event row is added only if the table is
			// still empty afterwards.
			base.PrepareData(dsBase, clear);

			EventDataSet dsData = (EventDataSet)dsBase;

			// buildup initial table(s)
			if (dsData.CollEventTable.Rows.Count == 0)
			{
				// This guarantees that CollEventTable[0] exists, which OnSyncRow reads as its
				// default parent.
				dsData.CollEventTable.AddRow(dsData.CollEventTable.NewRow());
			}
		}

		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}

		public bool LockModified
		{
			get
			{
				return mbLockModified;
			}
			set
			{
				mbLockModified = value;
			}
		}
		/// <summary>
		/// Defaults to false and is read on each row sync when modification data is stamped.
		/// </summary>
		private bool mbLockModified = false;

		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			UserCredDataSet dsUserCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(gl.btf(611162452));

			string spUserName = UserCredDataSetRules.UserInit( dsUserCred );

			Misc.SetModified(rw, spUserName, LockModified);

			EventDataSet ds = (EventDataSet) rw.Table.DataSet;
			// The first event row is the default parent; this indexer throws if the event table is
			// empty.
			CollEventTableRow rwParent = ds.CollEventTable[0];

			foreach(DataRelation relationship in rw.Table.ParentRelations)
			{
				// Only relations whose update rule cascades are used to copy key values.
				if (relationship.ChildKeyConstraint != null && relationship.ChildKeyConstraint.UpdateRule == Rule.Cascade)
				{
					DataRow rwParentNew = rw.GetParentRow(relationship);
					if (rwParentNew == null)
					{
						// A row with no linked parent is tied to the current default parent by
						// copying that row's key values.
						rwParentNew = rwParent;
					}

					for (int i = 0; i < relationship.ParentColumns.Length; i++)
					{
						// A value is written only when it differs, so rows whose keys already
						// match are not changed. For example, a child key of DBNull and a parent
						// id of 7 sets the child to 7.
						if (!rw[relationship.ChildColumns[i]].Equals(rwParentNew[relationship.ParentColumns[i]]))
						{
							rw[relationship.ChildColumns[i]] = rwParentNew[relationship.ParentColumns[i]];
						}
					}
					// The parent just used becomes the default for later relations; `as` yields
					// null if it is not an event table row.
					rwParent = rwParentNew as CollEventTableRow;
				}
			}
		}

		public override void FillData(DataSet dsBase)
		{
			EventDataSet ds = (EventDataSet) dsBase;

			// The cast throws InvalidCastException when a data set of another type is passed.
			base.FillData( ds );
		}

		protected override void Typecheck(DataSet dsBase)
		{
			// Cast the various tables onto local strong typed sets of the
			// correct type. If the cast throws an exception then the correct
			// typing has not been supplied above in FillData()
			EventDataSet ds = (EventDataSet) dsBase;
		}
	}
}
