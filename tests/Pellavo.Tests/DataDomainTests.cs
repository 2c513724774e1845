using System;
using System.Data;
using System.IO;
using System.Linq;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The typed DataSets of db/spec on an SQLite file made by db/make-db.sh: rows stored through
    /// the typed tables come back through the typed seek views.
    /// </summary>
    public class DataDomainTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "pellavo-data-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly DbSettings settings;

        public DataDomainTests()
        {
            settings = ProgramSession.MakeDb(file);
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void CollectionObject_WithItemAndTaxonName_ComesBackThroughTheSeekView()
        {
            TaxonDataSet taxa = new TaxonDataSet();
            TaxonTableRow taxon = taxa.TaxonTable.NewRow();
            taxon.ValTaxonID = 10;
            taxa.TaxonTable.AddRow(taxon);
            TaxonNameTableRow name = taxa.TaxonNameTable.NewRow();
            name.ValNameID = 20;
            name.ValTaxonID = 10;
            name.ValTaxonName = "Abies alba";
            name.ValNameStatus = 0;
            name.ValGroupID = "Abies";
            name.ValRegInit = "ADM";
            name.ValRegDate = DateTime.Now;
            name.ValModInit = "ADM";
            name.ValModDate = DateTime.Now;
            taxa.TaxonNameTable.AddRow(name);
            DataSetRules.StoreDataDirect(settings, taxa);

            CollectionDataSet coll = new CollectionDataSet();
            CollObjectTableRow obj = coll.CollObjectTable.NewRow();
            obj.ValObjectID = 1;
            obj.ValCollID = 1;
            obj.ValAccYear = 2024;
            obj.ValAccNo = 7;
            obj.ValAccNoFull = "2024.7";
            obj.ValTaxonID = 10;
            obj.ValRegDate = new DateTime(2024, 5, 1);
            coll.CollObjectTable.AddRow(obj);
            CollItemTableRow item = coll.CollItemTable.NewRow();
            item.ValItemID = 100;
            item.ValObjectID = 1;
            item.ValItemNo = 1;
            item.ValItemAccNoFull = "2024.7.1";
            item.ValIsCurrent = true;
            coll.CollItemTable.AddRow(item);
            DataSetRules.StoreDataDirect(settings, coll, coll.CollObjectTable);

            CollectionSeekDataSet seek = new CollectionSeekDataSet();
            CollObject03ViewRow criteria = seek.CollObject03View.NewRow();
            criteria.ValAccNoFull = "2024.%";
            DataSetRules.SeekDataDirect(settings, seek.CollObject03View, criteria, seek.CollObject03View.ColItemID.ColumnName);

            Assert.Equal(1, seek.CollObject03View.Count);
            CollObject03ViewRow found = seek.CollObject03View[0];
            Assert.Equal(new object[] { 100, 1, 1, "2024.7.1", 10, "Abies alba" },
                new object[] { found.ValItemID, found.ValObjectID, found.ValItemNo, found.ValItemAccNoFull, found.ValTaxonID, found.ValTaxonName });
        }

        // As the inbox loads a job's items (InboxForm.LoadJobItems): the view's key columns that
        // the job row has (JobID) are the criteria, ordered by Sort1, Sort2, Sort3. The object and
        // the item staged with the same ExItemID are two items of the job.
        [Fact]
        public void StagedImportRows_AreTheJobsItemsInTheJobItemView()
        {
            DataSet staging = new DataSet();
            ExJobTable jobs = new ExJobTable();
            ExCollObjectTable objects = new ExCollObjectTable();
            ExCollItemTable items = new ExCollItemTable();
            staging.Tables.AddRange(new DataTable[] { jobs, objects, items });
            foreach (int jobID in new[] { 5, 6 })
            {
                ExJobTableRow job = jobs.NewRow();
                job.ValJobID = jobID;
                jobs.AddRow(job);
                ExCollObjectTableRow obj = objects.NewRow();
                obj.ValExItemID = jobID * 10 + 1;
                obj.ValJobID = jobID;
                obj.ValExItemStatus = 0;
                obj.ValExUpdKind = 1;
                obj.ValExSourceRow = 2;
                obj.ValAccYear = 2024;
                obj.ValAccNo = 7;
                objects.AddRow(obj);
            }
            ExCollItemTableRow item = items.NewRow();
            item.ValExItemID = 51;
            item.ValJobID = 5;
            item.ValExItemStatus = 0;
            item.ValExUpdKind = 1;
            item.ValExSourceRow = 1;
            item.ValItemNo = 1;
            items.AddRow(item);
            DataSetRules.StoreDataDirect(settings, staging);

            ExJobItem01View view = new ExJobItem01View();
            ExJobItem01ViewRow criteria = view.NewRow();
            foreach (DataColumn c in view.PrimaryKey)
            {
                if (jobs.Columns.Contains(c.ColumnName))
                    criteria[c] = jobs[0][c.ColumnName];
            }
            DataSetRules.SeekDataDirect(settings, view, criteria,
                view.ColSort1.ColumnName + ", " + view.ColSort2.ColumnName + ", " + view.ColSort3.ColumnName);

            Assert.Equal(new[] { "1:51:2", "2:51:1" },
                view.Cast<ExJobItem01ViewRow>().Select(r => r.ValExItemType + ":" + r.ValExItemID + ":" + r.ValSort2).ToArray());
        }
    }
}
