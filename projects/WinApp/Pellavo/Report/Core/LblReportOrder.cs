/*
 * Builds two label reports for the user's collection. Both select deficiencies that match the
 * fixed status, priority and deficiency-site flag filters, together with the collection's nine
 * default lines. LblOrder001 also joins the item table and only applies default language values to
 * the group name. LblOrder002 uses its MergeStart handler to clean several columns and to assemble
 * a multi-line label text for each row into an empty placeholder column.
 */
using System;
using System.Data;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
	public class LblOrder001 : DbReportBase
	{
		public LblOrder001( DbSettings dbSettings, ILookupDataSet lookupDataSet ) : base( dbSettings, lookupDataSet )
		{
			string collTable 	= SqlBuilder.GetSourceTable( TableAlias.Collection, dbSettings.TableMapping );
			string deficTable	= SqlBuilder.GetSourceTable( TableAlias.Deficiency, dbSettings.TableMapping );
			string defSiteTable = SqlBuilder.GetSourceTable( TableAlias.DeficiencySite, dbSettings.TableMapping );
			string itemTable 	= SqlBuilder.GetSourceTable( TableAlias.Item, dbSettings.TableMapping );

			UserCredDataSet ucred = (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );

			SqlQuery				=
				"SELECT DEF.Def_ItmGrpName AS 'Def_ItmGrpName', " + 
				"DEF.Def_WpID AS 'Def_WpID', " + 
				"DEF.Def_WpName AS 'Def_WpName', " + 
				"DEF.Def_WpLoc AS 'Def_WpLoc', " + 
				"DEF.Def_ID AS 'Def_ID', " +
				"DEF.Def_WpObj AS 'Def_WpObj', " + 
				"DEF.Def_CollName AS 'Def_CollName', " + 
				"DEF.Def_ClientCode AS 'Def_ClientCode', " + 
				"DEF.Def_Location AS 'Def_Location', " + 
				"ITM.Itm_Name AS 'Itm_Name', " + 
				"DEF.Def_ItmID AS 'Def_ItmID', " + 
				"DEF.Def_UrgeTime AS 'Def_UrgeTime', " + 
				"DEFSITE.DefSite_IsAutoPunch AS 'DefSite_IsAutoPunch', " + 
				"COLL.Coll_DefLine1 AS 'Coll_DefLine1', " + 
				"COLL.Coll_DefLine2 AS 'Coll_DefLine2', " + 
				"COLL.Coll_DefLine3 AS 'Coll_DefLine3', " + 
				"COLL.Coll_DefLine4 AS 'Coll_DefLine4', " + 
				"COLL.Coll_DefLine5 AS 'Coll_DefLine5', " + 
				"COLL.Coll_DefLine6 AS 'Coll_DefLine6', " + 
				"COLL.Coll_DefLine7 AS 'Coll_DefLine7', " + 
				"COLL.Coll_DefLine8 AS 'Coll_DefLine8', " + 
				"COLL.Coll_DefLine9 AS 'Coll_DefLine9' " + 
				"FROM " + collTable + " AS COLL" +
				" INNER JOIN " + deficTable + " AS DEF ON (DEF.Def_CollID = COLL.Coll_ID AND DEF.Status = COLL.Status)" +
				" INNER JOIN " + defSiteTable + " AS DEFSITE ON (DEF.Def_OrdItmID = DEFSITE.DefSite_OrdItmID)" +
				" INNER JOIN " + itemTable + " AS ITM ON (ITM.Itm_ID = DEF.Def_ItmID AND ITM.Status = DEF.Status)" +
				" WHERE DEF.Def_CollID = " + UserCredDataSetRules.CollID(ucred).ToString() + "" +
				" AND (COLL.Status = 100 OR COLL.Status = 200)" +
				" AND DEF.Def_StatusCode = 100007" +
				" AND DEFSITE.DefSite_IsRotPunchGenDeficOnly = 0" +
				" AND DEF.Def_Priority = 1"; 

			FieldHeader				= true;

			// The collection name is stored in ReportCollection when the report is built, from the
			// same credentials used in the query filter.
			ReportCollection		= UserCredDataSetRules.CollName( ucred );




			MergeStart	+= delegate ( Object sender, EventArgs ea )
			{
				if ( DataSet == null )
					return;

				DataRow 	row 				= null;

				// Each row is wrapped in BeginEdit and EndEdit so the language substitution for
				// Def_ItmGrpName is applied as one edit.
				for ( int i = 0; i < DataSet.Tables[0].Rows.Count; i++ )
				{
					row		= DataSet.Tables[0].Rows[i];

					row.BeginEdit();
					ReportUtility.UseDefaultLanguageValues( row, "Def_ItmGrpName" );
					row.EndEdit();
				}
				return;
			};
		}
	}

	public class LblOrder002 : DbReportBase
	{
		public LblOrder002( DbSettings dbSettings, ILookupDataSet lookupDataSet ) : base( dbSettings, lookupDataSet )
		{
			string collTable 	= SqlBuilder.GetSourceTable( TableAlias.Collection, dbSettings.TableMapping );
			string deficTable	= SqlBuilder.GetSourceTable( TableAlias.Deficiency, dbSettings.TableMapping );
			string defSiteTable = SqlBuilder.GetSourceTable( TableAlias.DeficiencySite, dbSettings.TableMapping );

			UserCredDataSet ucred = (UserCredDataSet) LookupDataSet.GetDataSet( UserCredDataSet.BaseDataSetName );

			// Def_LabelText is selected as an empty string only so that the column exists for the
			// handler to fill.
			SqlQuery				=
				"SELECT DEF.Def_ItmGrpName AS 'Def_ItmGrpName', " + 
				"DEF.Def_WpID AS 'WpNo', " + 
				"DEF.Def_WpName AS 'WpName', " + 
				"DEF.Def_WpLoc AS 'Def_WpLoc', " + 
				"DEF.Def_ID AS 'Def_ID', " +
				"DEF.Def_WpObj AS 'Def_WpObj', " + 
				"DEF.Def_WpCode AS 'Code', " + 
				"DEF.Def_CollName AS 'Def_CollName', " + 
				"DEF.Def_ClientCode AS 'Def_ClientCode', " + 
				"DEF.Def_Location AS 'Def_Location', " + 
				"DEF.Def_UrgeTime AS 'Def_UrgeTime', " + 
				"'' AS 'Def_LabelText', " + 
				"DEFSITE.DefSite_IsAutoPunch AS 'DefSite_IsAutoPunch', " + 
				"COLL.Coll_DefLine1 AS 'Coll_DefLine1', " + 
				"COLL.Coll_DefLine2 AS 'Coll_DefLine2', " + 
				"COLL.Coll_DefLine3 AS 'Coll_DefLine3', " + 
				"COLL.Coll_DefLine4 AS 'Coll_DefLine4', " + 
				"COLL.Coll_DefLine5 AS 'Coll_DefLine5', " + 
				"COLL.Coll_DefLine6 AS 'Coll_DefLine6', " + 
				"COLL.Coll_DefLine7 AS 'Coll_DefLine7', " + 
				"COLL.Coll_DefLine8 AS 'Coll_DefLine8', " + 
				"COLL.Coll_DefLine9 AS 'Coll_DefLine9' " + 
				"FROM " + collTable + " AS COLL" +
				" INNER JOIN " + deficTable + " AS DEF ON (DEF.Def_CollID = COLL.Coll_ID AND DEF.Status = COLL.Status)" +
				" INNER JOIN " + defSiteTable + " AS DEFSITE ON (DEF.Def_OrdItmID = DEFSITE.DefSite_OrdItmID)" +
				" WHERE DEF.Def_CollID = " + UserCredDataSetRules.CollID(ucred).ToString() + "" +
				" AND (COLL.Status = 100 OR COLL.Status = 200)" +
				" AND DEF.Def_StatusCode = 100007" +
				" AND DEFSITE.DefSite_IsRotPunchGenDeficOnly = 0" +
				" AND DEF.Def_Priority = 1"; 

			FieldHeader				= true;

			ReportCollection		= UserCredDataSetRules.CollName( ucred );

			MergeStart	+= delegate ( Object sender, EventArgs ea )
			{
				if ( DataSet == null )
					return;

				DataTable table				= DataSet.Tables[0];

				string value, labelText, locationText, description, wpCode, wpLoc;

				DataColumn colWpObj					= table.Columns["Def_WpObj"];
				DataColumn colClientCode			= table.Columns["Def_ClientCode"];
				DataColumn colWpNo					= table.Columns["WpNo"];
				DataColumn colWpName					= table.Columns["WpName"];
				DataColumn colUrgeTime				= table.Columns["Def_UrgeTime"];
				DataColumn colLocation				= table.Columns["Def_Location"];
				DataColumn colCode					= table.Columns["Code"];
				DataColumn colWpLoc					= table.Columns["Def_WpLoc"];
				DataColumn collDefLine2				= table.Columns["Coll_DefLine2"];
				DataColumn colCollName				= table.Columns["Def_CollName"];
				DataColumn collDefLine1				= table.Columns["Coll_DefLine1"];
				DataColumn colAutoPunch				= table.Columns["DefSite_IsAutoPunch"];
				DataColumn collDefLine3				= table.Columns["Coll_DefLine3"];
				DataColumn colLabelText				= table.Columns["Def_LabelText"];

				foreach ( DataRow row in table.Rows )
				{
					row.BeginEdit();
					ReportUtility.UseDefaultLanguageValues( row, "Def_ItmGrpName" );

					// The object is blanked when it equals the client code. Two empty values also
					// compare equal.
					if ( Field.ToString( row[colWpObj] ).Equals( Field.ToString( row[colClientCode] ) ) )
					{
						row[colWpObj] = string.Empty;
					}

					value = Field.ToString( row[colWpNo] );
					// Every "<br />" and carriage return is removed from the waypoint number.
					row[colWpNo] = value.Replace( "<br />", string.Empty ).Replace( "\x000D", string.Empty );

					labelText = string.Empty;

					// The waypoint name ends with a period. A set urgency time is rewritten in ISO
					// form, both in the row and in the label, followed by a line break. The
					// location also ends with a period. For example, "Pump" and "Hall B" with a
					// time give "Pump. <date>\r\nHall B. ".
					description = Field.ToString( row[colWpName] );
					if ( description.Length > 0 )
					{
						if ( !description.EndsWith( "." ) )
						{
							description += ".";
						}
						labelText = description + " ";
					}

					value = Field.ToString( row[colUrgeTime] );
					if ( value.Length > 0 )
					{
						value = Misc.ToISODate( value );
						row[colUrgeTime] = value;
						labelText = labelText + value + "\r\n";
					}

					value = Field.ToString( row[colLocation] );
					if ( value.Length > 0 )
					{
						if ( !value.EndsWith( "." ) )
						{
							value += ".";
						}
						labelText = labelText + value + " ";
					}

					// The code and waypoint location are used only when the waypoint name is
					// empty. Code "C1" and location "North" give "C1, North, ", trimmed by two
					// characters to "C1, North", then "Location: C1, North. ".
					if ( description.Length == 0 )
					{
						wpCode	= Field.ToString( row[colCode] );
						wpLoc		= Field.ToString( row[colWpLoc] );

						if ( wpCode.Length > 0 || wpLoc.Length > 0 )
						{
							locationText = string.Empty;

							if ( wpCode.Length > 0 )
							{
								locationText = locationText + wpCode + ", ";
							}
							if ( wpLoc.Length > 0 )
							{
								locationText = locationText + wpLoc + ", ";
							}

							locationText = locationText.Substring( 0, locationText.Length - 2 );

							if ( !locationText.EndsWith( "." ) )
							{
								locationText += ".";
							}

							labelText = labelText + "Location: " + locationText + " ";
						}
					}

					// Only the first three collection lines are used. The first two get "Note: "
					// and "Info: " prefixes, and the third is added as it is, each followed by a
					// line break.
					value = Field.ToString( row[collDefLine1] );
					if ( value.Length > 0 )
					{
						labelText = labelText + "Note: " + value + "\r\n";
					}

					value = Field.ToString( row[collDefLine2] );
					if ( value.Length > 0 )
					{
						labelText = labelText + "Info: " + value + "\r\n";
					}

					value = Field.ToString( row[collDefLine3] );
					if ( value.Length > 0 )
					{
						labelText = labelText + value + "\r\n";
					}

					// TrimEnd drops the trailing space or line break left by the last part added.
					// A row with no parts gets an empty label.
					row[colLabelText] = labelText.TrimEnd();

					value = Field.ToString( row[colCollName] );
					// An empty collection name becomes "-", and on the next lines an empty
					// auto-punch flag becomes "0".
					if ( value.Length == 0 )
					{
						row[colCollName] = "-";
					}

					value = Field.ToString( row[colAutoPunch] );
					if ( value.Length == 0 )
					{
						row[colAutoPunch] = "0";
					}

					row.EndEdit();
				}
			};
		}

	}
}
