/*
 * Disposable contract for reading a named import file as string-array headers and rows, plus
 * errors, field count and a header-map file name.
 */
using System;
using System.Security.Permissions;
using LumenWorks.Framework.IO.Csv;   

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
}
