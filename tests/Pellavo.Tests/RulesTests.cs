using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The core rules of Pellavo.Data.Rules on an SQLite file made from db/ with its start-up
    /// rows: logon and rights of the user (UserCredDataSetRules), the code data
    /// (CodeDataSetRules) and the licence check (ProgLicense).
    /// </summary>
    public class RulesTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "pellavo-rules-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly DbSettings settings;
        private readonly UserCredDataSet cred = new UserCredDataSet();
        private readonly CodeDataSet code = new CodeDataSet();
        private readonly ILookupDataSet lookup;

        public RulesTests()
        {
            settings = ProgramSession.MakeDb(file);
            lookup = new DataSetLookUp(new DataSet[] { cred, code, new StoreCodeDataSet() });
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void Logon_SeededUser_OpensSessionInItsCollection()
        {
            UserCredDataSetRules rules = new UserCredDataSetRules(settings, lookup);

            Assert.True(rules.Logon(cred, "admin", "pellavo"));
            rules.SetCollID(cred, 1);

            Assert.Equal("ADM", UserCredDataSetRules.UserInit(cred));
            Assert.Equal("COLL", UserCredDataSetRules.CollCode(cred));
            Assert.True(UserCredDataSetRules.LogonCompleted(cred));
            Assert.True(rules.IsActiveLogonValid(cred));
            // Only the authorised collections can be chosen.
            Assert.Throws<ArgumentException>(() => rules.SetCollID(cred, 2));
        }

        // The logon gives the key that e-mail account passwords are stored under: a password is
        // kept encrypted, and reads back as typed.
        [Fact]
        public void EMailAccount_PasswordOfTheLoggedOnUser_IsStoredEncryptedAndReadBack()
        {
            Assert.True(new UserCredDataSetRules(settings, lookup).Logon(cred, "admin", "pellavo"));
            EMailAccountTable accounts = new CodeDataSet().EMailAccountTable;
            EMailAccountTableRow account = accounts.NewRow();
            account.ValSenderEMail = "curator@example.org";
            account.ValLoginPassword = "secret";
            accounts.AddRow(account);

            new EMailAccountTableRules().Validate(settings, account, lookup);

            Assert.NotEqual("secret", account.ValLoginPassword);
            Assert.Equal("secret", EMailAccountTableRules.DecryptText(account.ValLoginPassword));
        }

        [Fact]
        public void Logon_WrongPasswordOrUnknownUser_IsRefused()
        {
            UserCredDataSetRules rules = new UserCredDataSetRules(settings, lookup);

            Assert.False(rules.Logon(cred, "admin", "Pellavo"));
            Assert.False(rules.Logon(cred, "admin%", "pellavo"));
            Assert.Equal(string.Empty, UserCredDataSetRules.UserInit(cred));
            Assert.Equal(0, Convert.ToInt32(DbTests.Scalar(settings, "SELECT COUNT(*) FROM SysUsage")));
        }

        [Fact]
        public void IsUserInRole_GrantsTheRoleRightsOfTheCollection()
        {
            // A second user whose role may only view one screen.
            DbTests.Execute(settings, "INSERT INTO UserAuth (PersInit, UserAuthID, UserInit, LogonName, Password) VALUES ('USR', 2, 'USR', 'user', '" +
                Encryption64.CreateSHA2Hash("secret1") + "');" +
                "INSERT INTO RoleType (RoleID, RoleName) VALUES (2, 'Reader');" +
                "INSERT INTO UserRole (UserRoleID, PersInit, CollID, RoleID) VALUES (2, 'USR', 1, 2);" +
                "INSERT INTO RoleAuth (RoleAuthID, RoleID, Class, AccessLevel) VALUES (2, 2, 'WinApp.Forms.TaxaForm', 1);");
            UserCredDataSetRules rules = new UserCredDataSetRules(settings, lookup);

            Assert.True(rules.Logon(cred, "admin", "pellavo"));
            rules.SetCollID(cred, 1);
            Assert.True(UserCredDataSetRules.IsUserInRole(cred, string.Empty, AccessLevel.AllRights));

            Assert.True(rules.Logon(cred, "USR", "secret1"));
            rules.SetCollID(cred, 1);
            Assert.True(UserCredDataSetRules.IsUserInRole(cred, "WinApp.Forms.TaxaForm", AccessLevel.Read));
            Assert.False(UserCredDataSetRules.IsUserInRole(cred, "WinApp.Forms.TaxaForm", AccessLevel.Update));
            Assert.False(UserCredDataSetRules.IsUserInRole(cred, "WinApp.Forms.UserListForm", AccessLevel.View));
        }

        [Fact]
        public void LogOffRequest_EndsTheSessionAndFreesTheUserLimit()
        {
            UserCredDataSetRules rules = new UserCredDataSetRules(settings, lookup);
            UserCredDataSet other = new UserCredDataSet();
            Assert.True(rules.Logon(cred, "admin", "pellavo"));
            Assert.True(rules.Logon(other, "ADM", "pellavo"));
            int limit = SysConfig.Value.UserLimit;
            try
            {
                SysConfig.Value.UserLimit = 1;
                Assert.True(rules.IsConcurrentUsersExceeded(cred));

                // As the user list does: the first session gets a log-off request.
                UserCredDataSet list = new UserCredDataSet();
                rules.GetConcurrentUsers(list);
                Assert.Equal(2, list.SysUsageTable.Count);
                SysUsageTableRow session = list.SysUsageTable.FindBySessionID(Convert.ToInt32(cred.UserCredTable[0].ValSessionID));
                session.ValStatus = LogonStatusType.RequestLogOff;
                Assert.True(rules.StoreData(list, list.SysUsageTable));

                Assert.False(rules.IsActiveLogonValid(cred));
                Assert.True(rules.IsActiveLogonValid(other));
                Assert.False(rules.IsConcurrentUsersExceeded(other));
            }
            finally
            {
                SysConfig.Value.UserLimit = limit;
            }
            rules.Logout(other);
            Assert.Equal((int)LogonStatusType.LogoutOK, Convert.ToInt32(DbTests.Scalar(settings, "SELECT Status FROM SysUsage WHERE PersInit = 'ADM' AND Logout IS NOT NULL")));
        }

        [Fact]
        public void CodeData_StoredCodeIsFilledAndFoundByValueAndId()
        {
            CodeDataSetRules rules = new CodeDataSetRules(settings, lookup);
            rules.FillData(code);
            Assert.Equal(Convert.ToInt32(DbTests.Scalar(settings, "SELECT COUNT(*) FROM CodeListType")), code.CodeListTypeTable.Count);

            CodeListTableRow row = code.CodeListTable.NewRow();
            row.ValCodeListTypeID = (int)CodeListType.SexType;
            row.ValCodeValue = "M";
            row.ValCodeName = "Male";
            row.ValCollID = 1;
            code.CodeListTable.AddRow(row);
            Assert.True(rules.StoreData(code, code.CodeListTable));

            CodeDataSet again = new CodeDataSet();
            rules.FillData(again);
            CodeListTableRow found = CodeDataSetRules.FindCodeByValue(again, 1, "m", CodeListType.SexType);
            Assert.Equal("Male", found.ValCodeName);
            Assert.Same(found, CodeDataSetRules.FindCodeByID(again, 1, found.ValCodeID, CodeListType.SexType));
            // The code is the collection's own: another collection does not see it.
            Assert.Null(CodeDataSetRules.FindCodeByValue(again, 2, "M", CodeListType.SexType));
            Assert.Null(CodeDataSetRules.FindCodeByValue(again, 1, "M", CodeListType.DetType));
        }

        [Fact]
        public void CodeData_StoreOfChangedRow_IsReadBackByTheNextFill()
        {
            DbTests.Execute(settings, "INSERT INTO CodeList (CodeID, CodeListTypeID, CodeValue, CodeName) VALUES (5, 9, 'sp', 'Species');");
            CodeDataSetRules rules = new CodeDataSetRules(settings, lookup);
            rules.FillData(code);
            code.CodeListTable.FindByCodeID(5).ValCodeName = "Species (det.)";
            Assert.True(rules.StoreData(code, code.CodeListTable));

            CodeDataSet again = new CodeDataSet();
            rules.FillData(again);
            Assert.Equal("Species (det.)", again.CodeListTable.FindByCodeID(5).ValCodeName);
        }

        [Fact]
        public void CodeData_NewCodeWithTheValueOfAnotherOfItsList_IsRefused()
        {
            DbTests.Execute(settings, "INSERT INTO CodeList (CodeID, CodeListTypeID, CodeValue, CodeName) VALUES (5, 9, 'sp', 'Species');");
            CodeDataSetRules rules = new CodeDataSetRules(settings, lookup);
            rules.FillData(code);
            CodeListTableRow row = code.CodeListTable.NewRow();
            row.ValCodeListTypeID = 9;
            row.ValCodeValue = "SP";
            code.CodeListTable.AddRow(row);

            Assert.False(rules.StoreData(code, code.CodeListTable));
            Assert.Equal(1, Convert.ToInt32(DbTests.Scalar(settings, "SELECT COUNT(*) FROM CodeList")));
        }

        [Fact]
        public void ChangeCollection_ReadsTheCodesTheCollectionKeepsInItsOwnTable()
        {
            DbTests.Execute(settings, "CREATE TABLE CodeListColl1 AS SELECT * FROM CodeList WHERE 0;" +
                "INSERT INTO CodeListColl1 (CodeID, CodeListTypeID, CodeValue, CodeName) VALUES (7, 9, 'gen', 'Genus');" +
                "INSERT INTO TableLocation (CollID, TableName, TablePhys, ModInit, ModDate) VALUES (1, 'CodeList', 'CodeListColl1', 'ADM', '2000-01-01');");
            CodeDataSetRules rules = new CodeDataSetRules(settings, lookup);
            bool changed = false;
            CodeDataSetRules.TableMappingsChangedEventHandler handler = (sender, e) => changed = true;
            CodeDataSetRules.TableMappingsChanged += handler;
            try
            {
                rules.ChangeCollection(code, 1);
            }
            finally
            {
                CodeDataSetRules.TableMappingsChanged -= handler;
            }

            Assert.True(changed);
            Assert.Equal(CodeDataSetRules.MappingTypeCollection, rules.GetMappingType(code, "CodeList", 1));
            Assert.Equal("Genus", CodeDataSetRules.FindCodeByValue(code, 1, "gen", CodeListType.DetLevel).ValCodeName);
        }

        [Fact]
        public void License_MissingInTheDatabase_IsRefused()
        {
            ProgLicense license = new ProgLicense();
            DateTime date = DbSysConfig.GetLicenseDate(settings);
            license.LoadLicense(settings, DbSysConfig.GetLicenseContent(settings), date);

            Assert.Equal(LicenseStatus.InvalidContent, license.Validate(date, "Pellavo Iris", "4.7.2.0"));
            Assert.Equal(string.Empty, license.Content);
        }

        [Fact]
        public void LicenseContent_SetsTheModulesAndLimitsOfTheSystemConfiguration()
        {
            SysMod modules = SysConfig.Value.Modules;
            int users = SysConfig.Value.UserLimit;
            try
            {
                SysConfig.ParseLicenseContent("Modules=Map,Store;UserLimit=3");

                Assert.Equal(SysMod.Map | SysMod.Store, SysConfig.Value.Modules);
                Assert.Equal(3, SysConfig.Value.UserLimit);
            }
            finally
            {
                SysConfig.Value.Modules = modules;
                SysConfig.Value.UserLimit = users;
            }
        }

        // A name's status must fit its reference: a homotypic synonym points at another name, an
        // accepted name at itself. The writers store NameStatusType values in ValNameStatus.
        [Fact]
        public void TaxonName_StatusMustFitTheNameReference()
        {
            Assert.True(new UserCredDataSetRules(settings, lookup).Logon(cred, "admin", "pellavo"));
            new UserCredDataSetRules(settings, lookup).SetCollID(cred, 1);
            new CodeDataSetRules(settings, lookup).FillData(code);
            TaxonDataSetRules rules = new TaxonDataSetRules(settings, lookup);
            TaxonDataSet ds = new TaxonDataSet();
            rules.PrepareData(ds, true);
            TaxonNameTableRow name = ds.TaxonNameTable[0];
            name.ValTaxonName = "Abies alba";
            name.ValGroupID = "1";

            name.ValNameStatus = NameStatusType.Synonym_Homotypic;
            rules.Validate(ds.TaxonNameTable);
            Assert.NotEqual(string.Empty, name.GetColumnError(ds.TaxonNameTable.ColNameStatus));

            name.ValNameStatus = NameStatusType.Accepted;
            rules.Validate(ds.TaxonNameTable);
            Assert.Equal(string.Empty, name.GetColumnError(ds.TaxonNameTable.ColNameStatus));
        }

        // A stock locality's full name is "country; ocean; parts", the parts joined by ", ".
        [Fact]
        public void StockLocalityFullName_IsCountryOceanAndParts()
        {
            OceanTableRow ocean = code.OceanTable.NewRow();
            ocean.ValOceanID = 3;
            ocean.ValOceanName = "Baltic Sea";
            code.OceanTable.AddRow(ocean);
            StockLocalityTableRow row = new StockLocalityTable().NewRow();
            row.ValCountryCode = "SE";
            row.ValLocality = "Uppsala";
            row.ValAltitudeFrom = 12;
            row.ValAltitudeUnit = "m";

            Assert.Equal("SE; Uppsala, 12, m", StockLocalityTableRules.CreateFullName(settings, row, code));
            row.ValOceanID = 3;
            Assert.Equal("SE; Baltic Sea; Uppsala, 12, m", StockLocalityTableRules.CreateFullName(settings, row, code));
        }

        // The store configuration filter shows the collection's own stores and the shared ones.
        [Fact]
        public void StoreConfigFilter_ShowsTheCollectionsAndTheSharedStores()
        {
            StoreCodeDataSet ds = new StoreCodeDataSet();
            foreach (object[] store in new[] { new object[] { 1, 1 }, new object[] { 2, 2 }, new object[] { 3, DBNull.Value } })
            {
                StoreConfigTableRow rw = ds.StoreConfigTable.NewRow();
                rw.ValStoreID = store[0];
                rw.ValCollID = store[1];
                ds.StoreConfigTable.AddRow(rw);
            }

            DataView view = new DataView(ds.StoreConfigTable, StoreCodeDataSetRules.StoreConfigFilter(ds, 1), "StoreID", DataViewRowState.CurrentRows);
            Assert.Equal(2, view.Count);
            Assert.Equal(new[] { 1, 3 }, new[] { (int)view[0]["StoreID"], (int)view[1]["StoreID"] });
        }

        // The project search condition finds the rows whose comma-separated project list holds
        // one of the searched ids, and not a row whose id merely contains one.
        [Fact]
        public void CommandInStringValues_FindsTheSearchedIdsInAStoredList()
        {
            string where = Misc.CommandInStringValues(DataProviderType.SQLite, "ProjectID", "7, 3");
            Assert.Equal(2L, DbTests.Scalar(settings,
                "SELECT COUNT(*) FROM (SELECT '3,17' AS ProjectID UNION ALL SELECT '13' UNION ALL SELECT '7') WHERE" + where));
        }

        // The web links of an object are joined into one value per object key, also when the key
        // is not the first column the reader gives.
        [Fact]
        public void WebLinkPivot_KeyAfterTheFirstColumn_JoinsTheLinksOfEachObject()
        {
            DataTable links = new DataTable();
            links.Columns.Add("Url", typeof(string));
            links.Columns.Add("ObjectID", typeof(int));
            links.Rows.Add("http://a", 7);
            links.Rows.Add("http://b", 7);

            DataTable pivot = CollObjectWebLinkTableRules.PivotData(links.CreateDataReader(), "ObjectID", "WebLinks", "Url", ";");

            Assert.Equal(1, pivot.Rows.Count);
            Assert.Equal(new object[] { 7, "http://a;http://b" }, new object[] { pivot.Rows[0]["ObjectID"], pivot.Rows[0]["WebLinks"] });
        }

        // Refreshing the entries of an event passes over an entry the user deleted before.
        [Fact]
        public void EventEntryRefresh_DeletedEntry_IsPassedOver()
        {
            CollEventEntryTable entries = new EventDataSet().CollEventEntryTable;
            CollEventEntryTableRow entry = entries.NewRow();
            entry.ValEventEntryID = 1;
            entry.ValEventID = 1;
            entry.ValEntryKind = 1;
            entry.ValEntryName = "17*2";
            entry.ValRegInit = entry.ValModInit = "ADM";
            entry.ValRegDate = entry.ValModDate = DateTime.Now;
            entries.Rows.Add(entry);
            entries.AcceptChanges();
            entry.Delete();

            CollEventEntryTableRules.Refresh(settings, entries, 1, code.CollectionTable);

            Assert.Equal(DataRowState.Deleted, entry.RowState);
        }

        // Two accepted names and a new name whose status is not yet chosen: the accepted ones are
        // reset (only one may be accepted) and the new one gets a status, without an exception.
        [Fact]
        public void TaxonName_TwoAcceptedAndOneWithoutStatus_AreAllReset()
        {
            Assert.True(new UserCredDataSetRules(settings, lookup).Logon(cred, "admin", "pellavo"));
            new UserCredDataSetRules(settings, lookup).SetCollID(cred, 1);
            new CodeDataSetRules(settings, lookup).FillData(code);
            TaxonDataSetRules rules = new TaxonDataSetRules(settings, lookup);
            TaxonDataSet ds = new TaxonDataSet();
            rules.PrepareData(ds, true);
            TaxonNameTableRow first = ds.TaxonNameTable[0];
            first.ValTaxonName = "Abies alba";
            first.ValGroupID = "1";
            first.ValNameStatus = NameStatusType.Accepted;
            TaxonNameTableRow second = ds.TaxonNameTable.NewRow();
            second.ValTaxonName = "Abies pectinata";
            second.ValGroupID = "1";
            second.ValNameStatus = NameStatusType.Accepted;
            ds.TaxonNameTable.AddRow(second);
            TaxonNameTableRow third = ds.TaxonNameTable.NewRow();
            third.ValTaxonName = "Abies picea";
            third.ValGroupID = "1";
            ds.TaxonNameTable.AddRow(third);

            rules.Validate(ds.TaxonNameTable);

            Assert.Equal(new object[] { (int)NameStatusType.Erroneous_or_missing, (int)NameStatusType.Erroneous_or_missing, (int)NameStatusType.Erroneous_or_missing },
                new object[] { Convert.ToInt32(first.ValNameStatus), Convert.ToInt32(second.ValNameStatus), Convert.ToInt32(third.ValNameStatus) });
        }

        // The common names of a taxon read with the table's own id as the first column, as
        // "SELECT A.*" reads TaxonCommonName: one row per taxon, keyed by the taxon id.
        [Fact]
        public void TaxonCommonName_PivotData_KeyNotTheFirstColumn_GivesOneRowPerTaxon()
        {
            DataTable names = new DataTable();
            names.Columns.Add("ValCommonNameID", typeof(int));
            names.Columns.Add("ValTaxonID", typeof(int));
            names.Columns.Add("ValNameType", typeof(string));
            names.Columns.Add("ValLanguageCode", typeof(string));
            names.Columns.Add("ValCommName", typeof(string));
            names.Columns.Add("ValIsDefault", typeof(bool));
            names.Columns.Add("ValNameRank", typeof(int));
            names.Columns.Add("ValDescription", typeof(string));
            names.Rows.Add(1, 5, "Common", "en", "Silver fir", true, 1, "");
            names.Rows.Add(2, 5, "Common", "sv", "Silvergran", false, 2, "");

            DataTable pivot = TaxonCommonNameTableRules.PivotData(names.CreateDataReader(), "ValTaxonID", "ValNameType",
                "ValLanguageCode", "ValCommName", "ValIsDefault", "ValNameRank", "ValDescription", ", ", "; ");

            Assert.Equal(1, pivot.Rows.Count);
            Assert.Equal(5, pivot.Rows[0]["ValTaxonID"]);
            Assert.Equal("Silver fir", pivot.Rows[0]["DefUsage"]);
        }

        // A message sent through an e-mail account's server reaches it, and the send leaves
        // TLS 1.0 off for the connections of the process.
        [Fact]
        public void SendMail_ReachesTheServer_WithoutEnablingTls10()
        {
            SecurityProtocolType protocol = ServicePointManager.SecurityProtocol;
            string folder = Path.Combine(Path.GetTempPath(), "pellavo-mail-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (Stubs.SmtpServer smtp = new Stubs.SmtpServer(folder, 0))
                {
                    MailParam param = new MailParam();
                    param.ServerHost = "127.0.0.1";
                    param.ServerPort = smtp.Port;
                    param.SendFrom = "curator@example.org";
                    param.SendTo = "ops@example.org";
                    param.Subject = "Loan due";
                    param.Message = "The loan is due.";

                    Assert.True(Mail.SendMail(param));

                    Assert.Contains("X-Envelope-To: ops@example.org", File.ReadAllText(Directory.GetFiles(smtp.Folder, "*.eml").Single()));
                    Assert.Equal((SecurityProtocolType)0, ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls);
                }
            }
            finally
            {
                ServicePointManager.SecurityProtocol = protocol;
                Directory.Delete(folder, true);
            }
        }

        // A determination saved with others moves its dates by its place in the table, once: a
        // second check before the store moves them no further, and an unchanged row stays as read.
        [Fact]
        public void DetHistoryValidate_Twice_MovesTheNewRowsDatesOnceAndLeavesUnchangedRows()
        {
            DateTime reg = new DateTime(2020, 1, 1, 10, 0, 0);
            DetHistoryTable dets = new DetHistoryTable();
            for (int id = 1; id <= 3; id++)
            {
                if (id == 3) dets.AcceptChanges();
                DetHistoryTableRow det = dets.NewRow();
                det.ValDetID = id;
                det.ValObjectID = 1;
                det.ValTaxonName = det.ValTaxonNameFull = "Abies alba";
                det.ValDetLevelID = 1;
                det.ValRegInit = det.ValModInit = "ADM";
                det.ValRegDate = det.ValModDate = reg;
                dets.AddRow(det);
            }
            DetHistoryTableRules rules = new DetHistoryTableRules();

            rules.Validate(settings, dets, lookup);
            rules.Validate(settings, dets, lookup);

            Assert.Equal(DataRowState.Unchanged, dets[1].RowState);
            Assert.Equal(reg, Convert.ToDateTime(dets[1].ValRegDate));
            Assert.Equal(reg.AddSeconds(2), Convert.ToDateTime(dets[2].ValRegDate));
        }

        // Refreshing the observations of an event passes over a row of a kind that is not looked
        // up, as an import leaves it (entered as is), without marking its name.
        [Fact]
        public void CollObsRefresh_RowEnteredAsIs_IsNotMarked()
        {
            CollObsTable obs = new ObservationDataSet().CollObsTable;
            CollObsTableRow row = obs.NewRow();
            row.ValObsID = 1;
            row.ValEntryKind = (int)EntryKindType.OfflineAsEntered;
            row.ValObsName = "17*2";
            obs.AddRow(row);

            CollObsTableRules.Refresh(settings, obs, 1, code.CollectionTable);

            Assert.Equal(string.Empty, row.GetColumnError(obs.ColObsName));
        }

        // Refreshing the observations of an event looks an item entry up again by its accession
        // and item number ("17*2"): the row takes the item and its name is not marked.
        [Fact]
        public void CollObsRefresh_ItemEntry_TakesTheItem()
        {
            DbTests.Execute(settings, "UPDATE Collection SET ItemNoFormat = '(?<accno>\\d+)\\*{5}';" +
                "INSERT INTO CollObject (ObjectID, CollID, AccNo) VALUES (3, 1, 17); INSERT INTO CollItem (ItemID, ObjectID, ItemNo) VALUES (4, 3, 2);");
            new CodeDataSetRules(settings, lookup).ChangeCollection(code, 1);
            CollObsTable obs = new ObservationDataSet().CollObsTable;
            CollObsTableRow row = obs.NewRow();
            row.ValObsID = 1;
            row.ValEntryKind = (int)EventEntryKind.Item;
            row.ValObsName = "17*2";
            obs.AddRow(row);

            CollObsTableRules.Refresh(settings, obs, 1, code.CollectionTable);

            Assert.Equal(4, Convert.ToInt32(row.ValItemID));
            Assert.Equal(string.Empty, row.GetColumnError(obs.ColObsName));
        }

        // The database is valid for the program when it holds the program's assembly signature
        // (SysConfig SYSSTATUS), and not when it holds that of another assembly.
        [Fact]
        public void IsValidAssembly_AcceptsTheProgramsSignature_RefusesAnother()
        {
            using (Pellavo.Data.Access.DbConfigAccess access = new Pellavo.Data.Access.DbConfigAccess(settings))
                access.AsmInfo = DbSysConfig.GetSysDefaultAsm();
            Assert.True(DbSysConfig.IsValidAssembly(settings, false));

            using (Pellavo.Data.Access.DbConfigAccess access = new Pellavo.Data.Access.DbConfigAccess(settings))
                access.AsmInfo = typeof(object).Assembly.FullName;
            Assert.False(DbSysConfig.IsValidAssembly(settings, false));
        }

        // The rank count lists the ranks at or above the bound; with the genus included, the
        // genus rank (5 here) is listed beside the higher one, without it only the higher one.
        [Fact]
        public void FillTaxRankCount_InclGenus_AddsTheGenusRank()
        {
            DbTests.Execute(settings, "INSERT INTO TaxRank (RankID, RankName, RankLevel, Sortseq) VALUES (5, 'Genus', 6, 2), (6, 'Family', 4, 1);" +
                "INSERT INTO TaxGroup (GroupID, GroupIDParent, RankID, GroupName) VALUES (1, 1, 6, 'Rosaceae'), (2, 1, 5, 'Rosa');" +
                "INSERT INTO Taxon (TaxonID) VALUES (1), (2);" +
                "INSERT INTO TaxonName (ValNameID, ValTaxonID, ValGroupID, ValRegInit, ValRegDate, ValModInit, ValModDate) VALUES " +
                "(1, 1, '1', 'ADM', '2000-01-01', 'ADM', '2000-01-01'), (2, 2, '2', 'ADM', '2000-01-01', 'ADM', '2000-01-01');");
            TaxRankCountTable ranks = new CodeDataSet().TaxRankCountTable;

            TaxRankTableRules.FillTaxRankCount(settings, ranks, null, true);
            Assert.Equal(new[] { 6, 5 }, ranks.Rows.Cast<TaxRankCountTableRow>().Select(r => Convert.ToInt32(r.ValRankID)));
            TaxRankTableRules.FillTaxRankCount(settings, ranks, null, false);
            Assert.Equal(new[] { 6 }, ranks.Rows.Cast<TaxRankCountTableRow>().Select(r => Convert.ToInt32(r.ValRankID)));
        }

        // A new root ocean with a temporary negative id and no parent gets a real id, and its new
        // child is pointed at that id.
        [Fact]
        public void OceanValidate_NewRootWithoutParent_GetsANewIdThatItsChildFollows()
        {
            OceanTable oceans = code.OceanTable;
            OceanTableRow root = oceans.NewRow();
            root.ValOceanID = -1;
            oceans.AddRow(root);
            OceanTableRow child = oceans.NewRow();
            child.ValOceanID = -2;
            child.ValOceanIDParent = -1;
            oceans.AddRow(child);

            new OceanTableRules().Validate(settings, oceans, lookup);

            Assert.True(Convert.ToInt32(root.ValOceanID) > 0);
            Assert.True(Convert.ToInt32(child.ValOceanID) > 0);
            Assert.Equal(root.ValOceanID, child.ValOceanIDParent);
        }
    }
}
