/*
 * Reads import data row by row from the first worksheet of an Excel workbook behind a common
 * reader interface. Open loads the file and skips leading rows whose first cell starts with '#' to
 * find the header row. GetHeaders reads that row, GetHeaderMapFile may consume a '#format#' row
 * just below it, and GetNextRow returns each later non-comment row until it returns null.
 * GetHeaderMapFile must come before the first GetNextRow, because GetNextRow skips every '#' row.
 * Formula cells that fail to evaluate fall back to their cached value and are reported through
 * GetErrors.
 */
using System;

using System.IO;
using System.Text;
using System.Xml.Schema;
using Pellavo.Data.DataRule;
using Aster.DataAccess;
using LumenWorks.Framework.IO.Csv;
using ClosedXML.Excel;

namespace Pellavo.Data.Import.Core
{
    public interface IImportFile : IDisposable
    {
        void Open(string fileName);
        string GetHeaderMapFile();
        string[] GetHeaders();
        string[] GetNextRow();

        string[] GetErrors();
        int FieldCount();
        void Close();

    }

    public class XlsXImportFile : IImportFile
    {
        FileStream fileStream;
        XLWorkbook workbook;
        IXLWorksheet worksheet;
        int columnCount, lastRow, headerRow, currentRow;
        bool hasErrors;
        string[] headers, data, errors;

        public XlsXImportFile()
        {
            this.Reset();
        }

        public void Open(string fileName)
        {
            this.Reset();
            this.fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            this.workbook = new XLWorkbook(this.fileStream, XLEventTracking.Disabled);
            this.worksheet = this.workbook.Worksheet(1);
            this.lastRow = this.worksheet.LastRowUsed().RowNumber();
            this.columnCount = this.worksheet.LastColumnUsed().ColumnNumber();
            // All three arrays are sized to the last used column and reused for every row, so any
            // column beyond it is never read.
            this.headers = new string[this.columnCount];
            this.data = new string[this.columnCount];
            this.errors = new string[this.columnCount];

            // With '#' in column A of rows 1 and 2 and text in row 3, this returns 3, so row 3 is
            // the header and reading starts at row 4.
            this.headerRow = SkipCommentRows(1);
            this.currentRow = this.headerRow + 1;
        }

        public string[] GetHeaders()
        {
            IXLRow row = this.worksheet.Row(this.headerRow);
            for (int i = 1; i <= this.columnCount; i++)
            {
                // Header text is trimmed; row values read in GetNextRow are not.
                this.headers[i - 1] = row.Cell(i).GetString().Trim();
            }
            return this.headers;
        }

        public string GetHeaderMapFile()
        {
            if (this.currentRow > this.lastRow)
            {
                return null;
            }
            string headerMapFileName = null;
            string formatsInfo = this.worksheet.Row(this.currentRow).Cell(1).GetString();
            // Only the row directly after the header is checked: '#format# map.xml' yields
            // 'map.xml' and moves reading past that row, while any other row leaves currentRow
            // unchanged and returns null.
            if (formatsInfo.StartsWith("#format#", StringComparison.OrdinalIgnoreCase) == true)
            {
                headerMapFileName = formatsInfo.Replace("#format#", string.Empty).Trim();
                this.currentRow++;
            }
            return headerMapFileName;
        }

        public string[] GetNextRow()
        {
            if (this.currentRow > lastRow)
            {
                return null;
            }

            this.currentRow = SkipCommentRows(this.currentRow);
            if (this.currentRow > this.lastRow)
            {
                return null;
            }
            IXLRow row = this.worksheet.Row(this.currentRow);
            this.currentRow++;

            for (int i = 1; i <= this.columnCount; i++)
            {
                if (!row.Cell(i).HasFormula)
                {
                    this.data[i - 1] = row.Cell(i).GetString();
                }
                else
                {
                    try
                    {
                        this.data[i - 1] = row.Cell(i).GetString();
                    }
                    catch (Exception e)
                    {
                        this.hasErrors = true;
                        // Only the first failure per column is kept, and errors and hasErrors are
                        // not cleared between rows, so GetErrors reflects the whole file read so
                        // far.
                        if (errors[i - 1] == null)
                        {
                            this.errors[i - 1] = FormatFormulaError(row.Cell(i), e.Message);
                        }
                        // Falls back to the value cached in the workbook for that cell, so the row
                        // is still returned.
                        this.data[i - 1] = row.Cell(i).ValueCached;
                    }
                }
            }
            // The same array instance is returned on each call and overwritten by the next, so
            // callers must copy any values they keep.
            return this.data;
        }

        private int SkipCommentRows(int line)
        {
            // skip comment rows
            while (line <= this.lastRow)
            {
                if (!this.worksheet.Row(line).Cell(1).GetString().StartsWith("#", StringComparison.OrdinalIgnoreCase))
                {
                    break;
                }
                line++;
            }
            return line;
        }

        public string[] GetErrors()
        {
            // Null, rather than an array, means no formula cell has failed since Open; otherwise
            // columns without a failure stay null.
            if (this.hasErrors == false)
            {
                return null;
            }
            return this.errors;
        }

        public int FieldCount()
        {
            return this.columnCount;
        }


        /// <summary>
        /// Shared by the constructor, Open, Close and Dispose, so calling Open again releases the
        /// previous workbook and stream first.
        /// </summary>
        private void Reset()
        {
            if (this.workbook != null)
            {
                this.workbook.Dispose();
                this.workbook = null;
            }
            if (this.fileStream != null)
            {
                this.fileStream.Close();
                this.fileStream = null;
            }
            this.columnCount = 0;
            this.lastRow = 0;
            this.headerRow = 0;
            this.currentRow = 0;
            this.hasErrors = false;
            this.headers = null;
            this.data = null;
            this.errors = null;
        }

        public void Close()
        {
            this.Reset();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                this.Close();
            }
        }

        private static string FormatFormulaError(IXLCell cell, string message)
        {
            // For example, 'Bad ref' from a failing cell in column C holding the formula A1+B1
            // becomes "Bad ref'. Column: 'C' FormulaA1: 'A1+B1".
            if (message.EndsWith("'.", StringComparison.OrdinalIgnoreCase) == false)
            {
                message = message + "'.";
            }
            return message + " Column: '" + cell.Address.ColumnLetter + "' FormulaA1: '" + cell.FormulaA1;
        }

    }

}
