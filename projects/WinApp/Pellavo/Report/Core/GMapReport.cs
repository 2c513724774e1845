/*
 * Builds map reports from the database. Each report class puts its query in SqlQuery and adds a
 * MergeStart handler that rewrites the fetched rows into Name, PinLabel and ArticleNo values, plus
 * a readable coordinate where one exists. GMapReportBase.CreateGMapDataSet fills the shared
 * DataSet property. It raises QueryStart, runs the query only if no handler has supplied a
 * DataSet, then raises MergeStart and rejects a result with no rows. CreateFile then writes that
 * same DataSet either as a KML file of placemarks or, after dropping the map helper columns,
 * through the base class writer.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
	/// <summary>
	/// Map report of waypoint addresses that joins two row sources. The first comes from deficiency
	/// sites linked through order items and is filtered by the collection's tax group. The second
	/// comes from deficiencies linked to waypoint groups and is filtered by collection ID.
	/// </summary>
	public class GMapLoc001 : GMapReportBase
	{
		public GMapLoc001( DbSettings dbSettings, ILookupDataSet lookupDataSet ) : base( dbSettings, lookupDataSet )
		{
			string defSiteTable	= SqlBuilder.GetSourceTable( TableAlias.DeficiencySite, dbSettings.TableMapping );
			string deficTable		= SqlBuilder.GetSourceTable( TableAlias.Deficiency, dbSettings.TableMapping );
			string itemTable		= SqlBuilder.GetSourceTable( TableAlias.Item, dbSettings.TableMapping );
			string orderItemTable = SqlBuilder.GetSourceTable( TableAlias.OrderItem, dbSettings.TableMapping );
			string orderTable		= SqlBuilder.GetSourceTable( TableAlias.Order, dbSettings.TableMapping );
			string wpGroupTable = SqlBuilder.GetSourceTable( TableAlias.WaypointGroup, dbSettings.TableMapping );
			string	wpKindTable	= SqlBuilder.GetSourceTable( TableAlias.WaypointKind, dbSettings.TableMapping );
			string wpTable		= SqlBuilder.GetSourceTable( TableAlias.Waypoint, dbSettings.TableMapping );
			string wpGMapTable	= SqlBuilder.GetSourceTable( TableAlias.WaypointGoogleMap, dbSettings.TableMapping );
			string equipTable		= SqlBuilder.GetSourceTable( TableAlias.Equipment, dbSettings.TableMapping );
			string locationTable	= SqlBuilder.GetSourceTable( TableAlias.Location, dbSettings.TableMapping );

			// The collection ID is read twice from the same credentials: once to look up the
			// collection row, and once for the second branch's filter.
			UserCredDataSet ucred = (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );
			CollectionTableRow collRow	= CollectionTableRules.GetCollData( ( (CodeDataSet) LookupDataSet.GetDataSet( CodeDataSet.BaseDataSetName ) ).CollectionTable, UserCredDataSetRules.CollID(ucred) );
			int collID					= UserCredDataSetRules.CollID(ucred);
			// A null tax group becomes an empty string, and single quotes are doubled so the value
			// stays one SQL string literal, for example O'Hara becomes O''Hara.
			string taxGroup		= CollectionTableRules.GetTaxGroup( DbSettings, collRow, TableAlias.WaypointKind, DbCommon.CollectionId, false );
			string wpHeader = 5.ToString();

			// Both UNION branches must return the same columns in the same order. The second
			// branch therefore fills Qty with an empty string, and Name, PinLabel, ArticleNo and
			// WpAddress are empty placeholders that the MergeStart handler fills. XlsGroup is 5
			// for the first branch and 28 for the second.
			SqlQuery	=
				"select " + wpHeader + " as XlsGroup" +
				", '' as 'Name', '' as 'PinLabel', '' as 'ArticleNo'" +
				", ITEM.Itm_Name as 'WpName'" +
				", WP.Wp_Address as 'GMapAddress', WP.Wp_City as 'GMapCity', WP.Wp_State as 'GMapState', WP.Wp_ZipCode as 'GMapZipCode'" +
				", DEFSITE.DefSite_Reason as 'DefReason', DEFSITE.DefSite_Replacement as 'DefReplacement', ORDERITEM.OrdItm_Total as 'Qty'" +
				", '' as 'WpAddress', WPGMAP.Wp_GeoLat as 'Latitude', WPGMAP.Wp_GeoLong as 'Longitude'" +
				", WP.Wp_CoordN as 'CoordN', WP.Wp_CoordE as 'CoordE', WP.Wp_CoordinateFormat as 'CoordinateFormat'" +
				" from " + itemTable + " as ITEM" +
				" inner join " + defSiteTable + " as DEFSITE on (ITEM.Itm_ID=DEFSITE.DefSite_ItmID)" +
				" inner join " + orderItemTable + " as ORDERITEM on (DEFSITE.DefSite_OrdItmID=ORDERITEM.OrdItm_ID)" +
				" inner join " + orderTable + " as ORD on (ORDERITEM.OrdItm_OrdID=ORD.Ord_ID)" +
				" inner join dbo.USR_Wp as WP on (ORDERITEM.OrdItm_WpID=WP.Wp_ID)" +
				" inner join dbo.USR_WpGMap as WPGMAP on (WP.Wp_ID=WPGMAP.Wp_ID)" +
				" inner join " + wpKindTable + " as WPKIND on (WP.Wp_WpKindID=WPKIND.WpKind_ID)" +
				" where ITEM.GlbItm_TaxGroup='" + ( taxGroup ?? string.Empty ).Replace( "'", "''" ) + "'" +
				" UNION" +
				" select 28 as XlsGroup" +
				", '' as 'Name', '' as 'PinLabel', '' as 'ArticleNo'" +
				", WP.Wp_WpName as 'WpName'" +
				", WP.Wp_Address as 'GMapAddress', WP.Wp_City as 'GMapCity', WP.Wp_State as 'GMapState', WP.Wp_ZipCode as 'GMapZipCode'" +
				", DEF.Def_Reason as 'DefReason', DEF.Def_Replacement as 'DefReplacement', '' as 'Qty'" +
				", '' as 'WpAddress', WPGMAP.Wp_GeoLat as 'Latitude', WPGMAP.Wp_GeoLong as 'Longitude'" +
				", WP.Wp_CoordN as 'CoordN', WP.Wp_CoordE as 'CoordE', WP.Wp_CoordinateFormat as 'CoordinateFormat'" +
				" from " + wpGroupTable + " as WPGRP" +
				" inner join " + deficTable + " as DEF on (WPGRP.WpGrp_ID=DEF.Def_WpGrpID)" +
				" inner join " + wpTable + " as WP on (DEF.Def_WpID=WP.Wp_ID)" +
				" inner join " + wpGMapTable + " as WPGMAP on (WP.Wp_ID=WPGMAP.Wp_ID)" +
				" left join " + equipTable + " as EQUIP on (DEF.Def_EquID=EQUIP.Equ_ID)" +
				" left join " + locationTable + " as LOC on (WP.Wp_LocationID=LOC.Loc_ID)" +
				" where WP.Wp_CollectionID= " + collID.ToString() + "";

			FieldHeader				= true;

			// An empty handler, so raising QueryStart changes nothing and CreateGMapDataSet goes
			// on to run SqlQueryMod.
			QueryStart	+= delegate { };
			
			// Runs after the query has filled DataSet. It needs every column named here to exist
			// in the first table, because the indexers return null for a missing name and the row
			// writes would then fail.
			MergeStart	+= delegate
			{
				if ( DataSet == null )
					return;

				DataTable table				= DataSet.Tables[0];

				DataColumn colName		= table.Columns["Name"];
				DataColumn pinLabel		= table.Columns["PinLabel"];
				DataColumn colArticle	= table.Columns["ArticleNo"];
				DataColumn colWpName		= table.Columns["WpName"];
				DataColumn gmapAddress	= table.Columns["GMapAddress"];
				DataColumn gmapCity		= table.Columns["GMapCity"];
				DataColumn gmapState		= table.Columns["GMapState"];
				DataColumn gmapZipCode	= table.Columns["GMapZipCode"];
				DataColumn colDefReason	= table.Columns["DefReason"];
				DataColumn colDefRepl	= table.Columns["DefReplacement"];
				DataColumn colQuantity	= table.Columns["Qty"];
				DataColumn colWpAddress	= table.Columns["WpAddress"];
				DataColumn colCoordN		= table.Columns["CoordN"];
				DataColumn colCoordE		= table.Columns["CoordE"];
				DataColumn coordFormat	= table.Columns["CoordinateFormat"];

				foreach ( DataRow row in table.Rows )
				{
					row.BeginEdit();

					// Apostrophes in the zip code become spaces before the zip code is used in
					// either label, so both labels see the cleaned value.
					row[gmapZipCode] = Field.ToString( row[gmapZipCode] ).Replace( "'", " " );

					row[colName]			= Field.ToString( row[colWpName] );
					// The pin label carries the address together with the deficiency text and
					// quantity. ArticleNo, on the next line, gets the same address with no
					// deficiency part, because it passes null for those three values.
					row[pinLabel]			= SetMapPinLabel( row[gmapAddress], row[gmapCity], row[gmapState], row[gmapZipCode], row[colDefReason], row[colDefRepl], row[colQuantity] );
					row[colArticle]		= SetMapPinLabel( row[gmapAddress], row[gmapCity], row[gmapState], row[gmapZipCode], null, null, null );

					// mapBoxLabel
					if ( Field.HasValue( row[coordFormat] ) )
					{
						// WpAddress is filled only when a coordinate format is present. Otherwise
						// it keeps the empty string from the query.
						row[colWpAddress] = Misc.ToDisplayCoord( Field.ToString( row[colCoordN] ),Field.ToString( row[colCoordE] ), (CoordFormatType)Convert.ToInt32( row[coordFormat] ) );
					}

					row.EndEdit();
				}

				//remove temporary column
				table.Columns.Remove(coordFormat);
				// CoordN, CoordE and CoordinateFormat were fetched only to build WpAddress. They
				// are dropped after the loop so they never reach the output file.
				table.Columns.Remove(colCoordE);
				table.Columns.Remove(colCoordN);
			};
		}

		/// <summary>
		/// Builds "address, city, state, zip[, deficiency quantity]". It returns an empty string
		/// when the address has no value, even if the other parts are present. The parts are first
		/// collected into pinLabel, each with a ", " prefix.
		/// </summary>
		private static string SetMapPinLabel( object gmapAddr, object gmapCity, object gmapState, object gmapZipCode, object defReason, object defReplacement, object quantity )
		{
			string pinLabel = string.Empty;

			if ( !Field.HasValue( gmapAddr ) )
			{
				return pinLabel;
			}

			// The address always ends with a comma. When no other part has a value the result is
			// just "Main St,".
			string addressLabel = Field.ToString( gmapAddr ) + ",";

			if ( Field.HasValue( gmapCity ) )
			{
				pinLabel = pinLabel + ", " + Field.ToString( gmapCity );
			}

			if ( Field.HasValue( gmapState ) )
			{
				pinLabel = pinLabel + ", " + Field.ToString( gmapState );
			}

			if ( Field.HasValue( gmapZipCode ) )
			{
				pinLabel = pinLabel + ", " + Field.ToString( gmapZipCode );
			}

			string deficiency = string.Empty;

			if ( Field.HasValue( defReason ) )
			{
				deficiency += Field.ToString( defReason );
			}

			// Reason and replacement are joined with " / " only when both are present, for example
			// "Leak / Valve".
			if ( Field.HasValue( defReplacement ) )
			{
				if ( deficiency.Length > 0 )
				{
					deficiency += " / ";
				}
				deficiency += Field.ToString( defReplacement );
			}

			if ( deficiency.Length > 0 )
			{
				// The quantity is appended only when deficiency text exists. A null quantity adds
				// an empty string after the space.
				pinLabel = pinLabel + ", " + deficiency + " " + Field.ToString( quantity );
			}

			if ( pinLabel.Length > 0 )
			{
				// Removes the first comma of the ", " prefix. The leading space is kept and joins
				// the address comma: address "Main St", city "Town", zip "123" gives ", Town,
				// 123", then " Town, 123", then "Main St, Town, 123".
				pinLabel=pinLabel.Remove(0,1);
			}

			return addressLabel + pinLabel; 

		}
	}


	/// <summary>
	/// Map report of the collection's waypoints, each joined to its collection row with the same
	/// Status. All rows get XlsGroup 7.
	/// </summary>
	public class GMapLoc002 : GMapReportLocal
	{
		public GMapLoc002( DbSettings dbSettings, ILookupDataSet lookupDataSet ) : base( dbSettings, lookupDataSet )
		{
			string wpTable			= SqlBuilder.GetSourceTable( TableAlias.Waypoint, dbSettings.TableMapping );
			UserCredDataSet ucred = (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );
			string span				= 7.ToString();

			SqlQuery						=
				"select " + span + " as XlsGroup, " +
				"WP.Wp_WpID as 'Name', " + 
				"WP.Wp_WpID as 'PinLabel', " +
				"WP.Wp_WpID as 'ArticleNo', " +
				"WP.Wp_Structure as 'ConstructionNo', " +
				"WP.Wp_SupplPoint as 'SuplyPointRef', " +
				"WP.Wp_Location as 'Location', " +
				"USR_Coll.Coll_Name as 'TaxGroupCollection' " +
				"from " + wpTable + " as WP inner join dbo.USR_Coll as USR_Coll on (WP.Wp_CollectionID=USR_Coll.Coll_ID AND WP.Status=USR_Coll.Status) WHERE WP.Wp_CollectionID=" + UserCredDataSetRules.CollID(ucred).ToString() + "";
			
			FieldHeader				= true;

			// Default language values are applied first, and then Name becomes "ConstructionNo -
			// SuplyPointRef". PinLabel and ArticleNo both become the construction number,
			// replacing the waypoint ID that the query put in all three columns.
			MergeStart	+= delegate ( Object sender, EventArgs ea )
			{
				if ( DataSet == null )
					return;

				DataTable table				= DataSet.Tables[0];

				DataColumn colName		= table.Columns["Name"];
				DataColumn colConstrNo	= table.Columns["ConstructionNo"];
				DataColumn pinLabel		= table.Columns["PinLabel"];
				DataColumn colArticle	= table.Columns["ArticleNo"];
				DataColumn colSupplRef	= table.Columns["SuplyPointRef"];

				foreach ( DataRow row in table.Rows )
				{
					row.BeginEdit();

					ReportUtility.UseDefaultLanguageValues( row );
					row[colName]			= Field.ToString( row[colConstrNo] ) + " - " + Field.ToString( row[colSupplRef] );
					row[pinLabel]			= Field.ToString( row[colConstrNo] );
					row[colArticle]		= Field.ToString( row[colConstrNo] );

					// if value null, set to -1 - this will display section header
					if ( !Field.HasValue( row["XlsGroup"] ) )
					{
						row["XlsGroup"]	= -1;
					}

					row.EndEdit();
				}
				return;
			};
		}
	}

	/// <summary>
	/// Map report of waypoints reached through deficiency sites, order items, orders, waypoint
	/// kinds and waypoint groups, limited to the user's collection. The waypoint must belong to the
	/// same group that the order's kind code matches. XlsGroup is 0 and Priority is 4 for every
	/// row.
	/// </summary>
	public class GMapObj001 : GMapReportBase
	{


		public GMapObj001( DbSettings dbSettings, ILookupDataSet lookupDataSet ) : base( dbSettings, lookupDataSet )
		{
			string defSiteTable	= SqlBuilder.GetSourceTable( TableAlias.DeficiencySite, dbSettings.TableMapping );
			string deficTable		= SqlBuilder.GetSourceTable( TableAlias.Deficiency, dbSettings.TableMapping );
			string itemTable		= SqlBuilder.GetSourceTable( TableAlias.Item, dbSettings.TableMapping );
			string orderItemTable = SqlBuilder.GetSourceTable( TableAlias.OrderItem, dbSettings.TableMapping );
			string orderTable		= SqlBuilder.GetSourceTable( TableAlias.Order, dbSettings.TableMapping );
			string wpGroupTable = SqlBuilder.GetSourceTable( TableAlias.WaypointGroup, dbSettings.TableMapping );
			string	wpKindTable	= SqlBuilder.GetSourceTable( TableAlias.WaypointKind, dbSettings.TableMapping );
			string wpTable			= SqlBuilder.GetSourceTable( TableAlias.Waypoint, dbSettings.TableMapping );
			string wpGMapTable	= SqlBuilder.GetSourceTable( TableAlias.WaypointGoogleMap, dbSettings.TableMapping );
			string equipTable		= SqlBuilder.GetSourceTable( TableAlias.Equipment, dbSettings.TableMapping );
			string locationTable	= SqlBuilder.GetSourceTable( TableAlias.Location, dbSettings.TableMapping );

			UserCredDataSet ucred = (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );
			int iItmGrp			= 0;
			string itmGrpType	= iItmGrp.ToString();
			int iWpOrder		= 4;
			string wpPriority	= iWpOrder.ToString();



			SqlQuery						=
				"select " + itmGrpType + " as XlsGroup, " +
				wpPriority + " as 'Priority', " +
				"'' as 'Name', '' as 'PinLabel', '' as 'ArticleNo', " +
				"WP.Wp_Code as 'Code', " +
				"WP.Wp_WpID as 'WpNo', " +
				"WP.Wp_WpName as 'WpName', " +
				"'' as 'WpAddress', " +
				"WPGMAP.Wp_GeoLat as 'Latitude', " +
				"WPGMAP.Wp_GeoLong as 'Longitude', " +
				"WP.Wp_CoordN as 'CoordN', " +
				"WP.Wp_CoordE as 'CoordE', " +
				"WP.Wp_CoordinateFormat as 'CoordinateFormat' " +
				"from " + defSiteTable + " as DEFSITE" +
				" inner join " + orderItemTable + " as ORDERITEM on (DEFSITE.DefSite_OrdItmID=ORDERITEM.OrdItm_ID)" +
				" inner join " + orderTable + " as ORD on (ORDERITEM.OrdItm_OrdID=ORD.Ord_ID)" +
				" inner join " + wpKindTable + " as WPKIND on (ORD.Ord_WpKindID=WPKIND.WpKind_ID)" +
				" inner join " + wpGroupTable + " as WPGRP on (WPKIND.WpKind_Code=WPGRP.WpGrp_Code)" +
				" inner join " + deficTable + " as DEF on (DEFSITE.DefSite_OrdItmID=DEF.Def_OrdItmID)" +
				" inner join " + wpTable + " as WP on (ORDERITEM.OrdItm_WpID=WP.Wp_ID AND WP.Wp_WpGrp=WPGRP.WpGrp_ID)" +
				" inner join " + wpGMapTable + " as WPGMAP on (WP.Wp_ID=WPGMAP.Wp_ID)" +
				" left join " + equipTable + " as EQUIP on (ORDERITEM.OrdItm_EquID=EQUIP.Equ_ID)" +
				" left join " + itemTable + " as ITEM on (ORDERITEM.OrdItm_ItmID=ITEM.Itm_ID)" +
				" left join " + locationTable + " as LOC on (WP.Wp_LocationID=LOC.Loc_ID)" +
				" WHERE WP.Wp_CollectionID=" + UserCredDataSetRules.CollID(ucred).ToString() + "";

			FieldHeader				= true;

			QueryStart			+= delegate { return; };

			// Name becomes a two-line text: the waypoint name, then "Code, Object no: WpNo". The
			// pin label is the second line alone, and ArticleNo is the code.
			MergeStart			+= delegate ( Object sender, EventArgs ea )
			{
				if ( DataSet == null )
					return;

				DataTable table				= DataSet.Tables[0];

				DataColumn colName		= table.Columns["Name"];
				DataColumn pinLabel		= table.Columns["PinLabel"];
				DataColumn colArticle	= table.Columns["ArticleNo"];
				DataColumn colCode		= table.Columns["Code"];
				DataColumn colWpNo		= table.Columns["WpNo"];
				DataColumn colWpName		= table.Columns["WpName"];
				DataColumn colWpAddress	= table.Columns["WpAddress"];
				DataColumn mapX			= table.Columns["CoordN"];
				DataColumn mapY			= table.Columns["CoordE"];
				DataColumn coordType		= table.Columns["CoordinateFormat"];

				foreach ( DataRow row in table.Rows )
				{
					row.BeginEdit();

					row[colName]	=  Field.ToString(row[colWpName])
						+ System.Environment.NewLine
						+ Field.ToString(row[colCode])
						+ @", Object no: "
						+ Field.ToString(row[colWpNo]);
					row[pinLabel]	= Field.ToString(row[colCode]) + @", Object no: " + Field.ToString(row[colWpNo]);
					row[colArticle]	= Field.ToString(row[colCode]);

					// mapBoxLabel
					if ( Field.HasValue( row[coordType] ) )
					{
						row[colWpAddress] = Misc.ToDisplayCoord( Field.ToString( row[mapX] ), Field.ToString( row[mapY] ), (CoordFormatType)Convert.ToInt32( row[coordType] ) );
					}

					row.EndEdit();
				}
				//remove temporary column
				table.Columns.Remove(mapX);
				table.Columns.Remove(mapY);
				table.Columns.Remove(coordType);
			};
		}
	}

	/// <summary>
	/// Shared base for the map reports. It builds and validates the DataSet and chooses between KML
	/// and the base file output.
	/// </summary>
	public class GMapReportBase : DbReportBase
	{
		public GMapReportBase( DbSettings dbSettings, ILookupDataSet lookupDataSet ) : base( dbSettings, lookupDataSet )
		{
		}

		/// <summary>
		/// If DataSet is already set, no QueryStart is raised and no query runs: only MergeStart is
		/// raised. On any failure, including no data, the DataSet is disposed and cleared before
		/// the exception is rethrown, so DataSet is left either filled with rows or null.
		/// </summary>
		public void CreateGMapDataSet()
		{
			DataSet	dataSet = this.DataSet;

			try
			{
				if ( dataSet == null )
				{
					RaiseQueryStartEvent();

					// A data set that a handler set on the report is used instead of the query.
					dataSet = this.DataSet;
					if ( dataSet == null )
					{
						dataSet = RunQuery( DbSettings, SqlQueryMod, "QueryResult" );
					}

					this.DataSet = dataSet;
				}

				// MergeStart runs only after this.DataSet points at the result, because the report
				// handlers read the property rather than a parameter.
				RaiseMergeStartEvent();
 
				int tableRows = 0;
 
				// Rows are counted across every table. A single table with rows is enough to pass,
				// even when the first table is empty.
				foreach ( DataTable table in dataSet.Tables )
				{
					tableRows += table.Rows.Count;
				}
 
				if ( tableRows == 0 )
				{
					dataSet.Dispose();
					this.DataSet = null;
					// The catch block below also handles this exception and rethrows it to the
					// caller.
					throw new RptNoDataException();
				}
			}
			catch
			{
				if ( dataSet != null )
				{
					dataSet.Dispose();
					this.DataSet = null;
				}
 
				throw;
			}
		}

		

		/// <summary>
		/// The extension check ignores case, so "Map.KML" also goes to CreateKmlFile.
		/// </summary>
		public override void CreateFile( string fileName, bool cleanQuotes )
		{
			FileInfo fileInfo = new FileInfo( fileName );

			// wel view the kml file in gmap.
			if ( fileInfo.Extension.ToLowerInvariant() == ".kml" )
			{
				CreateKmlFile( fileName );
				return;
			}

			// remove the map helper columns from dataset before puting data into excel sheets.
			var colInfoType						= DataSet.Tables[0].Columns["InfoType"];
			var colOrderID							= DataSet.Tables[0].Columns["OrderID"];
			var colQuantity						= DataSet.Tables[0].Columns["Quantity"];
			var colWpCode							= DataSet.Tables[0].Columns["WpCode"];
			var colXlsGroup						= DataSet.Tables[0].Columns["XlsGroup"];
			var colName								= DataSet.Tables[0].Columns["Name"];
			var colPinLabel						= DataSet.Tables[0].Columns["PinLabel"];
			var colArticle							= DataSet.Tables[0].Columns["ArticleNo"];

			if(colArticle != null)
				DataSet.Tables[0].Columns.Remove(colArticle); 
			if(colPinLabel != null)
				DataSet.Tables[0].Columns.Remove(colPinLabel);
			if(colName != null)
				DataSet.Tables[0].Columns.Remove(colName);
			if(colXlsGroup != null)
				DataSet.Tables[0].Columns.Remove(colXlsGroup);
			if(colWpCode != null)
				DataSet.Tables[0].Columns.Remove(colWpCode);
			if(colQuantity != null)
				DataSet.Tables[0].Columns.Remove(colQuantity);
			if(colOrderID != null)
				DataSet.Tables[0].Columns.Remove(colOrderID);
			if(colInfoType != null)
				DataSet.Tables[0].Columns.Remove(colInfoType);

			base.CreateFile( fileName, cleanQuotes );
		}

		/// <summary>
		/// Writes one placemark per row of the first table. The placemark name comes from
		/// ArticleNo, its description from Name and its point from the Latitude and Longitude
		/// columns. Any existing file is deleted first.
		/// </summary>
		public void CreateKmlFile( string fileName )
		{
			if ( File.Exists( fileName ) )
				FileDelete( fileName );

			XmlTextWriter xmlDoc;

			// colW holds the Latitude column and colN the Longitude column.
			DataColumn colW				= DataSet.Tables[0].Columns["Latitude"];
			DataColumn colN				= DataSet.Tables[0].Columns["Longitude"];
			DataColumn colName		= DataSet.Tables[0].Columns["Name"];
			DataColumn colArticle	= DataSet.Tables[0].Columns["ArticleNo"];
			UserCredDataSet ucred = (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );

			xmlDoc							=	new XmlTextWriter( fileName, Encoding.UTF8 ); 
			xmlDoc.Formatting				= Formatting.Indented;

			try
			{
			xmlDoc.WriteStartDocument();
			xmlDoc.WriteStartElement( "kml" );
			xmlDoc.WriteAttributeString( "xmlns", "http://earth.google.com/kml/2.1" );
			xmlDoc.WriteStartElement( "Document" );
			// The document description is the report's SQL text.
			AddElement( xmlDoc, "name", this.ReportName + " - " + UserCredDataSetRules.CollName( ucred ) );
			AddElement( xmlDoc, "description", this.SqlQueryText );
			xmlDoc.WriteStartElement( "Style" );
			xmlDoc.WriteAttributeString( "id", "red" );
			xmlDoc.WriteStartElement( "IconStyle" );
			AddElement( xmlDoc, "color", "ff0000ff" );
			xmlDoc.WriteStartElement( "Icon" );
			AddElement( xmlDoc, "href", "http://maps.google.com/mapfiles/kml/pal3/icon51.png" );
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			xmlDoc.WriteStartElement( "Style" );
			xmlDoc.WriteAttributeString( "id", "blue" );
			xmlDoc.WriteStartElement( "IconStyle" );
			AddElement( xmlDoc, "color", "ffff0000" );
			xmlDoc.WriteStartElement( "Icon" );
			AddElement( xmlDoc, "href", "http://maps.google.com/mapfiles/kml/pal3/icon51.png" );
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			// Every placemark points to map0. That style map uses the red style normally and the
			// blue style when the placemark is highlighted.
			xmlDoc.WriteStartElement( "StyleMap" );
			xmlDoc.WriteAttributeString( "id", "map0" );
			xmlDoc.WriteStartElement( "Pair" );
			AddElement( xmlDoc, "key", "normal" );
			AddElement( xmlDoc, "styleUrl", "#red" );
			xmlDoc.WriteEndElement();
			xmlDoc.WriteStartElement( "Pair" );
			AddElement( xmlDoc, "key", "highlight" );
			AddElement( xmlDoc, "styleUrl", "#blue" );
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			xmlDoc.WriteStartElement( "Folder" );

			foreach ( DataRow row in DataSet.Tables[0].Rows )
			{

				xmlDoc.WriteStartElement( "Placemark" );
				AddElement( xmlDoc, "name", Field.ToString( row[colArticle] ) );
				AddElement( xmlDoc, "description", Field.ToString( row[colName] ) );
				AddElement( xmlDoc, "styleUrl", "#map0" );
				xmlDoc.WriteStartElement( "Point" );

				string cord;
				// A null or non-numeric coordinate throws here and aborts the file part-way. The
				// cleanup below then closes the writer and deletes the partial file.
				var cordN = System.Convert.ToDouble( row[colW] );
				var cordE = System.Convert.ToDouble( row[colN] );
				// KML expects longitude first, then latitude, then altitude. Latitude 52.5 and
				// longitude 13.4 give "13.4,52.5,0". The invariant culture keeps a decimal point,
				// so a comma-decimal culture cannot clash with the comma separators.
				cord = cordE.ToString( System.Globalization.CultureInfo.InvariantCulture ) + "," + cordN.ToString( System.Globalization.CultureInfo.InvariantCulture ) + ",0";

				AddElement( xmlDoc, "coordinates", cord );
				xmlDoc.WriteEndElement();
				xmlDoc.WriteEndElement();
			}
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndElement();
			xmlDoc.WriteEndDocument();

			// Any failure while writing, flushing or closing closes the writer and deletes the
			// partial file.
				xmlDoc.Flush();
				xmlDoc.Close();
			}
			catch
			{
				xmlDoc.Close();
				if ( File.Exists( fileName ) )
				{
					File.Delete( fileName );
				}
				throw;
			}
		}

		static private void AddElement( XmlTextWriter xmlDoc, string element, string elementValue )
		{
			xmlDoc.WriteElementString( element, elementValue );
		}

		/// <summary>
		/// Only a name ending in ".kml", in any case, sets AlwaysOverwiteFile. Other names leave
		/// the flag as it was.
		/// </summary>
		public override void ExportFileToUse( string filename )
		{
			if ( filename.ToLowerInvariant().EndsWith( ".kml" ) )
			{
				AlwaysOverwiteFile = true;
			}
		}
	}

	/// <summary>
	/// Adds no members of its own. It passes the settings to GMapReportBase unchanged.
	/// </summary>
	public class GMapReportLocal : GMapReportBase
	{
		public GMapReportLocal( DbSettings dbSettings, ILookupDataSet lookupDataSet )
			:
		base( dbSettings, lookupDataSet )
		{
		}
	}
}
