using System;
using System.IO;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Tells a program from a document before a file is taken in or opened through the shell:
    /// only files that are no program are taken in and opened.
    /// </summary>
    public static class ShellFileInfo
    {
        public enum ShellFileType
        {
            /// <summary>A document or data file (also a missing or unreadable file).</summary>
            NonExecutable = 0,
            /// <summary>An MS-DOS program.</summary>
            DosExe = 1,
            /// <summary>A Windows console program.</summary>
            ConsoleExe = 2,
            /// <summary>A Windows program.</summary>
            WindowsExe = 3,
            /// <summary>A command file (.bat, .cmd, .com).</summary>
            Script = 4,
        }

        /// <summary>
        /// The kind of the file: command files by their extension, programs by their header (the
        /// "MZ" mark, and for Windows programs the "PE" header with its subsystem).
        /// </summary>
        public static ShellFileType GetExeType(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return ShellFileType.NonExecutable;

            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".bat" || ext == ".cmd" || ext == ".com")
                return ShellFileType.Script;

            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
                {
                    // "MZ"
                    if (reader.BaseStream.Length < 0x40 || reader.ReadUInt16() != 0x5A4D)
                        return ShellFileType.NonExecutable;

                    reader.BaseStream.Position = 0x3C;
                    uint peOffset = reader.ReadUInt32();
                    if (peOffset + 0x5E > reader.BaseStream.Length)
                        return ShellFileType.DosExe;

                    // "PE\0\0"
                    reader.BaseStream.Position = peOffset;
                    if (reader.ReadUInt32() != 0x4550)
                        return ShellFileType.DosExe;

                    // The subsystem of the optional header: 3 is the console.
                    reader.BaseStream.Position = peOffset + 0x5C;
                    ushort subsystem = reader.ReadUInt16();
                    return subsystem == 3 ? ShellFileType.ConsoleExe : ShellFileType.WindowsExe;
                }
            }
            catch (IOException)
            {
                return ShellFileType.NonExecutable;
            }
            catch (UnauthorizedAccessException)
            {
                return ShellFileType.NonExecutable;
            }
        }
    }
}
