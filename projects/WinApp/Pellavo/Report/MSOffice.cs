using System;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace Pellavo.Report
{
	/// <summary>
	/// Performs mail merges through Microsoft Word.
	/// </summary>
	public class MSOffice : IMergeData
	{
		#region IMergeData Members

		/// <summary>
		/// Perform the mail merge
		/// </summary>
		/// <param name="mergeDoc">Full path to merge doc.</param>
		/// <param name="mergeData">Full path to DB to merge from (typically a dbf file).</param>
		/// <param name="printFile">If true, doesn't output a merge document, sends the whole works to the printer.  False for some preview action.</param>
		public void PerformMerge ( string mergeDoc, string mergeData, bool printFile )
		{
			_Application oWord = null;
			_Document oDoc = null;
			MailMerge oMM = null;

			try
			{
				oWord = new ApplicationClass ();
				object oMissing = System.Type.Missing;
				object oFalse = false;
				object oTrue = true;
				object sMergeDoc = mergeDoc;

				// The template is added as a new document rather than opened, so the template file
				// itself is never modified.
				oDoc = oWord.Documents.Add ( ref sMergeDoc, ref oTrue, ref oMissing, ref oFalse );

				oMM = oDoc.MailMerge;

				// The type must be set before the data source is attached, because the chosen
				// field is deleted from the document here.
				oMM.MainDocumentType = GetMailMergeDocumentType ( oDoc );


				oMM.OpenDataSource ( mergeData, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing );

				if ( printFile )
				{
					oMM.Destination = WdMailMergeDestination.wdSendToPrinter;

					// Suppress any blank lines in the document.
					oMM.SuppressBlankLines = true;

					// Ensure that the complete document will be merged and printed.
					oMM.DataSource.FirstRecord = 1;
					// -16 is the value of Word's wdDefaultLastRecord, so the merge runs through
					// the last record of the data source.
					oMM.DataSource.LastRecord = -16;
				}
				else
				{
					oMM.Destination = WdMailMergeDestination.wdSendToNewDocument;
				}

				// Print the results of the mail merge process.
				oMM.Execute ( ref oFalse );

				object oSaveChanges = WdSaveOptions.wdDoNotSaveChanges;
				oDoc.Close ( ref oSaveChanges, ref oMissing, ref oMissing );
			}
			finally
			{
				// In preview mode Word is left open and visible so the merged document can be
				// reviewed, even when the merge failed.
				if ( !printFile && oWord != null )
				{
					oWord.Visible = true;
					oWord.Activate ();
					oWord.WindowState = WdWindowState.wdWindowStateNormal;
				}

				oMM = null;
				oDoc = null;
				oWord = null;
			}
		}

		/// <summary>
		/// Determines the merge document type from the first merge field that carries a value,
		/// and removes that field from the document.
		/// </summary>
		private static WdMailMergeMainDocType GetMailMergeDocumentType ( _Document oDoc )
		{
			WdMailMergeMainDocType eMmdt = WdMailMergeMainDocType.wdFormLetters;

			foreach ( Field f in oDoc.Fields )
			{
				// Only the first field whose field code starts with "MERGEFIELD" and contains '='
				// is examined; later fields are ignored.
				if ( f.Code != null && f.Code.Text != null && f.Code.Text.TrimStart ().StartsWith ( "MERGEFIELD" ) )
				{
					string[] fn = f.Code.Text.Split ( '=' );
					if ( fn.Length >= 2 )
					{
						// The value keeps its surrounding spaces, so only an exact " voyager " or
						// " response_RecipientsMerge " selects a catalog; any other value leaves
						// form letters.
						switch ( fn[ 1 ] )
						{
							case " voyager ":

								eMmdt = WdMailMergeMainDocType.wdCatalog;
								break;

							case " response_RecipientsMerge ":

								eMmdt = WdMailMergeMainDocType.wdCatalog;
								break;
						}

						f.Delete ();
						break;
					}
				}
			}
			return eMmdt;
		}

		#endregion
	}
}
