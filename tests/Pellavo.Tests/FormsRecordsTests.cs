using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using WinApp.Forms;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The record screens (taxa, code lists, collection objects), each made as the desktop program makes it (the screen by
    /// MainForm, the dialog by the screen that shows it) and driven through its own controls on a
    /// database made from db/. Most record screens cannot be created or cannot store yet; the
    /// README says why.
    /// </summary>
    public class FormsRecordsTests
    {
        // The task screen seeks by what is typed into the task, within the user's collection and
        // among tasks only; a single hit is loaded at once.
        [Fact]
        public void Task_SoughtByName_IsLoaded()
        {
            using (ProgramSession session = new ProgramSession(
                "INSERT INTO CollEvent (EventID, EventIDRel, CollID, EventKind, EventNo, EventName) VALUES " +
                "(7, 7, 1, 1, 3, 'Repot the palms'), (8, 8, 1, 2, 4, 'Repot the ferns'), " +
                "(9, 9, 1, 1, 5, 'Label the ferns'), (10, 10, 2, 1, 6, 'Repot the roses');"))
            {
                CollTaskForm form = session.Open<CollTaskForm>();
                EventDataSet data = ProgramSession.Part<EventDataSet>(form, "m_Data");
                data.CollEventTable[0].ValEventName = "Repot";
                ProgramSession.Click(form, "tbSeek");

                Assert.True(data.CollEventTable.Count == 1, session.Log);
                Assert.Equal(new object[] { 7, "Repot the palms" }, new object[] { data.CollEventTable[0].ValEventID, data.CollEventTable[0].ValEventName });
            }
        }

        // The group screen shows this dialog instead of deleting a taxonomic group that taxa use:
        // it names the group and lists the taxon names that stand in it.
        [Fact]
        public void GroupDelete_GroupInUse_ListsTheTaxaThatUseIt()
        {
            using (ProgramSession session = new ProgramSession(
                "INSERT INTO TaxGroup (GroupID, GroupName, GroupNameEx, GroupTree) VALUES (10, 'Abies', 'Abies', '0010'), (11, 'Picea', 'Picea', '0011');" +
                "INSERT INTO Taxon (TaxonID) VALUES (1), (2);" +
                "INSERT INTO TaxonName (ValNameID, ValNameIDRef, ValTaxonID, ValTaxonName, ValNameStatus, ValGroupID, ValRegInit, ValRegDate, ValModInit, ValModDate) VALUES " +
                "(1, 1, 1, 'Abies alba', 0, '10', 'ADM', '2024-05-01', 'ADM', '2024-05-01'), (2, 2, 2, 'Picea abies', 0, '11', 'ADM', '2024-05-01', 'ADM', '2024-05-01');"))
            using (GroupDeleteForm dialog = new GroupDeleteForm())
            {
                dialog.SetGroupId(10);
                dialog.Show();
                Application.DoEvents();

                // The dialog finds the names into its TaxonSeekDataSet, to which its names grid is bound.
                TaxonName01View names = ProgramSession.Part<TaxonSeekDataSet>(dialog, "taxonSeekDataSet").TaxonName01View;
                Assert.Equal("Abies", ProgramSession.Part<Control>(dialog, "groupNameTextEdit").Text);
                Assert.Equal(new object[] { "Abies alba" }, names.Cast<TaxonName01ViewRow>().Select(n => n.ValTaxonName).ToArray());
            }
        }

        // Syncing the item attributes of an object's second item gives that item a row for each
        // item attribute column, also where its first item already has one.
        [Fact]
        public void Collection_SyncItemAttributes_GivesTheFocusedItemItsOwnRows()
        {
            using (ProgramSession session = new ProgramSession(
                TwoTaxa +
                "INSERT INTO DataColumn (ColumnID, ColumnName, FieldName, ColumnType, AttributeType, SortSeq) VALUES (20, 'Colour', 'Colour', 0, 3, 1);" +
                "INSERT INTO CollObject (ObjectID, CollID, TaxonID) VALUES (5, 1, 1);" +
                "INSERT INTO CollItem (ItemID, ItemIDMain, ObjectID) VALUES (5, 5, 5), (6, 6, 5);"))
            {
                CollForm form = session.Open<CollForm>();
                ProgramSession.Part<Control>(form, "taxonNameEdit").Text = "Abies al";
                ProgramSession.Click(form, "queryMenuButton");
                CollectionDataSet data = ProgramSession.Part<CollectionDataSet>(form, "collectionData");
                DevExpress.XtraVerticalGrid.VGridControl items = ProgramSession.Part<DevExpress.XtraVerticalGrid.VGridControl>(form, "itemGrid2");
                Assert.True(data.CollItemTable.Count == 2, session.Log);

                // The user syncs the first item, then the second.
                foreach (int itemId in new[] { 5, 6 })
                {
                    items.FocusedRecord = Enumerable.Range(0, items.RecordCount).First(i => ((CollItemTableRow)((System.Data.DataRowView)items.GetRecordObject(i)).Row).ValItemID.Equals(itemId));
                    typeof(CollForm).GetMethod("SyncItemAttributeRows", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, System.EventArgs.Empty });
                }

                Assert.Equal(new[] { "5 20", "6 20" }, data.CollItemAttrTable.Cast<CollItemAttrTableRow>().Select(a => a.ValItemID + " " + a.ValColumnID).OrderBy(a => a).ToArray());
            }
        }

        // A closed screen no longer follows a change of collection: the location screen (with its
        // tree base) and the task screen leave the static TableMappingsChanged when closed.
        [Fact]
        public void ClosedScreens_NoLongerFollowAChangeOfCollection()
        {
            using (ProgramSession session = new ProgramSession())
            {
                FieldInfo mappingsChanged = typeof(CodeDataSetRules).GetField("TableMappingsChanged", BindingFlags.Static | BindingFlags.NonPublic);
                Func<int> followers = () => mappingsChanged.GetValue(null) == null ? 0 : ((Delegate)mappingsChanged.GetValue(null)).GetInvocationList().Length;
                int before = followers();
                foreach (Form screen in new Form[] { session.Open<CollLocationForm>(), session.Open<CollTaskForm>() })
                {
                    screen.Close();
                    Application.DoEvents();
                    Assert.True(screen.IsDisposed);
                }

                Assert.Equal(before, followers());
            }
        }

        // A closed collection screen no longer follows the shared code set's restriction list: it
        // leaves that table's RowChanged when closed, as it leaves the static TableReloaded.
        [Fact]
        public void ClosedCollection_NoLongerFollowsTheRestrictionList()
        {
            using (ProgramSession session = new ProgramSession())
            {
                FieldInfo rowChanged = typeof(System.Data.DataTable).GetField("_onRowChangedDelegate", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<int> followers = () => rowChanged.GetValue(StaticDataSet.Code.RestrictionTable) == null ? 0 : ((Delegate)rowChanged.GetValue(StaticDataSet.Code.RestrictionTable)).GetInvocationList().Length;
                int before = followers();
                CollForm form = session.Open<CollForm>();
                form.Close();
                Application.DoEvents();

                Assert.True(form.IsDisposed);
                Assert.Equal(before, followers());
            }
        }

        // Two taxa of group 11, Abies alba (1) and Abies nordmanniana (2).
        private const string TwoTaxa = "INSERT INTO Taxon (TaxonID) VALUES (1), (2);" +
            "INSERT INTO TaxonName (ValNameID, ValNameIDRef, ValTaxonID, ValTaxonName, ValNameStatus, ValGroupID, ValRegInit, ValRegDate, ValModInit, ValModDate) VALUES " +
            "(1, 1, 1, 'Abies alba', 0, '11', 'ADM', '2024-05-01', 'ADM', '2024-05-01'), (2, 2, 2, 'Abies nordmanniana', 0, '11', 'ADM', '2024-05-01', 'ADM', '2024-05-01');";

        // The taxon screen sets up its rank conditions from the ranks its taxa are named in
        // (TaxRankTableRules over the views of db/views.sql), seeks by the name typed into its
        // search box and loads the single hit with its names.
        [Fact]
        public void Taxon_SoughtByName_IsLoaded()
        {
            using (ProgramSession session = new ProgramSession(
                "INSERT INTO TaxRank (RankID, RankName, RankLevel) VALUES (6, 'Genus', 6);" +
                "INSERT INTO TaxGroup (GroupID, GroupName, GroupNameEx, GroupTree, RankID) VALUES (11, 'Abies', 'Abies', '0011', 6);" +
                TwoTaxa))
            {
                TaxaForm form = session.Open<TaxaForm>();
                ProgramSession.Part<Control>(form, "NoteInputEdit").Text = "Abies alba";
                ProgramSession.Click(form, "ToolOpenButton");

                TaxonDataSet data = ProgramSession.Part<TaxonDataSet>(form, "TaxonData");
                Assert.True(data.TaxonTable.Count == 1, session.Log);
                Assert.Equal(new object[] { 1, "Abies alba" }, new object[] { data.TaxonTable[0].ValTaxonID, data.TaxonNameTable[0].ValTaxonName });
            }
        }

        // The extras tab of the taxon screen counts the web links and publications of the loaded
        // taxon alone, as its recount button (button 0 of the count cell) does.
        [Fact]
        public void Taxon_ReferenceCounts_CountOnlyThatTaxonsRows()
        {
            using (ProgramSession session = new ProgramSession(
                "INSERT INTO TaxRank (RankID, RankName, RankLevel) VALUES (6, 'Genus', 6);" +
                "INSERT INTO TaxGroup (GroupID, GroupName, GroupNameEx, GroupTree, RankID) VALUES (11, 'Abies', 'Abies', '0011', 6);" +
                TwoTaxa +
                "INSERT INTO TaxonWebLink (TaxonLinkID, TaxonID, Url) VALUES (1, 1, 'a'), (2, 2, 'b'), (3, 2, 'c');" +
                "INSERT INTO TaxonPubl (TaxonPublID, TaxonID, PublID) VALUES (1, 1, 1), (2, 1, 2), (3, 2, 3);"))
            {
                TaxaForm form = session.Open<TaxaForm>();
                ProgramSession.Part<Control>(form, "NoteInputEdit").Text = "Abies alba";
                ProgramSession.Click(form, "ToolOpenButton");
                ProgramSession.Part<DevExpress.XtraTab.XtraTabControl>(form, "MainTabs").SelectedTabPage = ProgramSession.Part<DevExpress.XtraTab.XtraTabPage>(form, "ExtrasTab");
                RefCountTable counts = ProgramSession.Part<RefCountTable>(form, "RefCounts");
                Assert.Equal(new object[] { 1, 2 }, counts.Cast<RefCountTableRow>().Select(r => r.ValCountRef).ToArray());

                ProgramSession.Part<DevExpress.XtraGrid.Views.Grid.GridView>(form, "ExtrasGridView").FocusedRowHandle = 0;
                typeof(TaxaForm).GetMethod("HandleRefCountButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] {
                    null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(ProgramSession.Part<DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit>(form, "RefButtonItem").Buttons[0]) });
                Assert.Equal(1, counts[0].ValCountRef);
            }
        }

        // The multi-update lays the edits over each picked taxon and stores it. A taxon whose
        // names are all synonyms has no current name to edit; it goes on to the store, whose
        // data error (for the taxon "(no name)") points at the name status.
        [Fact]
        public void Taxon_MultiUpdate_TaxonWithoutCurrentName_ShowsTheStoresDataError()
        {
            using (ProgramSession session = new ProgramSession(
                "INSERT INTO TaxGroup (GroupID, GroupName, GroupNameEx, GroupTree) VALUES (11, 'Abies', 'Abies', '0011');" +
                TwoTaxa + "UPDATE TaxonName SET ValSpecies = 'alba', ValNameStatus = 3 WHERE ValTaxonID = 1;" +
                // The name check of the store (TaxonAccess.IsTaxonNameInUse) reads a table that db/ does not hold.
                "CREATE TABLE taxa (SciNameID INT, SciName TEXT, CurrStatus INT);"))
            {
                TaxaForm form = session.Open<TaxaForm>();
                typeof(TaxaForm).GetField("trackedObjects", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new System.Collections.Generic.List<object> { 1 });
                TaxonDataSet data = ProgramSession.Part<TaxonDataSet>(form, "TaxonData");
                data.TaxonTable[0].ValHabitat = "Mountains";

                // The confirmation is answered Yes.
                using (Timer answer = new Timer { Interval = 50 })
                {
                    answer.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToArray()) if (open is Caltevan.Windows.Forms.MsgForm) open.DialogResult = DialogResult.Yes; };
                    answer.Start();
                    typeof(TaxaForm).GetMethod("SaveChanges", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                }

                // The details shown behind the "!" of the status bar: heading, message, details.
                string details = ((string[])ProgramSession.Part<ToolStripStatusLabel>(form, "StatusLabelTwo").Tag)[2];
                Assert.True(details.Contains(data.TaxonNameTable.ColNameStatus.ColumnName), details);
            }
        }

        // The collection screen seeks by part of a taxon name (each word the start of one in the
        // name, through the DISPLAY_NAME view) and finds only the objects of the taxa so named.
        [Fact]
        public void Collection_SoughtByTaxonName_FindsTheObjectsOfThatTaxon()
        {
            using (ProgramSession session = new ProgramSession(
                TwoTaxa +
                "INSERT INTO CollObject (ObjectID, CollID, TaxonID) VALUES (5, 1, 1), (6, 1, 2);" +
                "INSERT INTO CollItem (ItemID, ObjectID) VALUES (5, 5), (6, 6);"))
            {
                CollForm form = session.Open<CollForm>();
                ProgramSession.Part<Control>(form, "taxonNameEdit").Text = "Abies al";
                ProgramSession.Click(form, "queryMenuButton");

                CollObject01View found = ProgramSession.Part<CollectionSeekDataSet>(form, "seekData").CollObject01View;
                Assert.True(found.Count == 1, session.Log);
                Assert.Equal(5, found[0].ValObjectID);
            }
        }

        // A normal search by the locality the user has picked (its row loaded into the screen's
        // locality table as the locality picker loads it) leaves that row in place.
        [Fact]
        public void Collection_SoughtByLocality_KeepsTheLocalityRow()
        {
            using (ProgramSession session = new ProgramSession(
                TwoTaxa +
                "INSERT INTO Locality (LocID, CoordLatDD, CoordLongDD, LocalityFull) VALUES (3, 59.85, 17.63, 'Uppsala');" +
                "INSERT INTO CollObject (ObjectID, CollID, TaxonID, LocID) VALUES (5, 1, 1, 3), (6, 1, 2, 3);" +
                "INSERT INTO CollItem (ItemID, ObjectID) VALUES (5, 5), (6, 6);"))
            {
                CollForm form = session.Open<CollForm>();
                CollectionDataSet data = ProgramSession.Part<CollectionDataSet>(form, "collectionData");
                Caltevan.Data.Rules.DataTableRules.RefreshData(DbConfig.DbSettings, data.LocalityTable, 3);
                data.CollObjectTable[0].ValLocID = 3;
                ProgramSession.Click(form, "queryMenuButton");

                CollObject01View found = ProgramSession.Part<CollectionSeekDataSet>(form, "seekData").CollObject01View;
                Assert.True(found.Count == 2, session.Log);
                Assert.Equal(new object[] { 3 }, data.LocalityTable.Cast<LocalityTableRow>().Select(l => l.ValLocID).ToArray());
            }
        }
    }
}
