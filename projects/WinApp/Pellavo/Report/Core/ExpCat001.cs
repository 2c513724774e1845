/*
 * Builds a report for the current user's collection. One query joins the collection, contact,
 * host, attachment, taxon, object, event, locality and role tables. The MergeStart handler
 * rewrites each returned row: it clears a redundant owner, tags scientific names, assembles a
 * notes text from several columns and sets default texts. The handler also fills _infoReferer and
 * _infoText, which CreateFile later writes as root attributes. CreateFile writes the first table
 * as nested XML, opening a new taxon element whenever the taxon id changes and a new object
 * element whenever the object id changes, so it relies on the query's ordering to keep such rows
 * adjacent.
 */
#region Using directives

using System;
using System.IO;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Xml;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

#endregion

namespace Pellavo.Report.Core
{

    /// <summary>
    /// Report generator class <see cref="ExpCat001"/>.
    /// </summary>
    public class ExpCat001 : DbReportBase
    {

        #region Private data members

        /// <summary>
        /// Written as the report version attribute on the root element. It starts as the attachment
        /// report text constant and nothing in this class changes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _externalUuid = Pellavo.Language.TextConstantAttachmentReport;

        /// <summary>
        /// Notes attribute of the root element. Only the end of the MergeStart handler sets it, so
        /// CreateFile writes it empty if that handler has not run on this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _infoText = string.Empty;

        /// <summary>
        /// Collection name taken from the first row that has one. It is set only while still empty,
        /// so within one instance it keeps the first value even across repeated merges.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _infoReferer = string.Empty;

        #endregion

        #region Constructors and destructor (and finalizer)

        /// <summary>
        /// Creates the resources that this object encapsulates.
        /// </summary>
        /// <param name="dbSettings"><see cref="DbSettings"/> </param>
        /// <param name="lookupDataSet"><see cref="ILookupDataSet"/> </param>
        public ExpCat001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // The user credentials from the lookup set choose the reported collection: their
            // CollID goes into the where clause and their CollName becomes ReportCollection.
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(
                Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);

            #region SqlQuery definition

            // These five source table names go through the table mapping of DbSettings, so the
            // query uses the mapped names; the other joined tables are named directly in the SQL.
            string collTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Collection.CollectionDataSet.Tables.CollectionInfo,
                DbSettings.TableMapping);

            string userTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Collection.CollectionDataSet.Tables.UserInfo,
                DbSettings.TableMapping);

            string userCredTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Common.UserCredTable.BaseTableName,
                DbSettings.TableMapping);

            string hostTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Collection.HostDataSet.Tables.Host,
                DbSettings.TableMapping);

            string attachmentTable = SqlBuilder.GetSourceTable(
                Pellavo.Data.Collection.HostDataSet.Tables.Attachment,
                DbSettings.TableMapping);

            // Left joins keep a collection row even when it has no host, attachment or taxon,
            // leaving those columns null; CreateFile reads such null ids as int.MinValue. Ordering
            // by taxon, then object, then file name puts rows of the same taxon and object next to
            // each other, which the nesting in CreateFile depends on.
            SqlQuery =
                "select g.CollectionID, g.AbbrevGUID as coll_abbrev, g.CollectionName as coll_name, g.ManagingInstitution as coll_managinginstitution, g.ContactName as contact_name, g.Company as contact_company, g.FunctionPosition as contact_function, g.EmailAddress as contact_email, g.PhoneNumber as contact_phone, g.LocalPresentationURL as group_online_url, g.StatisticsOption as display_stat, ag.HostID, ag.FileName as image_filename, eag.URL as image_url, eag.UUID as image_uuid, eag.ThumbnailURL as image_thumbnailurl, f.Name as animal_system, h.ObjectID, dbo.LiteralUUIDtostr(f.UUID) as system_uuid, h.TaxonNameID, tn.FullName as taxon_name, tn.TaxonCatID as species_id, tn.CatalogueReference as taxon_catalogue, tn.RankID as taxon_rankid, tn.AccessionYear as taxon_accession, i.CollObjectTableID, j.CollCatID, j.CollCatName AS collobject_collcatname, i.CollCatInfo, k.Name as collobject_cloth, i.SubCollection as collobject_subcoll, m.PublicClothType as collobject_genclo, i.CurrentStore as collobject_currstore, dbo.LiteralUUIDtostr(k.UUID) as cloth_uuid, eag.UUID as doc_uuid, l.EventID, l.EventStart as event_start, l.EventEnd as event_end, l.EventURI as event_uri, l.LocalityID, o.CountryName as locality_country, n.CollectingEvent as locality_collevent, n.Region as locality_region, n.SubRegion as locality_subregion, n.AdmDistrict as locality_admdist, n.Island as locality_island, n.Locality as locality_locality, dbo.LiteralUUIDtostr(o.UUID) as country_uuid, n.GeoReferenceID, n.Latitude1 as georef_lat, n.Latitude2 as georef_lat2, n.Longitude1 as georef_lon, n.Longitude2 as georef_lon2, p.CoordinateSystemName as georef_syst, n.MaxAltitude as georef_maxalt, n.MinAltitude as georef_minalt, n.MaxDepth as georef_maxdepth, n.MinDepth as georef_mindepth, l.EventDescription as event_eventdesc, n.Description as event_localitydesc, n.GeoReferenceSources as event_georefsource, cmr.AgentID, ag.SortOrder, ag.UserCredID, uc.UserInfoID, ui.FirstName, ui.LastName " +
                "from " + collTable + " g " +
                    "left join " + userTable + " ui on g.ContactPersonID=ui.UserInfoID " +
                    "left join " + userCredTable + " uc on ui.UserInfoID=uc.UserInfoID " +
                    "left join " + hostTable + " f on g.CollectionID=f.CollectionID " +
                    "left join " + attachmentTable + " ag on f.HostID=ag.HostID " +
                    "left join ExtDocAttachment eag on ag.AttachmentID=eag.AttachmentID " +
                    "left join dbo.CollObject h on f.HostID=h.ObjectID " +
                    "left join dbo.TaxonName tn on h.TaxonNameID=tn.TaxonNameID " +
                    "left join dbo.CollObjectTable i on h.ObjectID=i.CollObjectTableID " +
                    "left join dbo.CollCat j on i.CollCatID=j.CollCatID " +
                    "left join dbo.GenCloth k on i.ClothID=k.ClothID " +
                    "left join dbo.GenCloth m on i.GeneralClothID=m.ClothID " +
                    "left join dbo.CollEvent l on i.CollEventID=l.EventID " +
                    "left join dbo.Locality n on n.LocalityID=l.LocalityID " +
                    "left join dbo.Country o on n.CountryID=o.CountryID " +
                    "left join GeoCoordSystem p on n.CoordinateSystemID=p.CoordinateSystemID " +
                    "left outer join dbo.CollRole cmr on (cmr.MetadataID = g.MetadataID) " +
                "where g.CollectionID=" + Pellavo.Data.Rules.UserCredDataSetRules.CollID(userCredDataSet).ToString() + " " +
                "and (cmr.IdentifierType = 2) and (cmr.MetaVocabularyID = 49) " +
                "order by TaxonNameID, ObjectID, FileName";
            #endregion

            FieldHeader = false;

            ReportCollection = Pellavo.Data.Rules.UserCredDataSetRules.CollName(userCredDataSet);

            // Recreated reports will overwrite older from start
            AlwaysOverwiteFile = true;

            // Edits the first result table in place, one row at a time, and does nothing when
            // DataSet is null.
            MergeStart += delegate
            {
                if (DataSet == null)
                {
                    return;
                }

                DataTable dataTable = DataSet.Tables[0];

                // Modify, add and translate column information
                string val;
                string str;
                bool boolCollPublish;
                CollectionTableRow collTableRow;

                // Lookup table for the scientific names
                Pellavo.Data.Common.TaxonNameTable taxonNameTable = new Pellavo.Data.Common.TaxonDataSet().TaxonNameTable;
                // A single row from NewRow, reused as the target of every taxon name lookup, so
                // each successful lookup overwrites the values of the previous one.
                Pellavo.Data.Common.TaxonNameTableRow taxonNameRow = taxonNameTable.NewRow();
                // Set when any row's additional info equals the new-entry mark; after the loop it
                // adds the new-entries sentence to _infoText.
                bool hasNewMark = false;

                // Columns are fetched once by name before the loop. Each one must exist in the
                // table, because indexing a row with a null column throws.
                DataColumn colOwner = dataTable.Columns[EntityDefine.collpro.coll.under.Owner];
                DataColumn colManInstitute = dataTable.Columns[EntityDefine.collpro.coll.under.ManagingInstitution];
                DataColumn colCollName = dataTable.Columns[EntityDefine.collpro.coll.under.CollectionName];
                DataColumn colOwnerText = dataTable.Columns[EntityDefine.collpro.coll.under.OwnerText];
                DataColumn colOwnerName = dataTable.Columns[EntityDefine.collpro.coll.under.OwnerName];
                DataColumn colAnimalSysName = dataTable.Columns[EntityDefine.collpro.animalsys.under.Name];
                DataColumn colFullName = dataTable.Columns[EntityDefine.collpro.taxname.under.FullName];
                DataColumn colUri = dataTable.Columns[EntityDefine.collpro.taxname.under.Uri];
                DataColumn colComment = dataTable.Columns[EntityDefine.collpro.taxinfo.under.Comment];
                DataColumn colAccName = dataTable.Columns[EntityDefine.collpro.collobj.under.ClothingAccNr];
                DataColumn colAddInfo = dataTable.Columns[EntityDefine.collpro.collobj.under.AddInfo];
                DataColumn colCloth = dataTable.Columns[EntityDefine.collpro.collobj.under.Cloth];
                DataColumn colNote = dataTable.Columns[EntityDefine.collpro.collobj.under.Note];

                // Lookup collection info
                UserCredDataSet currentUserCred = (UserCredDataSet)LookupDataSet.GetDataSet(
                    Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);

                CodeDataSet codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(
                    Pellavo.Data.Common.CodeDataSet.BaseDataSetName);

                // Row of the current collection. It decides whether person information may be
                // published and is also passed to the tagged scientific name builder.
                collTableRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeDataSet.CollectionTable, Pellavo.Data.Rules.UserCredDataSetRules.CollID(currentUserCred));
                // When this is false, identification comments are left out of the notes and
                // accession info is looked up for rows that lack a full taxon name.
                boolCollPublish = Pellavo.Data.Rules.CollectionTableRules.PublishPersonInfo(collTableRow);

                // One object table is reused for every accession lookup in the loop below.
                CollObjectTable collObjectTable = new CollObjectTable();

                // Loop through the rows in table
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // BeginEdit and EndEdit bracket all changes to the row so they are applied as
                    // one edit.
                    dataRow.BeginEdit();

                    // Use default values for language columns
                    ReportUtility.UseDefaultLanguageValues(dataRow, Pellavo.Language.LanguageNameSystemNameEnglish);

                    // Remove the owner if it is the same as or part of the managing institution
                    string tmpCoColname = Field.ToString(dataRow[colOwner]);
                    string tmpCoManage = Field.ToString(dataRow[colManInstitute]);
                    // The owner is cleared if it equals the managing institution ignoring case, or
                    // if it appears inside it. For example, owner "City Museum" with institution
                    // "Friends of the City Museum" is cleared. An empty owner is always contained,
                    // so it is set to empty as well.
                    if (tmpCoColname.Equals(tmpCoManage, StringComparison.CurrentCultureIgnoreCase) ||
                        tmpCoManage.ToUpper(CultureInfo.CurrentCulture).Contains(tmpCoColname.ToUpper(CultureInfo.CurrentCulture)))
                    {
                        dataRow[colOwner] = string.Empty;
                    }

                    // Info referred by
                    if (string.IsNullOrEmpty(_infoReferer))
                    {
                        // Only the first non-empty collection name is kept; later rows do not
                        // replace it.
                        _infoReferer = Field.ToString(dataRow[colCollName]);
                    }

                    // Get owner
                    str = Field.ToString(dataRow[colOwnerName]);
                    // A non-empty owner name becomes a display suffix, so "Smith" is stored as " -
                    // Smith"; an empty name stores an empty string.
                    dataRow[colOwnerText] = (str.Length > 0 ? " - " + str : string.Empty);

                    // Translate animal system
                    val = Field.ToString(dataRow[colAnimalSysName]);
                    // Removes the middle level and main level prefixes, each followed by a dot,
                    // wherever they occur in the system name.
                    dataRow[colAnimalSysName] = val.Replace(Pellavo.Language.AnimalsystemMiddleLevel + ".", string.Empty).Replace(Pellavo.Language.AnimalsystemMainLevel + ".", string.Empty);

                    // Copy scientific name
                    if (Caltevan.Data.Rules.DataTableRules.LookupData(DbSettings, taxonNameTable, dataRow[EntityDefine.collpro.taxname.under.TaxonNameId], taxonNameRow))
                    {
                        // LookupData fills taxonNameRow for this row's taxon id. When it finds
                        // nothing, this block is skipped and the full name and uri columns keep
                        // what the query returned. On success, the uri column gets the same name
                        // with its italic markers turned into HTML i tags.
                        val = Pellavo.Data.Rules.TaxonNameTableRules.CreateNameTagged(
                            DbSettings,
                            taxonNameRow,
                            true,
                            collTableRow);

                        // Scientific name
                        dataRow[colFullName] = val;

                        // Name with html italic tags
                        dataRow[colUri] = val.Replace(LiteralName.Repl_ItalicStart, "<i>").Replace(Pellavo.Data.Common.LiteralName.Repl_ItalicStop, "</i>");
                    }

                    // Notes text
                    string stringVal = string.Empty;
                    // stringVal collects the notes text in a fixed order: full taxon name,
                    // identification date, comment, collection info, locality description, event
                    // description and georeference source. Each part is added only when its source
                    // text is non-empty.
                    string fullTaxName = Field.ToString(dataRow[EntityDefine.collpro.taxobj.under.FullName]);
                    string buff = Field.ToString(dataRow[EntityDefine.collpro.taxinfo.under.UsedName]);

                    // Replace the used name with the default language author text
                    if (buff.Length > 0)
                    {
                        // Runs only when both the used name and the author are non-empty. Each
                        // occurrence of the used name directly followed by the suffix is replaced
                        // by the default-language author text plus the suffix; if no such
                        // occurrence exists, fullTaxName is unchanged.
                        str = Field.ToString(dataRow[EntityDefine.collpro.taxname.under.Author]);
                        if (str.Length > 0)
                        {
                            fullTaxName = fullTaxName.Replace(
                                buff + LiteralXml.Suffix,
                                Field.ToString(LangHandler.GetDefaultText(str, Pellavo.Language.LanguageNameSystemNameEnglish)) + LiteralXml.Suffix);
                        }
                    }

                    // Full name of object
                    if (fullTaxName.Length > 0)
                    {
                        // The scientific name term is appended only when missing, so a name
                        // already ending with it is not doubled.
                        if (!fullTaxName.EndsWith(Pellavo.IcallTaxonNameAttributes.ScientificNameTerm))
                        {
                            fullTaxName += Pellavo.IcallTaxonNameAttributes.ScientificNameTerm;
                        }

                        stringVal = fullTaxName + LiteralUuid.Separator;
                    }

                    // Identification date
                    str = Field.ToString(dataRow[EntityDefine.collpro.taxfull.under.IdentDate]);
                    if (str.Length > 0)
                    {
                        // The ISO date is written back into the identification date column as well
                        // as into the notes, so later output sees the converted value.
                        str = Pellavo.Data.Rules.Misc.ToISODate(str);

                        // Modify the original column and use the result
                        dataRow[EntityDefine.collpro.taxfull.under.IdentDate] = str;

                        stringVal = stringVal + str + LiteralUuid.Append;
                    }

                    // Identification brief
                    str = Field.ToString(dataRow[colComment]);
                    if (str.Length > 0)
                    {
                        // Only when person info may be published
                        if (boolCollPublish == true)
                        {
                            // A published comment gets the same terminating term as the full name.
                            // When person info may not be published, the comment is dropped from
                            // the notes entirely.
                            if (!str.EndsWith(Pellavo.IcallTaxonNameAttributes.ScientificNameTerm))
                            {
                                str += Pellavo.IcallTaxonNameAttributes.ScientificNameTerm;
                            }
                            stringVal = stringVal + str + LiteralUuid.Separator;
                        }
                    }

                    // Is full name available
                    if (fullTaxName.Length == 0)
                    {
                        // Lookup collection object info
                        if (!boolCollPublish)
                        {
                            // Accession info is looked up only for rows that have an object id and
                            // no full taxon name, and only when the collection does not publish
                            // person info. The result lands in the accession column that is read
                            // just below.
                            if (Caltevan.Data.Rules.Field.HasValue(dataRow[EntityDefine.collpro.collobj.under.ObjectId]))
                            {
                                // Clear empties the shared table before the lookup fills a new
                                // row.
                                collObjectTable.Clear();

                                CollObjectTableRow collObjectRow = collObjectTable.NewRow();
                                if (Caltevan.Data.Rules.DataTableRules.LookupData(DbSettings, collObjectTable, dataRow[EntityDefine.collpro.collobj.under.ObjectId], collObjectRow))
                                {
                                    // CreateAccInfo receives the object's own id and row. Its
                                    // result overwrites the clothing accession column, which is
                                    // then read as clothAccVal.
                                    dataRow[colAccName] =
                                    Pellavo.Data.Rules.StockItemTableRules.
                                    CreateAccInfo(DbSettings, collObjectRow.ValObjectID, collObjectRow, false);
                                }
                            }
                        }

                        // Add collection info
                        string collCatVal = Field.ToString(dataRow[EntityDefine.collpro.collobj.under.CollcatName]);
                        string clothAccVal = Field.ToString(dataRow[EntityDefine.collpro.collobj.under.ClothingAccNr]);
                        // Collection info is added when the category name, the accession value, or
                        // both are present. For "Textiles" and "A-12", both values are joined,
                        // each followed by the short separator.
                        if (collCatVal.Length > 0 || clothAccVal.Length > 0)
                        {
                            // Collect the source fields
                            str = string.Empty;
                            if (collCatVal.Length > 0)
                            {
                                str = str + collCatVal + LiteralUuid.SeparatorShort;
                            }

                            if (clothAccVal.Length > 0)
                            {
                                str = str + clothAccVal + LiteralUuid.SeparatorShort;
                            }

                            // Strip the final separator
                            str = str.Substring(0, str.Length - 2);

                            // Add optional white space at the end
                            if (!str.EndsWith(Pellavo.IcallTaxonNameAttributes.ScientificNameTerm))
                            {
                                // The Substring call just above removes the last two characters of
                                // the joined text. That removes exactly the trailing short
                                // separator only while that separator is two characters long.
                                str += Pellavo.IcallTaxonNameAttributes.ScientificNameTerm;
                            }

                            // The part reads: collection label, final separator, joined values,
                            // then a separator.
                            stringVal = stringVal + Pellavo.Language.Text_Collection + LiteralXml.SeparatorFinal + str + LiteralUuid.Separator;
                        }
                    }

                    // Add locality description if exists
                    str = Field.ToString(dataRow[EntityDefine.collpro.loc.under.Description]);
                    if (str.Length > 0)
                    {
                        // Locality and event descriptions are each introduced by their label, a
                        // colon and a separator, and are closed with the append marker.
                        stringVal = stringVal + Pellavo.Language.Text_Locality + ":" + LiteralUuid.Separator + str + LiteralUuid.Append;
                    }

                    // Add event description if exists
                    str = Field.ToString(dataRow[EntityDefine.collpro.event1.under.Description]);
                    if (str.Length > 0)
                    {
                        stringVal = stringVal + Pellavo.Language.Text_EventDescription + ":" + LiteralUuid.Separator + str + LiteralUuid.Append;
                    }

                    // Georeference source
                    str = Field.ToString(dataRow[EntityDefine.collpro.geo.under.Source]);
                    if (str.Length > 0)
                    {
                        // The georeference source is added without a label.
                        stringVal = stringVal + str + LiteralUuid.Append;
                    }

                    // Trim trailing white space
                    dataRow[colNote] = stringVal.TrimEnd();

                    // Default text when there is no additional info
                    val = Field.ToString(dataRow[colAddInfo]);
                    // Empty additional info and cloth values are replaced by default texts, so
                    // those two columns are never empty in the output.
                    if (val.Length == 0)
                    {
                        dataRow[colAddInfo] = Pellavo.Language.TextAddInfo;
                    }

                    // Default text when there is no cloth
                    val = Field.ToString(dataRow[colCloth]);

                    if (val.Length == 0)
                    {
                        dataRow[colCloth] = Pellavo.Language.TextCloth;
                    }

                    // Remember if any row has the new entry mark
                    if (dataRow[colAddInfo].Equals(Pellavo.IcallValue.ChangeMarkType.NewYear) == true)
                    {
                        // The check runs after the default text may have been set and uses object
                        // equality on the cell value, so only a cell equal to the new-year mark
                        // sets the flag.
                        hasNewMark = true;
                    }

                    dataRow.EndEdit();
                }

                // Prepare to be output
                _infoText = Pellavo.Language.TextConstantAttachmentReport + LiteralUuid.SeparatorShort + _infoReferer;
                // _infoText is the report text constant, the short separator and the collection
                // name. With a new mark, the new-entries text and the collection name are appended
                // again.
                if (hasNewMark)
                {
                    _infoText = _infoText + Pellavo.Language.TextNewEntriesIn + _infoReferer;
                }

                // Remove unused columns
                dataTable.Columns.Remove(colComment);
                // The comment and owner name columns are dropped after the loop because their
                // contents now live in the notes and owner text columns; CreateFile does not read
                // them.
                dataTable.Columns.Remove(colOwnerName);

            };
        }
        #endregion

        #region Instance methods

        /// <summary>
        /// Extends and completes the DataSet and saves to filename.
        /// </summary>
        /// <param name="fileName">File to save to.</param>
        /// <param name="cleanQuotes"><c>True</c> converts "" to " and
        /// <c>false</c> keeps the values unchanged.</param>
        public override void CreateFile(string fileName, bool cleanQuotes)
        {
            // Nothing is written, and any existing file is left in place, when there is no data
            // set, no table or no rows.
            if (DataSet == null || DataSet.Tables.Count == 0)
            {
                return;
            }

            // Get the first table
            DataTable dataTable = DataSet.Tables[0];

            if (dataTable.Rows.Count == 0)
            {
                return;
            }

            if (File.Exists(fileName))
            {
                // An existing file is deleted first, so each call writes the file from scratch.
                File.Delete(fileName);
            }

            // Create the XmlTextWriter (should be forward only)
            XmlTextWriter writer = new System.Xml.XmlTextWriter(fileName, Encoding.UTF8);
            // The finally block closes the writer even when writing throws, which releases the
            // file handle; whatever was already written stays on disk.
            try
            {
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();

            // Write style-sheet
            if (ReportFile.Length > 0)
            {
                // When ReportFile is set, a processing instruction named by Stylesheets.Xsl is
                // written before the root element. Its data is ReportFile placed between the href
                // start and end texts.
                string xslTag = Pellavo.Report.Core.Stylesheets.XslHrefStart + ReportFile + Pellavo.Report.Core.Stylesheets.XslHrefEnd;

                // Include .xml file
                writer.WriteProcessingInstruction(Pellavo.Report.Core.Stylesheets.Xsl, xslTag);
            }

            // These hold the ids of the currently open collection, taxon and object elements; -1
            // means no element of that level is open.
            int lastRow = -1, lastObj = -1, lastTax = -1;
            int collId;
            int taxId;
            int objId;
            string anyText;

            // Column lookups by name; a column absent from the table makes the later row access
            // throw.
            DataColumn colCollId = dataTable.Columns[EntityDefine.collpro.coll.under.CollectionId];
            DataColumn colTaxId = dataTable.Columns[EntityDefine.collpro.taxobj.under.TaxonNameId];
            DataColumn colObjId = dataTable.Columns[EntityDefine.collpro.taxobj.under.ObjectId];
            DataColumn colCollName = dataTable.Columns[EntityDefine.collpro.coll.under.CollectionName];
            DataColumn colCollAbbrev = dataTable.Columns[EntityDefine.collpro.coll.under.AbbrevGuid];
            DataColumn colConName = dataTable.Columns[EntityDefine.collpro.coll.under.ContactName];
            DataColumn colConFunction = dataTable.Columns[EntityDefine.collpro.coll.under.FunctionPosition];
            DataColumn colConCompany = dataTable.Columns[EntityDefine.collpro.coll.under.Company];
            DataColumn colConEmail = dataTable.Columns[EntityDefine.collpro.coll.under.EmailAddress];
            DataColumn colSystUuid = dataTable.Columns[EntityDefine.collpro.animalsys.under.Uuid];
            DataColumn colConPhone = dataTable.Columns[EntityDefine.collpro.coll.under.PhoneNumber];
            DataColumn colOnlineUrl = dataTable.Columns[EntityDefine.collpro.coll.under.LocalPresentationURL];
            DataColumn colManInstitute = dataTable.Columns[EntityDefine.collpro.coll.under.ManagingInstitution];
            DataColumn colDisplayStat = dataTable.Columns[EntityDefine.collpro.coll.under.StatisticsOption];
            DataColumn colOwner = dataTable.Columns[EntityDefine.collpro.coll.under.Owner];
            DataColumn colImageSrc = dataTable.Columns[EntityDefine.collpro.attach.under.FileName];
            DataColumn colImageSrc2 = dataTable.Columns[EntityDefine.collpro.attach.under.Url];
            DataColumn colImageAlt = dataTable.Columns[EntityDefine.collpro.attach.under.ThumbnailUrl];
            DataColumn colTaxCatId = dataTable.Columns[EntityDefine.collpro.taxname.under.TaxonCatId];
            DataColumn colTaxAbbrev = dataTable.Columns[EntityDefine.collpro.taxname.under.CatalogueReference];
            DataColumn colTaxRank = dataTable.Columns[EntityDefine.collpro.taxname.under.RankId];
            DataColumn colSubColl = dataTable.Columns[EntityDefine.collpro.collobj.under.SubColl];
            DataColumn colOwnerText = dataTable.Columns[EntityDefine.collpro.coll.under.OwnerText];
            DataColumn colEventDate = dataTable.Columns[EntityDefine.collpro.event1.under.EventStart];
            DataColumn colEventDateEnd = dataTable.Columns[EntityDefine.collpro.event1.under.EventEnd];
            DataColumn colEventSrc = dataTable.Columns[EntityDefine.collpro.event1.under.EventURI];
            DataColumn colGeoId = dataTable.Columns[EntityDefine.collpro.geo.under.GeoReferenceId];
            DataColumn colAmtId = dataTable.Columns[EntityDefine.collpro.attach.under.AttachmentId];
            DataColumn colAttachUuid = dataTable.Columns[EntityDefine.collpro.attach.under.Uuid];
            DataColumn colAnimalSys = dataTable.Columns[EntityDefine.collpro.animalsys.under.Name];
            DataColumn colFullName = dataTable.Columns[EntityDefine.collpro.taxname.under.FullName];
            DataColumn colUri = dataTable.Columns[EntityDefine.collpro.taxname.under.Uri];
            DataColumn colAddInfo = dataTable.Columns[EntityDefine.collpro.collobj.under.AddInfo];
            DataColumn colCloth = dataTable.Columns[EntityDefine.collpro.collobj.under.Cloth];
            DataColumn colNote = dataTable.Columns[EntityDefine.collpro.collobj.under.Note];
            DataColumn colSortOrder = dataTable.Columns[EntityDefine.collpro.attach.under.SortOrder];

            // Loop through each output
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // An id missing from the left joins is read as int.MinValue, which differs from the
                // -1 used for no open element, so such rows still get their own elements.
                collId = Convert.IsDBNull(dataRow[colCollId]) ? int.MinValue : Convert.ToInt32(dataRow[colCollId]);
                taxId = Convert.IsDBNull(dataRow[colTaxId]) ? int.MinValue : Convert.ToInt32(dataRow[colTaxId]);
                objId = Convert.IsDBNull(dataRow[colObjId]) ? int.MinValue : Convert.ToInt32(dataRow[colObjId]);

                // One root element for the collection
                if (collId != lastRow)
                {
                    // A second collection id ends the loop, so only the first collection's rows
                    // are written. The code after the loop still closes the elements that are
                    // open.
                    if (lastRow != -1)
                    {
                        break;
                    }

                    // The root element's attributes all come from the first row of the collection.
                    // Every attribute name is the column name in lower case.
                    writer.WriteStartElement(Objects.Collpro.Animal.ElementName);

                    writer.WriteAttributeString(EntityDefine.collpro.ext.under.ReportVer, _externalUuid);

                    // Append attributes
                    writer.WriteAttributeString(colCollId.ColumnName.ToLower(), Field.ToString(dataRow[colCollId]));
                    writer.WriteAttributeString(colCollName.ColumnName.ToLower(), Field.ToString(dataRow[colCollName]));
                    writer.WriteAttributeString(colCollAbbrev.ColumnName.ToLower(), Field.ToString(dataRow[colCollAbbrev]));
                    // A null contact name or function is written as an empty attribute value.
                    if (Convert.IsDBNull(dataRow[colConName]))
                    {
                        anyText = string.Empty;
                    }
                    else
                    {
                        anyText = Field.ToString(dataRow[colConName]);
                    }

                    writer.WriteAttributeString(colConName.ColumnName.ToLower(), anyText);
                    if (Convert.IsDBNull(dataRow[colConFunction]))
                    {
                        anyText = string.Empty;
                    }
                    else
                    {
                        anyText = Field.ToString(dataRow[colConFunction]);
                    }

                    writer.WriteAttributeString(colConFunction.ColumnName.ToLower(), anyText);
                    writer.WriteAttributeString(colConCompany.ColumnName.ToLower(), Field.ToString(dataRow[colConCompany]));
                    writer.WriteAttributeString(colConEmail.ColumnName.ToLower(), Field.ToString(dataRow[colConEmail]));

                    // Animal system
                    writer.WriteAttributeString("uuid", Pellavo.Data.Rules.UuidConvert.ToUuidKey(Field.ToString(dataRow[colSystUuid])));

                    writer.WriteAttributeString(colConPhone.ColumnName.ToLower(), Field.ToString(dataRow[colConPhone]));
                    writer.WriteAttributeString(colOnlineUrl.ColumnName.ToLower(), Field.ToString(dataRow[colOnlineUrl]));
                    writer.WriteAttributeString(colManInstitute.ColumnName.ToLower(), Field.ToString(dataRow[colManInstitute]));
                    writer.WriteAttributeString(colDisplayStat.ColumnName.ToLower(), Field.ToString(dataRow[colDisplayStat]));
                    writer.WriteAttributeString(colOwner.ColumnName.ToLower(), Field.ToString(dataRow[colOwner]));

                    // Attachments
                    writer.WriteAttributeString(colImageSrc.ColumnName.ToLower(), Field.ToString(dataRow[colImageSrc]));
                    writer.WriteAttributeString(colImageSrc2.ColumnName.ToLower(), Field.ToString(dataRow[colImageSrc2]));
                    writer.WriteAttributeString(colImageAlt.ColumnName.ToLower(), Field.ToString(dataRow[colImageAlt]));

                    // Scientific object
                    writer.WriteAttributeString(colTaxCatId.ColumnName.ToLower(), Field.ToString(dataRow[colTaxCatId]));
                    writer.WriteAttributeString(colTaxAbbrev.ColumnName.ToLower(), Field.ToString(dataRow[colTaxAbbrev]));
                    writer.WriteAttributeString(colTaxRank.ColumnName.ToLower(), Field.ToString(dataRow[colTaxRank]));

                    // Sub collection flag
                    if (Convert.IsDBNull(dataRow[colSubColl]))
                    {
                        // A null sub collection becomes the false text. Any other value is
                        // converted to a boolean and lower-cased, so true is written as "true".
                        anyText = Pellavo.IcallValue.BooleanText.False;
                    }
                    else
                    {
                        anyText = Convert.ToBoolean(dataRow[colSubColl]).ToString().ToLower();
                    }

                    writer.WriteAttributeString(colSubColl.ColumnName.ToLower(), anyText);

                    // Notes field
                    writer.WriteAttributeString(Pellavo.Language.TextNotes, _infoText);

                    // Storing the collection id and resetting taxon and object to -1 makes the
                    // next checks open fresh elements without closing anything first.
                    lastRow = collId;
                    lastTax = -1;
                    lastObj = -1;
                }

                // New element for every new scientific name
                if (taxId != lastTax)
                {
                    // Close the open object element
                    if (lastObj != -1)
                    {
                        // Elements close innermost first: the open object element, then the open
                        // taxon element, before a new taxon element starts.
                        writer.WriteEndElement();
                    }

                    // Close the open Animal-hierachy
                    if (lastTax != -1)
                    {
                        writer.WriteEndElement();
                    }

                    // Animal-Element
                    writer.WriteStartElement(Objects.Collpro.AnimalElem.ElementName);

                    // Taxon attributes, including the event dates and source, come only from the
                    // first row of each taxon group.
                    writer.WriteAttributeString(colTaxId.ColumnName.ToLower(), Field.ToString(dataRow[colTaxId]));
                    writer.WriteAttributeString(colOwnerText.ColumnName.ToLower(), Field.ToString(dataRow[colOwnerText]));
                    writer.WriteAttributeString(colEventDate.ColumnName.ToLower(), Field.ToString(dataRow[colEventDate]));
                    writer.WriteAttributeString(colEventDateEnd.ColumnName.ToLower(), Field.ToString(dataRow[colEventDateEnd]));
                    writer.WriteAttributeString(colEventSrc.ColumnName.ToLower(), Field.ToString(dataRow[colEventSrc]));

                    // Resetting lastObj means the first object under this taxon always gets a new
                    // element, even if its id equals the previous taxon's last object.
                    lastTax = taxId;
                    lastObj = -1;
                }

                // New element for every new object
                if (objId != lastObj)
                {
                    // Close the open object element
                    if (lastObj != -1)
                    {
                        writer.WriteEndElement();
                    }

                    // Geocoordinate-element
                    writer.WriteStartElement(Objects.Collpro.GeoCoordinates.ElementName);

                    // The object element carries only the object id and georeference id, taken
                    // from its first row.
                    writer.WriteAttributeString(colObjId.ColumnName.ToLower(), Field.ToString(dataRow[colObjId]));
                    writer.WriteAttributeString(colGeoId.ColumnName.ToLower(), Field.ToString(dataRow[colGeoId]));

                    // After this point every row writes one complete preview element, so rows
                    // sharing a taxon and an object become sibling previews under the same object
                    // element.
                    lastObj = objId;
                }

                // Preview element
                writer.WriteStartElement(Objects.Collpro.Preview.ElementName);

                // Lower case attribute names
                writer.WriteAttributeString(colAmtId.ColumnName.ToLower(), Field.ToString(dataRow[colAmtId]));
                writer.WriteAttributeString(colAttachUuid.ColumnName.ToLower(), Field.ToString(dataRow[colAttachUuid]));

                // Taxon and object ids are repeated on each preview even though the enclosing
                // elements already carry them.
                writer.WriteAttributeString(colTaxId.ColumnName.ToLower(), Field.ToString(dataRow[colTaxId]));
                writer.WriteAttributeString(colObjId.ColumnName.ToLower(), Field.ToString(dataRow[colObjId]));

                writer.WriteAttributeString(colAnimalSys.ColumnName.ToLower(), Field.ToString(dataRow[colAnimalSys]));
                writer.WriteAttributeString(colFullName.ColumnName.ToLower(), Field.ToString(dataRow[colFullName]));
                writer.WriteAttributeString(colUri.ColumnName.ToLower(), Field.ToString(dataRow[colUri]));

                writer.WriteAttributeString(colAddInfo.ColumnName.ToLower(), Field.ToString(dataRow[colAddInfo]));
                writer.WriteAttributeString(colCloth.ColumnName.ToLower(), Field.ToString(dataRow[colCloth]));
                // Note holds the text assembled in the MergeStart handler.
                writer.WriteAttributeString(colNote.ColumnName.ToLower(), Field.ToString(dataRow[colNote]));
                writer.WriteAttributeString(colSortOrder.ColumnName.ToLower(), Field.ToString(dataRow[colSortOrder]));

                // Close the preview element
                writer.WriteEndElement();
            }

            // Close the additional elements
            if (lastObj != -1)
            {
                // After the loop ends or breaks, the open object, taxon and root elements are
                // closed in that order, each only if it was opened.
                writer.WriteEndElement();
            }

            // Close the additional elements
            if (lastTax != -1)
            {
                writer.WriteEndElement();
            }

            // Close the first root element
            if (lastRow != -1)
            {
                writer.WriteEndElement();
            }

            // WriteEndDocument closes any elements still open, and Flush pushes buffered output to
            // the file before the finally block closes the writer.
            writer.WriteEndDocument();
            writer.Flush();
            }
            finally
            {
                writer.Close();
            }
        }

        #endregion
    }
}
