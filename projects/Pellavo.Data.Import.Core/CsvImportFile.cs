using System;
using System.IO;
using System.Text;
using System.Globalization;
using LumenWorks.Framework.IO.Csv;

namespace Pellavo.Data.Import.Core
{
    /// <summary>
    /// Представляет данные импортируемого CSV-файла.
    /// </summary>
    public class CsvImportFile : IImportFile, IDisposable
    {
        FileStream fs;
        CsvReader csv;

        int fieldCount;
        string[] values;

        bool hasData;

        /// <summary>
        /// Инициализирует новый объект класса <see cref="CsvImportFile"/>.
        /// </summary>
        public CsvImportFile()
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

            string ext = Path.GetExtension(fileName);
            string lstSep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            // 1) определяем разделитель CSV-файла
            string sep = "\t";
            // Files with the .csv extension are tried with the culture's list separator first. Any
            // other extension is tried as tab-delimited.
            if (string.Compare(ext, ".csv", StringComparison.OrdinalIgnoreCase) == 0) sep = lstSep;

            // A throwaway reader looks only at the first line to count its fields. With a
            // semicolon list separator, a header "a,b,c" yields one field, so the comma is used
            // instead.
            using (CsvReader test = new CsvReader(new StreamReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default), true, sep[0]))
            {
                fieldCount = test.FieldCount;
                // если всего одно поле, то скорее всего разделителем является запятая
                if (fieldCount <= 1 && sep != ",") sep = ",";
            }

            // 2) открываем файл данных
            fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // The file is opened again so the main reader starts over from the header line.
            // FileShare.ReadWrite lets the file be read while another program holds it open for
            // writing.
            csv = new CsvReader(new StreamReader(fs, Encoding.Default), true, sep[0]);
            // Rows shorter than the header yield null fields instead of raising an error.
            csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;

            fieldCount = csv.FieldCount;
            // One buffer is reused for every row, so a returned array is overwritten by the next
            // read.
            values = new string[fieldCount];
        }

        /// <summary>
        /// Возвращает имена столбцов.
        /// </summary>
        /// <returns>Имена столбцов.</returns>
        public string[] GetHeaders()
        {
            if (csv == null) return null;

            return csv.GetFieldHeaders();
        }

        /// <summary>
        /// Возвращает имя файла карты заголовков или null.
        /// </summary>
        /// <returns>Имя файла карты заголовков или null.</returns>
        public string GetHeaderMapFile()
        {
            string mapFileName = null;

            if (csv == null) return null;

            // This consumes the first record after the header, so it must run before GetNextRow. A
            // first field of "> maps.xml" gives "maps.xml". Every '>' is removed, not only the
            // leading one.
            if (!csv.ReadNextRecord()) return null;
            csv.CopyCurrentRecordTo(values);
            if (values[0].StartsWith(">", StringComparison.OrdinalIgnoreCase))
                mapFileName = values[0].Replace(">", string.Empty).Trim();
            else
                hasData = true;

            return mapFileName;
        }

        /// <summary>
        /// Возвращает любую строку данных или null.
        /// </summary>
        /// <returns>Строка данных или null.</returns>
        public string[] GetNextRow()
        {
            if (csv == null) return null;

            // 1) если первая строка содержит данные
            if (hasData)
            {
                hasData = false;
            }
            // 2) иначе читаем следующую строку
            else
            {
                if (!csv.ReadNextRecord()) return null;
                csv.CopyCurrentRecordTo(values);
            }

            // 3) пропускаем все комментарии
            while (values[0].StartsWith("#", StringComparison.OrdinalIgnoreCase))
            {
                if (!csv.ReadNextRecord()) return null;
                csv.CopyCurrentRecordTo(values);
            }

            return values;
        }

        /// <summary>
        /// Возвращает ошибки формул.
        /// </summary>
        /// <returns>Ошибки формул или null.</returns>
        public string[] GetErrors()
        {
            // Delimited text has no formulas, so there are never errors to report.
            return null;
        }

        /// <summary>
        /// Возвращает количество полей.
        /// </summary>
        /// <returns>Количество полей.</returns>
        public int FieldCount()
        {
            return fieldCount;
        }

        void Clear()
        {
            // The reader is released before the stream it reads from.
            if (csv != null)
            {
                csv.Dispose();
                csv = null;
            }
            if (fs != null)
            {
                fs.Close();
                fs = null;
            }

            fieldCount = 0;
            values = null;
            hasData = false;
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
    }
}
