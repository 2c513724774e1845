/*
 * Registers a rule object for each exchange-job table and drives the accepting or refusing of the
 * staged rows in an ExJobDataSet. PrepareData makes sure one ExJob row exists, and the store,
 * accept and refuse paths all read that row as ExJobTable[0]. OnSyncRow stamps the user on every
 * synced row, copies cascaded parent key values into child rows, and raises StoreEvent when the
 * job row itself is synced. The accept and refuse methods work on the whole set or on one row:
 * they validate the job row, skip jobs already in a final status, run the import or reject step,
 * and recompute the status with GetJobStatus. Once their try block is entered, StoreData runs in a
 * finally block, so the resulting status is saved whether the step succeeds or throws.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using System.Data.OleDb;

namespace Pellavo.Data.Rules
{
  public partial class ExJobDataSetRules : DataSetRules
  {
    /// <summary>
    /// Each table name is paired with its rule object through AddTableRules. A table left out of
    /// this list gets no table rules from this constructor. The base constructor receives the
    /// settings and lookup set, which OnSyncRow later reads through LookupDataSet.
    /// </summary>
    public ExJobDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      // table rules
      this.AddTableRules("ExJob", new ExJobTableRules());
      this.AddTableRules("ExLocality", new ExLocalityTableRules()); 
      this.AddTableRules("ExPlot", new ExPlotTableRules()); 
      this.AddTableRules("ExTaxGroup", new ExTaxGroupTableRules());
      this.AddTableRules("ExTaxon", new ExTaxonTableRules());
      this.AddTableRules("ExTaxonAttr", new ExTaxonAttrTableRules());
      this.AddTableRules("ExTaxonName", new ExTaxonNameTableRules());
      this.AddTableRules("ExTaxonCommonName", new ExTaxonCommonNameTableRules());
      this.AddTableRules("ExTaxonParentage", new ExTaxonParentageTableRules());
      this.AddTableRules("ExTaxonTheme", new ExTaxonThemeTableRules());
      this.AddTableRules("ExTaxonDoc", new ExTaxonDocTableRules());
      this.AddTableRules("ExTaxonWebLink", new ExTaxonWebLinkTableRules());
      this.AddTableRules("ExCollObject", new ExCollObjectTableRules());
      this.AddTableRules("ExCollObjectAttr", new ExCollObjectAttrTableRules());
      this.AddTableRules("ExCollObjectParentage", new ExCollObjectParentageTableRules());
      this.AddTableRules("ExCollItem", new ExCollItemTableRules());
      this.AddTableRules("ExCollItemAttr", new ExCollItemAttrTableRules());
      this.AddTableRules("ExCollLocation", new ExCollLocationTableRules());
      this.AddTableRules("ExCollObs", new ExCollObsTableRules());
      this.AddTableRules("ExDetHistory", new ExDetHistoryTableRules());
      this.AddTableRules("ExExtContact", new ExExtContactTableRules());
      this.AddTableRules("ExImage", new ExImageTableRules());
      this.AddTableRules("ExCollEvent", new ExCollEventTableRules());
      this.AddTableRules("ExCollEventEntry", new ExCollEventEntryTableRules());
      this.AddTableRules("ExCollInsp", new ExCollInspTableRules());
      this.AddTableRules("ExPermit", new ExPermitTableRules());
      this.AddTableRules("ExCollObjectPermit", new ExCollObjectPermitTableRules());
      this.AddTableRules("ExPublication", new ExPublicationTableRules());
      this.AddTableRules("ExTaxonPubl", new ExTaxonPublTableRules());
      this.AddTableRules("ExCollObjectPubl", new ExCollObjectPublTableRules());
      this.AddTableRules("ExCollObjectDoc", new ExCollObjectDocTableRules());
      this.AddTableRules("ExCollObjectWebLink", new ExCollObjectWebLinkTableRules());
      this.AddTableRules("ExCollObjectExtRelation", new ExCollObjectExtRelationTableRules());
      this.AddTableRules("ExStockItem", new ExStockItemTableRules());
      this.AddTableRules("ExStockLocality", new ExStockLocalityTableRules());
      this.AddTableRules("ExIndividual", new ExIndividualTableRules());
      this.AddTableRules("ExTeam", new ExTeamTableRules());
    }

    #region Funky functions
    /// <summary>
    /// Backing delegate for StoreEvent. OnStoreEvent reads it, and the explicit add and remove
    /// accessors change it.
    /// </summary>
    private EventHandler<StoreEventArgs> _storeEvent;
    public event EventHandler<StoreEventArgs> StoreEvent
    {
      // Synchronized locks the instance during add and remove, so two threads subscribing at once
      // cannot lose one of their delegate combines.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _storeEvent += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _storeEvent -= value; }
    }
    #endregion

    #region PrepareData
    /// <summary>
    /// Runs the base preparation first, then guarantees a job row. StoreData, both AcceptData
    /// overloads and both RefuseData overloads index ExJobTable[0], which would throw on an empty
    /// table.
    /// </summary>
    public override void PrepareData(DataSet dsBase, bool clear)
    {
      base.PrepareData(dsBase, clear);

      // A direct cast, so passing any other DataSet type throws InvalidCastException here, after
      // the base preparation has already run.
      Common.ExJobDataSet ds = (Common.ExJobDataSet)dsBase;

      // Only an empty job table gets a new row, so calling PrepareData again on a prepared set
      // does not add a second job row.
      if (ds.ExJobTable.Rows.Count == 0)
      {
        ds.ExJobTable.AddRow(ds.ExJobTable.NewRow());
      }
    }
    #endregion

    #region Sync data

    /// <summary>
    /// Copies the delegate to a local first, so a handler removed on another thread between the
    /// null check and the call cannot cause a NullReferenceException.
    /// </summary>
    private void OnStoreEvent()
    {
      EventHandler<StoreEventArgs> e = _storeEvent;
      if (e != null) e(this, new StoreEventArgs(0, 0));
    }

    /// <summary>
    /// Table-level sync is left empty; all sync work happens per row in OnSyncRow.
    /// </summary>
    protected override void OnSyncTable(DataTable tbl, EventArgs e)
    {
    }

    /// <summary>
    /// Runs for each synced row. It records the modifying user, then pulls key values down from
    /// parents through cascading relations, and finally signals StoreEvent if the row is the job
    /// row.
    /// </summary>
    protected override void OnSyncRow(DataRow rw, EventArgs e)
    {
      int ix;
      DataRow rwParParent;
      // The user string comes from the lookup set's "UserCred" dataset through
      // UserCredDataSetRules.UserInit and is passed to Misc.SetModified for this row.
      Common.UserCredDataSet dsUserCred = (Common.UserCredDataSet)this.LookupDataSet.GetDataSet("UserCred");
      string user = UserCredDataSetRules.UserInit(dsUserCred);

      Misc.SetModified(rw, user);

      Common.ExJobDataSet ds = (Common.ExJobDataSet)rw.Table.DataSet;

      // Walks every relation in which this row's table is the child. Only relations whose child
      // key constraint has UpdateRule Cascade are handled; the rest are left to their own
      // constraint behaviour.
      foreach (DataRelation rel in rw.Table.ParentRelations)
      {
        if ((rel.ChildKeyConstraint != null) && (rel.ChildKeyConstraint.UpdateRule == Rule.Cascade))
        {
          // GetParentRow gives null when no parent matches the child key values, and the row is
          // then left unchanged for this relation.
          rwParParent = rw.GetParentRow(rel);
          if (rwParParent != null)
          {
            // ParentColumns and ChildColumns are paired by index. For example, a parent key of 5
            // against a child value of 3 sets the child column to 5.
            for (ix = 0; ix < rel.ParentColumns.Length; ix++)
            {
              // Comparing first means a column is written only when its value differs, so rows
              // that already agree with their parent get no extra column change. Equals works on
              // the boxed values, so two DBNull values count as equal.
              if (!rw[rel.ChildColumns[ix]].Equals(rwParParent[rel.ParentColumns[ix]]))
              {
                rw[rel.ChildColumns[ix]] = rwParParent[rel.ParentColumns[ix]];
              }
            }
          }
        }
      } // for each rel

      // Only a sync of the job row raises StoreEvent; child rows do not.
      if (rw is Common.ExJobTableRow)
      {
        OnStoreEvent();
      }
    }
    #endregion

    #region HasData
    /// <summary>
    /// Returns true as soon as any table other than ExJobTable and ExJobItem01View holds a row. The
    /// job table is skipped because PrepareData always gives it a row. For example, a set with only
    /// its job row returns false.
    /// </summary>
    public bool HasData(Common.ExJobDataSet dsJob)
    {
      foreach (DataTable tbl in dsJob.Tables)
      {
        if (!tbl.Equals(dsJob.ExJobTable) && !tbl.Equals(dsJob.ExJobItem01View) && tbl.Rows.Count > 0)
        {
          return true;
        }
      }

      return false;
    }
    #endregion
    #region FillData
    /// <summary>
    /// The cast checks that the set is an ExJobDataSet before the base fill runs; the fill itself
    /// is left entirely to the base class.
    /// </summary>
    public override void FillData(DataSet dsBase)
    {
      Common.ExJobDataSet dsJob = (Common.ExJobDataSet)dsBase;

      base.FillData(dsJob);
    }
    #endregion
    #region StoreData
    public override bool StoreData(DataSet ds)
    {
      // OnStoreChanged is called with -1 before the base store and with 0 after it. If base.StoreData
      // throws, the reset with 0 is skipped.
      OnStoreChanged(-1);
      // Reads the job row at index 0, so the set must hold a job row, as PrepareData ensures.
      Common.ExJobDataSet dsJob = ds as Common.ExJobDataSet;

      Common.ExJobTableRow rwJob = dsJob.ExJobTable[0];

      // copy thumbnails to imagefull if accepted or in error
      if (Field.HasValue(rwJob.ValExJobStatus))
      {
        // The status column holds a value that Convert.ToInt32 turns into an ExJobStatusType. The
        // check on the line above skips the conversion when no status is set.
        ExJobStatusType status = (ExJobStatusType)Convert.ToInt32(rwJob.ValExJobStatus);
        // For an Accepted or Error job, each image row's full image is overwritten with its
        // thumbnail. This happens before base.StoreData, so the copied values are saved in the
        // same store.
        if (status == ExJobStatusType.Accepted || status == ExJobStatusType.Error)
        {
          foreach (Common.ExImageTableRow rw in dsJob.ExImageTable)
          {
            rw.ValImageFull = rw.ValImageThumb;
          }
        }
      }

      bool ret = base.StoreData(ds);
      OnStoreChanged(0);

      return ret;
    }

    #endregion
    #region AcceptData
    /// <summary>
    /// Accepts the whole job. An invalid job row throws NotSupportedException. A job already
    /// Accepted or Error returns false at once, with no import and no store.
    /// </summary>
    public bool AcceptData(Common.ExJobDataSet ds)
    {
      Common.ExJobTableRow rwJob = ds.ExJobTable[0];
      if (!ExJobTableRules.IsValid(rwJob))
      {
        throw new NotSupportedException(Resources.Ex_InitError);
      }
      ExJobStatusType oldJobStatus = (ExJobStatusType)Convert.ToInt32(rwJob.ValExJobStatus);
      if (oldJobStatus == ExJobStatusType.Accepted || oldJobStatus == ExJobStatusType.Error)
      {
        return false;
      }

      // Collects named error messages during the import. Any entry here decides between an error
      // report and the plain status check further down.
      NameValueCollection nvcErrors = new NameValueCollection();

      try
      {
        // The import's bool result matters only when it logs no errors: false then forces the job
        // to Error.
        bool status = InsExJobDataSet(ds, nvcErrors);

        // The status is recomputed from the dataset contents before errors are looked at, so an
        // error report keeps whatever status GetJobStatus returns.
        rwJob.ValExJobStatus = GetJobStatus(ds);

        if (nvcErrors.Count > 0)
        {
          string str = BuildErrorReport(Resources.Ex_ACCEPTERR, nvcErrors);
          string
          strTemp = Field.ToString(rwJob.ValStatusInfo);
          // Earlier status text is kept and separated from the new report by a blank line. For
          // example, "old" becomes "old", two newlines, the report and one final newline.
          if (strTemp.Length > 0) strTemp = strTemp + Environment.NewLine + Environment.NewLine;

          rwJob.ValStatusInfo = strTemp + str + Environment.NewLine;
        }
        else if (!status)
        {
          rwJob.ValExJobStatus = ExJobStatusType.Error;
        }

        // ValExJobStatus is compared with the boxed int of Error, so the result is true for every
        // status except Error.
        return (!rwJob.ValExJobStatus.Equals((int)ExJobStatusType.Error));
      }

      catch
      {
        // set status to error
        rwJob.ValExJobStatus = ExJobStatusType.Error;
        // The Error status is set before rethrowing, and the finally block then stores it, so a
        // failed import leaves a persisted Error job.
        throw; // rethrow
      }

      finally
      {
        // store data
        this.StoreData(ds);
      }

    }
    #endregion

    #region Accept a row and its children
    /// <summary>
    /// Accepts one staged row together with the rows its import reaches. Only an Accepted job
    /// blocks this; unlike the whole-set overload, a job in Error can still have single rows
    /// accepted.
    /// </summary>
    public bool AcceptData(Common.ExJobDataSet ds, DataRow rw)
    {
      Common.ExJobTableRow rwJob = ds.ExJobTable[0];
      if (!ExJobTableRules.IsValid(rwJob))
      {
        throw new NotSupportedException(Resources.Ex_InitError);
      }
      ExJobStatusType oldJobStatus = (ExJobStatusType)Convert.ToInt32(rwJob.ValExJobStatus);
      if (oldJobStatus == ExJobStatusType.Accepted)
      {
        return false;
      }

      NameValueCollection nvcErrors = new NameValueCollection();
      // One IdMappings is shared by the typed accept call for this row and the rows it reaches.
      IdMappings state = new IdMappings();
      // Stays false unless a branch below runs. A row type matched by no branch, with no errors
      // logged, therefore ends with the job set to Error.
      bool status = false;

      try
      {
        // Branches are tested in order, and the first type that matches picks the import method.
        // Each method gets the shared IdMappings and the error collection.
        if (rw is Common.ExTaxGroupTableRow) { status = ImportTaxGroups(ds, rw as Common.ExTaxGroupTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonTableRow) { status = ImportTaxa(ds, rw as Common.ExTaxonTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonNameTableRow) { status = ImportTaxonNames(ds, rw as Common.ExTaxonNameTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonCommonNameTableRow) { status = ImportTaxonCommonNames(ds, rw as Common.ExTaxonCommonNameTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonParentageTableRow) { status = ImportTaxonParentages(ds, rw as Common.ExTaxonParentageTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonThemeTableRow) { status = ImportTaxonThemes(ds, rw as Common.ExTaxonThemeTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonDocTableRow) { status = ApplyTaxonDocUpdates(ds, rw as Common.ExTaxonDocTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonWebLinkTableRow) { status = ImportTaxonWebLinks(ds, rw as Common.ExTaxonWebLinkTableRow, state, nvcErrors); }
        else if (rw is Common.ExLocalityTableRow) { status = ImportLocalities(ds, rw as Common.ExLocalityTableRow, state, nvcErrors); }
        else if (rw is Common.ExPlotTableRow) { status = ImportPlots(ds, rw as Common.ExPlotTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollLocationTableRow) { status = ImportCollLocations(ds, rw as Common.ExCollLocationTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectTableRow) { status = ImportCollObjects(ds, rw as Common.ExCollObjectTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollItemTableRow) { status = ImportCollItems(ds, rw as Common.ExCollItemTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollItemAttrTableRow) { status = SaveItemAttrs(ds, rw as Common.ExCollItemAttrTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollLocationTableRow) { status = ImportCollLocations(ds, rw as Common.ExCollLocationTableRow, state, nvcErrors); }
        else if (rw is Common.ExImageTableRow) { status = SaveImageRows(ds, rw as Common.ExImageTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectParentageTableRow) { status = SaveObjectParentages(ds, rw as Common.ExCollObjectParentageTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectAttrTableRow) { status = SaveObjectAttrs(ds, rw as Common.ExCollObjectAttrTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonAttrTableRow) { status = SaveTaxonAttrs(ds, rw as Common.ExTaxonAttrTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollEventTableRow) { status = ApplyCollEventUpdates(ds, rw as Common.ExCollEventTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollEventEntryTableRow) { status = ApplyCollEventEntryUpdates(ds, rw as Common.ExCollEventEntryTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollInspTableRow) { status = ApplyCollInspUpdates(ds, rw as Common.ExCollInspTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObsTableRow) { status = ApplyCollObsUpdates(ds, rw as Common.ExCollObsTableRow, state, nvcErrors); }
        else if (rw is Common.ExPermitTableRow) { status = ApplyPermitUpdates(ds, rw as Common.ExPermitTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectPermitTableRow) { status = ApplyCollObjectPermitUpdates(ds, rw as Common.ExCollObjectPermitTableRow, state, nvcErrors); }
        else if (rw is Common.ExPublicationTableRow) { status = ApplyPublicationUpdates(ds, rw as Common.ExPublicationTableRow, state, nvcErrors); }
        else if (rw is Common.ExTaxonPublTableRow) { status = ApplyTaxonPublUpdates(ds, rw as Common.ExTaxonPublTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectPublTableRow) { status = ApplyCollObjectPublUpdates(ds, rw as Common.ExCollObjectPublTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectDocTableRow) { status = ApplyCollObjectDocUpdates(ds, rw as Common.ExCollObjectDocTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectWebLinkTableRow) { status = ApplyCollObjectWebLinkUpdates(ds, rw as Common.ExCollObjectWebLinkTableRow, state, nvcErrors); }
        else if (rw is Common.ExCollObjectExtRelationTableRow) { status = StoreCollObjectExtRelations(ds, rw as Common.ExCollObjectExtRelationTableRow, state, nvcErrors); }
        else if (rw is Common.ExDetHistoryTableRow) { status = StoreDetHistory(ds, rw as Common.ExDetHistoryTableRow, state, nvcErrors); }
        else if (rw is Common.ExExtContactTableRow) { status = StoreExtContacts(ds, rw as Common.ExExtContactTableRow, state, nvcErrors); }
        else if (rw is Common.ExStockLocalityTableRow) { status = SaveStockLocalities(ds, rw as Common.ExStockLocalityTableRow, state, nvcErrors); }
        else if (rw is Common.ExStockItemTableRow) { status = SaveStockItems(ds, rw as Common.ExStockItemTableRow, state, nvcErrors); }
        else if (rw is Common.ExIndividualTableRow) { status = StoreIndividuals(ds, rw as Common.ExIndividualTableRow, state, nvcErrors); }
        else if (rw is Common.ExTeamTableRow) { status = StoreTeams(ds, rw as Common.ExTeamTableRow, state, nvcErrors); }
        
        // After the single-row import, the job status is recomputed over the whole dataset, not
        // just over this row.
        rwJob.ValExJobStatus = GetJobStatus(ds);

        if (nvcErrors.Count > 0)
        {
          string str = BuildErrorReport(Resources.Ex_ACCEPTERR, nvcErrors);
          string
          strTemp = Field.ToString(rwJob.ValStatusInfo);
          if (strTemp.Length > 0) strTemp = strTemp + Environment.NewLine + Environment.NewLine;

          rwJob.ValStatusInfo = strTemp + str + Environment.NewLine;
        }
        else if (!status)
        {
          rwJob.ValExJobStatus = ExJobStatusType.Error;
        }

        // Gives true unless the final status is Error. The finally block stores the set on every
        // path through the try.
        return (!rwJob.ValExJobStatus.Equals((int)ExJobStatusType.Error));
      }

      catch
      {
        // set status to error
        rwJob.ValExJobStatus = ExJobStatusType.Error;
        throw; // rethrow
      }

      finally
      {
        // store data
        this.StoreData(ds);
      }

    }
    #endregion

    #region RefuseData
    /// <summary>
    /// Refuses the whole job. A job already Accepted, Rejected or Error returns false without
    /// rejecting or storing anything.
    /// </summary>
    public bool RefuseData(Common.ExJobDataSet ds)
    {
      Common.ExJobTableRow rwJob = ds.ExJobTable[0];
      if (!ExJobTableRules.IsValid(rwJob))
      {
        throw new NotSupportedException(Resources.Ex_InitError);
      }

      ExJobStatusType status = (ExJobStatusType)Convert.ToInt32(rwJob.ValExJobStatus);
      switch (status)
      {
        case ExJobStatusType.Accepted:
        case ExJobStatusType.Rejected:
        case ExJobStatusType.Error:
          return false;
      }

      try
      {
        // No error collection is passed here, so only an exception from RejectExJobDataSet can set
        // Error directly. Otherwise the status comes from GetJobStatus.
        RejectExJobDataSet(ds);

        rwJob.ValExJobStatus = GetJobStatus(ds);
        return (!rwJob.ValExJobStatus.Equals((int)ExJobStatusType.Error));
      }
      catch
      {
        // set status to error
        rwJob.ValExJobStatus = ExJobStatusType.Error;
        // As in AcceptData, the Error status is set before rethrowing and is then saved by the
        // finally block.
        throw; // rethrow
      }

      finally
      {
        // store data
        this.StoreData(ds);
      }
    }
    #endregion

    #region Refuse a row and its children
    /// <summary>
    /// Refuses one row and what its reject method reaches. Accepted or Rejected jobs return false;
    /// a job in Error may still have rows refused.
    /// </summary>
    public bool RefuseData(Common.ExJobDataSet ds, DataRow rw)
    {
      Common.ExJobTableRow rwJob = ds.ExJobTable[0];
      if (!ExJobTableRules.IsValid(rwJob))
      {
        throw new NotSupportedException(Resources.Ex_InitError);
      }

      ExJobStatusType oldJobStatus = (ExJobStatusType)Convert.ToInt32(rwJob.ValExJobStatus);
      if (oldJobStatus == ExJobStatusType.Accepted || oldJobStatus == ExJobStatusType.Rejected) 
      { 
        return false; 
      }

      try
      {
        // Reject methods return nothing. A row type matched by no branch changes no rows, but the
        // status is still recomputed and the set is stored.
        if (rw is Common.ExTaxGroupTableRow) { RejectTaxGroups(ds, rw as Common.ExTaxGroupTableRow); }
        else if (rw is Common.ExTaxonTableRow) { RejectTaxons(ds, rw as Common.ExTaxonTableRow); }
        else if (rw is Common.ExTaxonNameTableRow) { RejectTaxonNames(ds, rw as Common.ExTaxonNameTableRow); }
        else if (rw is Common.ExTaxonCommonNameTableRow) { RejectTaxonCommonNames(ds, rw as Common.ExTaxonCommonNameTableRow); }
        else if (rw is Common.ExTaxonParentageTableRow) { RejectTaxonParentages(ds, rw as Common.ExTaxonParentageTableRow); }
        else if (rw is Common.ExTaxonThemeTableRow) { RejectTaxonThemes(ds, rw as Common.ExTaxonThemeTableRow); }
        else if (rw is Common.ExTaxonDocTableRow) { RejectTaxonDocs(ds, rw as Common.ExTaxonDocTableRow); }
        else if (rw is Common.ExTaxonWebLinkTableRow) { RejectTaxonWebLinks(ds, rw as Common.ExTaxonWebLinkTableRow); }
        else if (rw is Common.ExLocalityTableRow) { RejectLocalities(ds, rw as Common.ExLocalityTableRow); }
        else if (rw is Common.ExPlotTableRow) { RejectPlots(ds, rw as Common.ExPlotTableRow); }
        else if (rw is Common.ExCollLocationTableRow) { RejectCollLocations(ds, rw as Common.ExCollLocationTableRow); }
        else if (rw is Common.ExCollObjectTableRow) { RejectCollObjects(ds, rw as Common.ExCollObjectTableRow); }
        else if (rw is Common.ExCollItemTableRow) { RejectCollItems(ds, rw as Common.ExCollItemTableRow); }
        else if (rw is Common.ExCollItemAttrTableRow) { RejectCollItemAttrs(ds, rw as Common.ExCollItemAttrTableRow); }
        else if (rw is Common.ExImageTableRow) { RejectImages(ds, rw as Common.ExImageTableRow); }
        else if (rw is Common.ExCollObjectParentageTableRow) { RejectCollObjectParentages(ds, rw as Common.ExCollObjectParentageTableRow); }
        else if (rw is Common.ExCollObjectAttrTableRow) { RejectCollObjectAttrs(ds, rw as Common.ExCollObjectAttrTableRow); }
        else if (rw is Common.ExTaxonAttrTableRow) { RejectTaxonAttrs(ds, rw as Common.ExTaxonAttrTableRow); }
        else if (rw is Common.ExCollEventTableRow) { RejectCollEvents(ds, rw as Common.ExCollEventTableRow); }
        else if (rw is Common.ExCollEventEntryTableRow) { RejectCollEventEntries(ds, rw as Common.ExCollEventEntryTableRow); }
        else if (rw is Common.ExCollInspTableRow) { RejectCollInsps(ds, rw as Common.ExCollInspTableRow); }
        else if (rw is Common.ExCollObsTableRow) { RejectCollObs(ds, rw as Common.ExCollObsTableRow); }
        else if (rw is Common.ExPermitTableRow) { RejectPermits(ds, rw as Common.ExPermitTableRow); }
        else if (rw is Common.ExCollObjectPermitTableRow) { RejectCollObjectPermits(ds, rw as Common.ExCollObjectPermitTableRow); }
        else if (rw is Common.ExPublicationTableRow) { RejectPublications(ds, rw as Common.ExPublicationTableRow); }
        else if (rw is Common.ExTaxonPublTableRow) { RejectTaxonPublications(ds, rw as Common.ExTaxonPublTableRow); }
        else if (rw is Common.ExTaxonDocTableRow) { RejectTaxonDocs(ds, rw as Common.ExTaxonDocTableRow); }
        else if (rw is Common.ExCollObjectPublTableRow) { RejectCollObjectPublications(ds, rw as Common.ExCollObjectPublTableRow); }
        else if (rw is Common.ExCollObjectWebLinkTableRow) { RejectCollObjectWebLinks(ds, rw as Common.ExCollObjectWebLinkTableRow); }
        else if (rw is Common.ExCollObjectExtRelationTableRow) { RejectCollObjectExtRelations(ds, rw as Common.ExCollObjectExtRelationTableRow); }
        else if (rw is Common.ExDetHistoryTableRow) { RejectDetHistories(ds, rw as Common.ExDetHistoryTableRow); }
        else if (rw is Common.ExExtContactTableRow) { RejectExtContacts(ds, rw as Common.ExExtContactTableRow); }
        else if (rw is Common.ExStockLocalityTableRow) { RejectStockLocalities(ds, rw as Common.ExStockLocalityTableRow); }
        else if (rw is Common.ExStockItemTableRow) { RejectStockItems(ds, rw as Common.ExStockItemTableRow); }
        else if (rw is Common.ExIndividualTableRow) { RejectIndividuals(ds, rw as Common.ExIndividualTableRow); }
        else if (rw is Common.ExTeamTableRow) { RejectTeams(ds, rw as Common.ExTeamTableRow); }

        // The status is recomputed over the whole dataset after the single-row reject.
        rwJob.ValExJobStatus = GetJobStatus(ds);
        return (!rwJob.ValExJobStatus.Equals((int)ExJobStatusType.Error));
      }
      catch
      {
        // set status to error
        rwJob.ValExJobStatus = ExJobStatusType.Error;
        throw; // rethrow
      }

      finally
      {
        // store data
        this.StoreData(ds);
      }
    }
    #endregion

    #region GetJobStatus
    /// <summary>
    /// The one-argument form passes null as the second argument to the two-argument GetJobStatus.
    /// </summary>
    public ExJobStatusType GetJobStatus(Common.ExJobDataSet ds)
    {
      return GetJobStatus(ds, null);
    }
    #endregion
  }
}
