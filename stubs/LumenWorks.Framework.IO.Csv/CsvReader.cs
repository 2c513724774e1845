// Stand-in for the LumenWorks CSV reader (LumenWorks.Framework.IO.Csv, not served): the members
// the import code calls, over a small parser of its own. Fields may be quoted; a doubled quote
// inside quotes is one quote; quoted fields may hold delimiters and line breaks. Empty lines are
// skipped. The first record gives the headers and the field count; a shorter record gets null
// (ReplaceByNull) for its missing fields or raises an error, a longer one raises an error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public enum MissingFieldAction
    {
        ParseError,
        ReplaceByNull
    }

    public class CsvReader : IDisposable
    {
        const char Quote = '"';

        TextReader reader;
        readonly bool hasHeaders;
        readonly char delimiter;
        bool initialized;
        string[] headers;
        int fieldCount;
        List<string> pending;
        List<string> current;
        long recordNumber;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            this.reader = reader;
            this.hasHeaders = hasHeaders;
            this.delimiter = delimiter;
            MissingFieldAction = MissingFieldAction.ParseError;
        }

        public MissingFieldAction MissingFieldAction { get; set; }

        public int FieldCount
        {
            get
            {
                EnsureInitialized();
                return fieldCount;
            }
        }

        public string[] GetFieldHeaders()
        {
            EnsureInitialized();
            return headers == null ? new string[0] : (string[])headers.Clone();
        }

        public bool ReadNextRecord()
        {
            EnsureInitialized();
            List<string> record = pending ?? ReadRecord();
            pending = null;
            current = null;
            if (record == null) return false;

            recordNumber++;
            if (record.Count > fieldCount)
                throw new InvalidDataException(string.Format("CSV record {0} has {1} fields where {2} are expected.", recordNumber, record.Count, fieldCount));
            if (record.Count < fieldCount && MissingFieldAction == MissingFieldAction.ParseError)
                throw new InvalidDataException(string.Format("CSV record {0} has {1} fields where {2} are expected.", recordNumber, record.Count, fieldCount));
            while (record.Count < fieldCount) record.Add(null);
            current = record;
            return true;
        }

        public void CopyCurrentRecordTo(string[] array)
        {
            if (array == null) throw new ArgumentNullException("array");
            if (current == null) throw new InvalidOperationException("There is no current CSV record.");
            if (array.Length < current.Count) throw new ArgumentException("The array is shorter than the record.", "array");
            current.CopyTo(array, 0);
        }

        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        void EnsureInitialized()
        {
            if (initialized) return;
            if (reader == null) throw new ObjectDisposedException(GetType().Name);
            initialized = true;

            List<string> first = ReadRecord();
            if (first == null) return;
            fieldCount = first.Count;
            if (hasHeaders)
                headers = first.ToArray();
            else
                pending = first;
        }

        // Reads one record, or returns null at the end of the data.
        List<string> ReadRecord()
        {
            if (reader == null) throw new ObjectDisposedException(GetType().Name);

            int c = reader.Read();
            // Empty lines hold no record.
            while (c == '\r' || c == '\n') c = reader.Read();
            if (c < 0) return null;

            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool atFieldStart = true;
            while (true)
            {
                if (quoted)
                {
                    if (c < 0)
                        throw new InvalidDataException(string.Format("CSV record {0} ends inside a quoted field.", recordNumber + 1));
                    if (c == Quote)
                    {
                        if (reader.Peek() == Quote)
                        {
                            reader.Read();
                            field.Append(Quote);
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        field.Append((char)c);
                    }
                }
                else if (c < 0 || c == '\r' || c == '\n')
                {
                    fields.Add(field.ToString());
                    if (c == '\r' && reader.Peek() == '\n') reader.Read();
                    return fields;
                }
                else if (c == delimiter)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                    atFieldStart = true;
                    c = reader.Read();
                    continue;
                }
                else if (c == Quote && atFieldStart)
                {
                    quoted = true;
                }
                else
                {
                    field.Append((char)c);
                }
                atFieldStart = false;
                c = reader.Read();
            }
        }
    }
}
