using System;
using System.IO;
using ClosedXML.Excel;

namespace Pellavo.Data.Import.Core
{
    /// <summary>
    /// Представляет данные импортируемого XLSX-файла.
    /// </summary>
    public class XlsXImportFile : IImportFile, IDisposable
    {
        FileStream fs;
        XLWorkbook workbook;
        IXLWorksheet worksheet;

        int fieldCount;
        int rowCount;
        int headerRow;
        int readRow;
        bool hasErrors;

        string[] fields;
        string[] values;
        string[] errors;

        /// <summary>
        /// Инициализирует новый объект класса <see cref="XlsXImportFile"/>.
        /// </summary>
        public XlsXImportFile()
        {
            Clear();
        }

        /// <summary>
        /// Устанавливает имя файла для открытия данных.
        /// </summary>
        /// <param name="fileName">Имя файла.</param>
        public void Open(string fileName)
        {
            Clear();

            fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            workbook = new XLWorkbook(fs, XLEventTracking.Disabled);
            // Only the first worksheet is read.
            worksheet = workbook.Worksheet(1);

            // Bounds come from the last used row and column of the whole sheet, so every row is
            // read with the same width.
            rowCount = worksheet.LastRowUsed()?.RowNumber() ?? 0;
            fieldCount = worksheet.LastColumnUsed()?.ColumnNumber() ?? 0;
            fields = new string[fieldCount];
            values = new string[fieldCount];
            errors = new string[fieldCount];

            // Leading '#' rows are skipped to find the header row, and data starts on the row
            // after it.
            headerRow = SkipCommnent(1);
            readRow = headerRow + 1;
        }

        /// <summary>
        /// Возвращает имена столбцов.
        /// </summary>
        /// <returns>Имена столбцов.</returns>
        public string[] GetHeaders()
        {
            IXLRow rowHeaders = worksheet.Row(headerRow);

            // Cells are numbered from 1, while the array is numbered from 0.
            for (int i = 1; i <= fieldCount; ++i)
                fields[i - 1] = rowHeaders.Cell(i).GetString().Trim();

            return fields;
        }

        /// <summary>
        /// Возвращает имя файла карты заголовков или null.
        /// </summary>
        /// <returns>Имя файла карты заголовков или null.</returns>
        public string GetHeaderMapFile()
        {
            if (readRow > rowCount) return null;

            string mapFileName = null;
            IXLRow rowData = worksheet.Row(readRow);
            string firstValue = rowData.Cell(1).GetString();
            // The row is consumed only when it is a map line; otherwise readRow stays put so
            // GetNextRow returns that row. No flag is needed because rows are addressed by number.
            if (firstValue.StartsWith(">", StringComparison.OrdinalIgnoreCase))
            {
                mapFileName = firstValue.Replace(">", string.Empty).Trim();
                readRow++;
            }

            return mapFileName;
        }

        /// <summary>
        /// Возвращает любую строку данных или null.
        /// </summary>
        /// <returns>Строка данных или null.</returns>
        public string[] GetNextRow()
        {
            if (readRow > rowCount) return null;

            // 1) пропускаем все комментарии
            readRow = SkipCommnent(readRow);
            if (readRow > rowCount) return null;
            IXLRow rowData = worksheet.Row(readRow);
            readRow++;

            // 2) построчное чтение
            for (int i = 1; i <= fieldCount; ++i)
            {
                IXLCell cell = rowData.Cell(i);

                if (!cell.HasFormula)
                {
                    values[i - 1] = cell.GetString();
                }
                else
                {
                    // Evaluating a formula can throw. The row is still returned, with the value
                    // cached in the file for that cell.
                    try
                    {
                        values[i - 1] = cell.GetString();
                    }
                    catch (Exception ex)
                    {
                        hasErrors = true;
                        // Only the first error per column is kept. The array is indexed by column
                        // and keeps its entries across rows until the file is closed or reopened.
                        if (errors[i - 1] == null) 
                            errors[i - 1] = FormatErrorMsg(cell, ex.Message);

                        values[i - 1] = cell.CachedValue?.ToString(); 
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// Возвращает ошибки формул.
        /// </summary>
        /// <returns>Ошибки формул или null.</returns>
        public string[] GetErrors()
        {
            // Null means no formula failed in any row read so far.
            if (!hasErrors) return null;

            return errors;
        }

        /// <summary>
        /// Возвращает количество полей.
        /// </summary>
        /// <returns>Количество полей.</returns>
        public int FieldCount()
        {
            return fieldCount;
        }

        /// <summary>
        /// Returns the first row at or after startRow whose first cell does not start with '#', or
        /// rowCount + 1 if there is none.
        /// </summary>
        int SkipCommnent(int startRow)
        {
            IXLRow rowData;
            string firstValue;

            // 1) пропускаем все комментарии
            while (startRow <= rowCount)
            {
                rowData = worksheet.Row(startRow);
                firstValue = rowData.Cell(1).GetString();

                if (!firstValue.StartsWith("#", StringComparison.OrdinalIgnoreCase))
                    break;
                else
                    startRow++;
            }

            return startRow;
        }

        void Clear()
        {
            // The workbook is released before the stream it was loaded from.
            if (workbook != null)
            {
                workbook.Dispose();
                workbook = null;
            }
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }

            fieldCount = 0;
            rowCount = 0;
            headerRow = 0;
            readRow = 0;
            hasErrors = false;

            fields = null;
            values = null;
            errors = null;
        }

        /// <summary>
        /// Закрывает открытый файл данных.
        /// </summary>
        public void Close()
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;

            Close();
        }

        static string FormatErrorMsg(IXLCell cell, string msg)
        {
            // For "Division by zero" in column C holding A1/B1, the result is "Division by zero.
            // Column C: A1/B1".
            if (!msg.EndsWith(".", StringComparison.OrdinalIgnoreCase)) msg += ".";

            return msg + " Column " + cell.Address.ColumnLetter + ": " + cell.FormulaA1;
        }
    }
}
