using System;
using System.IO;

namespace Caltevan.Data.Rules
{
    /// <summary>
    /// A temporary file that is deleted when disposed.
    /// </summary>
    public class TempFile : IDisposable
    {
        private readonly string _path;

        public TempFile() : this(System.IO.Path.GetTempFileName())
        {
        }

        public TempFile(string path)
        {
            _path = path;
        }

        public string Path
        {
            get { return _path; }
        }

        public string GetFileName()
        {
            return _path;
        }

        public void Dispose()
        {
            if (File.Exists(_path))
                File.Delete(_path);
            GC.SuppressFinalize(this);
        }
    }
}
