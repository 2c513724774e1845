/*
 * Holds the working state for one import run and exposes its settings and counters. The fields
 * include a reference slot for each table's current row, freshly built table objects, two lookup
 * datasets fetched when the object is created, and int-keyed row dictionaries. The constructor
 * seeds a negative temporary identifier. Progress and errors reach subscribers through ParseEvent,
 * which is backed by a private delegate. The image settings fall back to fixed defaults when
 * unset, and TotalRows and ErrorRows read the row counters.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
  
namespace Pellavo.Data.Import.Core
{
	/// <summary>
	/// Calls for handling file parsing.
	/// This class boots up the inner classes for parsing
	/// and triggers the events to report progress and error
	/// back to the forms.
	/// </summary>
    public partial class FileParser : IDisposable
	{
        /// <summary>
        /// Backing delegate for ParseEvent; it stays null until the first handler is added, so any
        /// code invoking it has to check for null first.
        /// </summary>
        private EventHandler<ParseEventArgs> parseHandlers;

        
        //
        // Rows currently being processed
        //
        private Pellavo.Data.Common.ExCollObjectTableRow collObjectRow;
        /// <summary>
        /// Each of these fields holds a reference to at most one row of its table at a time and is
        /// null until assigned.
        /// </summary>
        private Pellavo.Data.Common.ExCollObjectParentageTableRow collObjectParentageRow;
        private Pellavo.Data.Common.ExLocalityTableRow localityRow;
        private Pellavo.Data.Common.ExPlotTableRow plotRow;
        private Pellavo.Data.Common.ExCollLocationTableRow collLocationRow;
        private Pellavo.Data.Common.ExTaxonNameTableRow taxonNameRow;
        private Pellavo.Data.Common.ExTaxonTableRow taxonRow;
        private Pellavo.Data.Common.ExTaxonCommonNameTableRow commonNameRow;
        private Pellavo.Data.Common.ExTaxonParentageTableRow parentageRow;
        private Pellavo.Data.Common.ExTaxonThemeTableRow taxonThemeRow;
        private Pellavo.Data.Common.ExTaxonDocTableRow docRow;
        private Pellavo.Data.Common.ExTaxonWebLinkTableRow taxonWebLinkRow;
        private Pellavo.Data.Common.ExTaxGroupTableRow taxGroupRow;
        private Pellavo.Data.Common.ExImageTableRow imageRow;
        private Pellavo.Data.Common.ExPermitTableRow permitRow;
        private Pellavo.Data.Common.ExCollObjectPermitTableRow collObjectPermitRow;
        private Pellavo.Data.Common.ExPublicationTableRow publicationRow;
        private Pellavo.Data.Common.ExTaxonPublTableRow taxonPublRow;
        private Pellavo.Data.Common.ExCollObjectPublTableRow collObjectPublRow;
        private Pellavo.Data.Common.ExCollObjectExtRelationTableRow collObjectExtRelationRow;
        private Pellavo.Data.Common.ExDetHistoryTableRow detHistoryRow;
        private Pellavo.Data.Common.ExCollEventTableRow collEventRow;
        private Pellavo.Data.Common.ExCollEventEntryTableRow collEventEntryRow;
        private Pellavo.Data.Common.ExCollInspTableRow collInspRow;
        private Pellavo.Data.Common.ExCollObsTableRow collObsRow;
        private Pellavo.Data.Common.ExCollObjectWebLinkTableRow collObjectWebLinkRow;
        private Pellavo.Data.Common.ExCollObjectDocTableRow collObjectDocRow;
        private Pellavo.Data.Common.ExExtContactTableRow extContactRow;
        private Pellavo.Data.Common.ExIndividualTableRow individualRow;
        private Pellavo.Data.Common.ExTeamTableRow teamRow;
        private Pellavo.Data.Common.ExStockItemTableRow stockItemRow;
        private Pellavo.Data.Common.ExStockLocalityTableRow stockLocalityRow;
        

        //
        // Data entry objects including from Pellavo derived classes
        //
        private Pellavo.Data.Common.TaxGroupTable taxGroupTable = new Pellavo.Data.Common.TaxGroupTable();
        /// <summary>
        /// Field initializers run before the constructor body, so every FileParser instance gets
        /// its own table objects and none are shared between instances.
        /// </summary>
        private Pellavo.Data.Common.TaxonNameTable taxonNameTable = new Pellavo.Data.Common.TaxonNameTable();
        private Pellavo.Data.Common.TaxonTable taxonTable = new Pellavo.Data.Common.TaxonTable();
        private Pellavo.Data.Common.TaxonCommonNameTable taxonCommonNameTable = new Pellavo.Data.Common.TaxonCommonNameTable();
        private Pellavo.Data.Common.TaxonParentageTable taxonParentageTable = new Pellavo.Data.Common.TaxonParentageTable();
        private Pellavo.Data.Common.TaxonThemeTable taxonThemeTable = new Pellavo.Data.Common.TaxonThemeTable();
        private Pellavo.Data.Common.TaxonDocTable taxonDocTable = new Pellavo.Data.Common.TaxonDocTable();
        private Pellavo.Data.Common.TaxonWebLinkTable taxonWebLinkTable = new Pellavo.Data.Common.TaxonWebLinkTable();
        private Pellavo.Data.Common.TaxonAttrTable taxonAttrTable = new Pellavo.Data.Common.TaxonAttrTable();
        private Pellavo.Data.Common.LocalityTable localities = new Pellavo.Data.Common.LocalityTable();
        private Pellavo.Data.Common.PlotTable plotTable = new Pellavo.Data.Common.PlotTable();
        private Pellavo.Data.Common.CollLocationTable collLocationTable = new Pellavo.Data.Common.CollLocationTable();
        private Pellavo.Data.Common.CollObjectTable collObjectTable = new Pellavo.Data.Common.CollObjectTable();
        private Pellavo.Data.Common.CollObjectParentageTable collObjectParentageTable = new Pellavo.Data.Common.CollObjectParentageTable();
        private Pellavo.Data.Common.CollItemTable collItemTable = new Pellavo.Data.Common.CollItemTable();
        private Pellavo.Data.Common.CollItemAttrTable collItemAttrTable = new Pellavo.Data.Common.CollItemAttrTable();
        private Pellavo.Data.Common.DetHistoryTable detHistoryTable = new Pellavo.Data.Common.DetHistoryTable();
        private Pellavo.Data.Common.ImageTable imageTable = new Pellavo.Data.Common.ImageTable();
        private Pellavo.Data.Common.PermitTable permitTable = new Pellavo.Data.Common.PermitTable();
        private Pellavo.Data.Common.PublicationTable publicationTable = new Pellavo.Data.Common.PublicationTable();
        private Pellavo.Data.Common.CollEventTable collEventTable = new Pellavo.Data.Common.CollEventTable();
        private Pellavo.Data.Common.CollEventEntryTable collEventEntries = new Pellavo.Data.Common.CollEventEntryTable();
        private Pellavo.Data.Common.CollInspTable collInspTable = new Pellavo.Data.Common.CollInspTable();
        private Pellavo.Data.Common.CollObsTable collObsTable = new Pellavo.Data.Common.CollObsTable();
        private Pellavo.Data.Common.CollObjectExtRelationTable collObjectExtRelationTable = new Pellavo.Data.Common.CollObjectExtRelationTable();
        private Pellavo.Data.Common.CollObjectWebLinkTable collObjectWebLinkTable = new Pellavo.Data.Common.CollObjectWebLinkTable();
        private Pellavo.Data.Common.CollObjectDocTable collObjectDocTable = new Pellavo.Data.Common.CollObjectDocTable();
        private Pellavo.Data.Common.CollObjectAttrTable collObjectAttrTable = new Pellavo.Data.Common.CollObjectAttrTable();
        private Pellavo.Data.Common.ExtContactTable extContactTable = new Pellavo.Data.Common.ExtContactTable();
        private Pellavo.Data.Common.IndividualTable individualTable = new Pellavo.Data.Common.IndividualTable();
        private Pellavo.Data.Common.TeamTable teamTable = new Pellavo.Data.Common.TeamTable();
        private Pellavo.Data.Common.StockItemTable stockItemTable = new Pellavo.Data.Common.StockItemTable();
        private Pellavo.Data.Common.StockLocalityTable stockLocalities = new Pellavo.Data.Common.StockLocalityTable();


        //
        // Data handling from database that are not from abstract classes of Pellavo
        //
        private Pellavo.Data.Common.CodeDataSet codeDataSet = Data.Rules.StaticDataSet.LookupData.GetDataSet(StringLookup.ak(1771025655)) as Pellavo.Data.Common.CodeDataSet;
        /// <summary>
        /// Both lookup datasets are fetched by key during field initialization of every instance;
        /// the "as" cast yields null rather than throwing if the returned dataset is of a different
        /// type.
        /// </summary>
        private Pellavo.Data.Common.StoreCodeDataSet storeCodeDataSet = Data.Rules.StaticDataSet.LookupData.GetDataSet(StringLookup.ak(1771025641)) as Pellavo.Data.Common.StoreCodeDataSet;
        /// <summary>
        /// Each of these four maps keys a DataRow by int; Dictionary.Add throws on a duplicate key,
        /// whereas the indexer overwrites the existing entry.
        /// </summary>
        private Dictionary<int, DataRow> pendingRows = new Dictionary<int, DataRow>();
        private Dictionary<int, DataRow> sourceRows = new Dictionary<int, DataRow>();
        private Dictionary<int, DataRow> mappedRows = new Dictionary<int, DataRow>();
        private Dictionary<int, DataRow> resolvedRows = new Dictionary<int, DataRow>();


        //
        // Variables used internally while parsing
        //
        private int tempIdSeed = -1;
        /// <summary>
        /// The state catalog lives for the whole instance, so mappings recorded while parsing stay
        /// available until the parser is discarded.
        /// </summary>
        private MappingCatalog parseState = new MappingCatalog();
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read or compared before any
        /// options are assigned.
        /// </summary>
        private string importOptions = string.Empty;


        //
        // Type definitions, strings for enum use
        //
        private static bool isLoaded = false;
        /// <summary>
        /// Unlike the instance fields above, these flags are static and therefore shared by every
        /// FileParser in the process.
        /// </summary>
        private static bool isDisposing = false;

        /// <summary>
        /// These Type objects are cached statically so that column types can be compared by
        /// reference without calling typeof repeatedly.
        /// </summary>
        private static System.Type stringType = typeof(string);
        private static System.Type intType = typeof(int);
        private static System.Type shortType = typeof(short);
        private static System.Type longType = typeof(long);
        private static System.Type doubleType = typeof(double);
        private static System.Type floatType = typeof(float);
        private static System.Type decimalType = typeof(decimal);
        private static System.Type dateTimeType = typeof(DateTime);
        private static System.Type byteArrayType = typeof(byte[]);

        /// <summary>
        /// The logs start as null, so each StringBuilder has to be created before anything is
        /// appended to it.
        /// </summary>
        private StringBuilder errorLog = null;
        private StringBuilder warningLog = null;
        private StringBuilder logText = null;
        /// <summary>
        /// Both counters start at zero for each instance and are read back unchanged by TotalRows
        /// and ErrorRows.
        /// </summary>
        private int totalRowCount = 0;
        private int errorRowCount = 0;
        private bool hasErrors = false;

        // Image parameters
        private int? imageResLimit = null;
        /// <summary>
        /// When this stays null, the ImageRank getter reports 2 instead.
        /// </summary>
        private int? imageRankLevel = null;

        // values for identify types of database server is this program using.
        Caltevan.Data.Access.DataProviderType dbConnType = Data.Rules.DbConfig.DbSettings.ConnType;

        /// <summary>
        /// Class Constructor.
        /// Seeds the temporary negative identifier with a random value.
        /// </summary>
        public FileParser()
        {
            // Random() without an explicit seed is used, so the temporary identifier differs
            // between runs.
            Random rndNumber = new Random();
            // max negative number in import file identifier
            tempIdSeed = rndNumber.Next(1000, 10000) * -1;
        }

        /// <summary>
        /// Raised to report parsing progress and errors.
        /// </summary>
        public event EventHandler<ParseEventArgs> ParseEvent
        {
            // Delegate += combines handlers, so adding the same handler twice makes it run twice
            // per raise.
            add { parseHandlers += value; }
            // Delegate -= removes the last matching occurrence, and removing a handler that was
            // never added leaves the list unchanged.
            remove { parseHandlers -= value; }
        }

        /// <summary>
        /// Maximum image resolution to use after getting image files for import
        /// </summary>
        public int? MaxImageRes
        {
            get
            {
                // The getter never returns null: an unset limit is reported as the default of 3.
                if ( imageResLimit != null)
                {
                    return imageResLimit;
                }
                else
                {
                    // Default resolution limit used when nothing has been assigned; assigning null
                    // later restores this default.
                    return 3;
                }
            }

            // Any value, including zero or a negative number, is stored as given without range
            // checking.
            set { imageResLimit = value; }
        }

        /// <summary>
        /// Setting image rank.
        /// Used for selecting one image as preferred from a number of images for a object
        /// </summary>
        public int? ImageRank
        {
            get
            {
                // Mirrors MaxImageRes, with null meaning that the default rank applies.
                if (imageRankLevel != null)
                {
                    return imageRankLevel;
                }
                else
                {
                    // Default rank used when nothing has been assigned or when null has been
                    // assigned.
                    return 2;
                }
            }

            // Stored without validation; a value of null makes the getter fall back to 2.
            set { imageRankLevel = value; }
        }

        /// <summary>
        /// Number of rows processed.
        /// </summary>
        public int TotalRows()
        {
            // Returns the running count held in totalRowCount, which is zero until rows are
            // counted.
            return totalRowCount;
        }

        /// <summary>
        /// Number of rows that failed.
        /// </summary>
        public int ErrorRows()
        {
            // Reports errorRowCount only; the separate hasErrors flag and errorLog are not
            // consulted here.
            return errorRowCount;
        }
	}
}
