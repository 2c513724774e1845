/*
 * Reads a delimited text file row by row through CsvReader, treating the first line as column
 * headers. Open chooses the separator, probes the file once to count columns, then reopens it for
 * reading. GetHeaderMapFile may consume the first data row as a header-map directive, and
 * GetNextRow returns the remaining rows while skipping comment rows. All rows share one buffer,
 * and Close or Dispose releases the stream and resets every field.
 */
using System;
using System.IO;
using System.Text;

using Pellavo.Data.Import.Core;

using LumenWorks.Framework.IO.Csv;

namespace Pellavo.Data.Import.Core
{
	/// <summary>
	/// Represents the CSV file specific for xiport
	/// </summary>
	public class CsvImportFile : IImportFile, IDisposable
	{
		#region #### VARIABLES ####

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private FileStream fs = null;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private CsvReader reader = null;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int fieldCount = 0;

		/// <summary>
		/// Reused buffer for every row: each GetNextRow call overwrites it and returns the same
		/// array, so callers must copy any values they keep.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string[] recordNextRow = null;

        /// <summary>
        /// Set when GetHeaderMapFile has read a row that was not a directive, so that GetNextRow
        /// returns that row instead of reading past it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool IsFirstRow = false;

		#endregion ################


		#region #### CONSTRUCTORS ####

		/// <summary>
		/// Default constructor
		/// </summary>
		public CsvImportFile()
		{
			DisposeObjects();
		}

		#endregion ###################


		#region #### PUBLIC METHODS ####

		/// <summary>
		/// Opens the provided CSV file for reading
		/// </summary>
		/// <param name="fileName">FileName with full path</param>
		public void Open(string fileName)
		{
			this.DisposeObjects();

			string extension = Path.GetExtension(fileName);
			string separatorChar = ",";

			// For .tsv files the first character of the current culture's list separator is used;
			// all other extensions start with a comma.
			if(string.Compare(extension, ".tsv", StringComparison.OrdinalIgnoreCase) == 0)
				separatorChar = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

			// The probe reader only counts header fields; if it finds one or fewer, the file is
			// retried as tab-separated, as when a tab file read with commas yields a single field.
			using(CsvReader csvCheck = new CsvReader(new StreamReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.Default), true, separatorChar[0]))
			{
				fieldCount = csvCheck.FieldCount;
				if(fieldCount <= 1 && separatorChar != "\t")
					separatorChar = "\t";
			}

			this.fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			this.reader = new CsvReader(new StreamReader(this.fs, System.Text.Encoding.Default), true, separatorChar[0]);
			// Short rows get null for missing fields instead of raising an error.
			this.reader.MissingFieldAction = MissingFieldAction.ReplaceByNull;

			this.fieldCount = reader.FieldCount;

			this.recordNextRow = new string[this.fieldCount];
		}

		/// <summary>
		/// Retrieves the column names
		/// </summary>
		/// <returns>Column Headers</returns>
		public string[] GetHeaders()
		{
			if(this.reader == null)
				return null;

			return this.reader.GetFieldHeaders();
		}

        /// <summary>
        /// Call after Open and before the first GetNextRow, since it reads the first data row;
        /// returns the trimmed text after Keys.Header_CHANGE, or null if that row is not a
        /// directive, there are no rows, or no file is open.
        /// </summary>
        public string GetHeaderMapFile()
        {
            string headerMapFile = null;
            if(this.reader != null)
            {
                if(!this.reader.ReadNextRecord())
                    return null;
                
                this.reader.CopyCurrentRecordTo(this.recordNextRow);

                if(this.recordNextRow[0].StartsWith(Keys.Header_CHANGE, StringComparison.OrdinalIgnoreCase))
                    headerMapFile = this.recordNextRow[0].Substring(Keys.Header_CHANGE.Length).Trim();
                else
                    IsFirstRow = true;
            }
            return headerMapFile;
        }

		/// <summary>
		/// Retrieves the next row contents
		/// </summary>
		/// <returns>Next row for processing</returns>
		public string[] GetNextRow()
		{
			if(this.reader == null)
				return null;
            
            if(IsFirstRow)
            {
                IsFirstRow = false;
            }
            else
            {
                if(!this.reader.ReadNextRecord())
                    return null;

                this.reader.CopyCurrentRecordTo(this.recordNextRow);
            }

			// Rows whose first field starts with Keys.COMMENT, ignoring case, are skipped;
			// reaching the end while skipping returns null.
			while(this.recordNextRow[0].StartsWith(Keys.COMMENT, StringComparison.OrdinalIgnoreCase))
			{
                if(!this.reader.ReadNextRecord())
                    return null;

                this.reader.CopyCurrentRecordTo(this.recordNextRow);
			}

            return this.recordNextRow;
		}

		/// <summary>
		/// Retrieves error strings if any following last operation
		/// </summary>
		/// <returns>Errors strings</returns>
		public string[] GetErrors()
		{
			// Always null; no errors are collected.
			return null;
		}

		#endregion ###################################


		#region #### IMPORT FILE INTERFACES ####

		/// <summary>
		/// Column count from the header row; 0 before Open or after Close.
		/// </summary>
		public int FieldCount()
		{
			return fieldCount;
		}

		#endregion ###############################

		/// <summary>
		/// Closes the CSV file
		/// </summary>
		public void Close()
		{
			DisposeObjects();
		}

		#region #### INTERNAL PRIVATE METHODS ####

		/// <summary>
		/// Dispose memory held open streams
		/// </summary>
		private void DisposeObjects()
		{
			if(this.reader != null)
			{
				this.reader.Dispose();
				this.reader = null;
			}

			if(this.fs != null)
			{
				this.fs.Close();
				this.fs = null;
			}

			this.fieldCount = 0;

			this.recordNextRow = null;
			this.IsFirstRow = false;
		}

		#endregion ###########################

		#region #### IDISPOSABLE INTERFACE IMPL ####

		/// <summary>
		/// Disposes the current importfile
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				this.Close();
			}
		}

		#endregion ########################
	}
}
