/*
 * Locates an XSL report template across three sources and either copies it into a working
 * directory or reports where copies exist. The sources are the database through
 * TemplateTableRules, the configured folder from DbConfig, and a Template folder under the startup
 * path. The three methods share the lazily set static localpath, so the startup path is resolved
 * once and reused. Listing and info methods check the sources in that order, so an earlier source
 * takes precedence when a name occurs in several.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using WinApp.Forms;

namespace Pellavo.Report
{
    /// <summary>
    /// XSL 템플릿 파일 관리 클래스
    /// </summary>
    public sealed class TemplateFile
    {
        /// <summary>
        /// Local file-system form of the startup folder, set on first use by whichever method needs
        /// it; null means it has not been computed yet.
        /// </summary>
        private static string localpath = null;

        private TemplateFile()
        {
        }

        /// <summary>
        /// 템플릿 파일을 temp 폴더에 복사한다.
        /// </summary>
        public static string GetTemplateFile(DbSettings dbSettings, string templateFile, string directory, TemplateTable tblTemplate)
        {
            // An empty or null name returns null before any database or file access.
            if (string.IsNullOrEmpty(templateFile)) return null;

            // 파일시스템에 없으면 DB에서 복사한다.
            string errMessage = TemplateTableRules.SaveTemplateFile(dbSettings, templateFile, directory, tblTemplate);
            // A non-null result from SaveTemplateFile is returned in place of a path, so callers
            // receive null, that message, or the copied file's full path.
            if (errMessage != null)
            {
                return errMessage;
            }

            // Data\Template 폴더의 경로
            string templateFullFile = Path.Combine(DbConfig.GetTemplateFolder(), templateFile);
            // The configured template folder is preferred; the startup Template folder is tried
            // only when the file is absent there.
            if (!File.Exists(templateFullFile))
            {
                // 실행 폴더 아래 Template 폴더의 경로
                if (localpath == null)
                {
                    localpath = new Uri(Application.StartupPath).LocalPath;
                }
                templateFullFile = Path.Combine(Path.Combine(localpath, "Template"), templateFile);
                if (!File.Exists(templateFullFile))
                {
                    // 그래도 파일이 없다면
                    return null;
                }
            }

            string templateFullName = Path.Combine(directory, templateFile);
            if (File.Exists(templateFullName))
            {
                // 복사하려는 xml파일이 속성이 읽기전용(ReadOnly)으로 선언되있을 경우
                // 임시폴더에 복사 할 때 에러가 발생하므로 속성을 변경한다.
                File.SetAttributes(templateFullName, FileAttributes.Normal);
            }
            // The copy overwrites any earlier copy in directory, so each call refreshes it from
            // the source file.
            File.Copy(templateFullFile, templateFullName, true);

            // 복사한 파일의 속성을 읽기/쓰기로 셋팅
            File.SetAttributes(templateFullName, FileAttributes.Normal);

            return templateFullName;
        }

        public static List<string> GetTemplateFileList(DbSettings dbSettings, string templateFile, TemplateTable tblTemplate, bool sort)
        {
            // An empty name yields null rather than an empty list.
            if (string.IsNullOrEmpty(templateFile)) return null;

            List<string> retValue = new List<string>();

            // The rules fill retValue with database names; each then gets the " (DB)" suffix,
            // which the later duplicate checks rely on.
            TemplateTableRules.GetTemplateFileList(dbSettings, templateFile, tblTemplate, retValue);
            for (int ix = 0; ix < retValue.Count; ix++)
            {
                retValue[ix] += " (DB)";
            }

            string destFolder = DbConfig.GetTemplateFolder();
            if (Directory.Exists(destFolder))
            {
                // templateFile is passed as a search pattern, so a wildcard such as *.xsl lists
                // every match, while an exact name finds at most one file.
                foreach (string fileName in Directory.GetFiles(destFolder, templateFile))
                {
                    string srcFileName = Path.GetFileName(fileName);
                    // Matching is a case-insensitive test on the whole file name, ignoring the
                    // source suffix of listed entries.
                    if (retValue.Find(delegate(string e) { return e.StartsWith(srcFileName + " (", StringComparison.OrdinalIgnoreCase); }) == null)
                    {
                        // Example: with a.xsl in the database and in this folder, the list already
                        // holds "a.xsl (DB)", which starts with "a.xsl (", so no Template entry is
                        // added.
                        retValue.Add(srcFileName + " (Template)");
                    }
                }
            }

            if (localpath == null)
            {
                localpath = new Uri(Application.StartupPath).LocalPath;
            }

            // Like the configured folder, this folder is only searched when it exists.
            if (Directory.Exists(Path.Combine(localpath, "Template")))
            {
                foreach (string fileName in Directory.GetFiles(Path.Combine(localpath, "Template"), templateFile))
                {
                    string srcFileName = Path.GetFileName(fileName);
                    if (retValue.Find(delegate(string e) { return e.StartsWith(srcFileName + " (", StringComparison.OrdinalIgnoreCase); }) == null)
                    {
                        // AllInOne entries are added only when neither the database nor the
                        // configured folder listed the same name.
                        retValue.Add(srcFileName + " (AllInOne)");
                    }
                }
            }

            if (sort)
            {
                // Without sorting, entries stay grouped by source: database, then Template, then
                // AllInOne.
                retValue.Sort();
            }

            return retValue;
        }

        /// <summary>
        /// Always returns three rows, in database, Template, AllInOne order. Use is 1 for the first
        /// source holding the file, 0 for later sources that also hold it, and -1 where it is
        /// missing. A missing row carries a message in FileName instead of a path.
        /// </summary>
        public static List<TemplateInfo> GetTemplateFileInfo(DbSettings dbSettings, string templateFile, TemplateTable tblTemplate)
        {
            if (string.IsNullOrEmpty(templateFile)) return null;

            List<TemplateInfo> retValue = new List<TemplateInfo>();

            bool use = false;
            List<string> tempValue = new List<string>();
            TemplateTableRules.GetTemplateFileList(dbSettings, templateFile, tblTemplate, tempValue);
            if (tempValue.Count > 0)
            {
                // use is still false here, so a database hit always gets 1.
                retValue.Add(new TemplateInfo(use ? 0 : 1, "DataBase (Template)", templateFile));
                use = true;
            }
            else
            {
                retValue.Add(new TemplateInfo(-1, "DataBase (Template)", "해당 파일이 없습니다."));
            }

            string destFolder = DbConfig.GetTemplateFolder();
            string destFile = Path.Combine(destFolder, templateFile);
            if (File.Exists(destFile))
            {
                // Example: if the database lacks the file but both folders have it, the three rows
                // get -1, 1 and 0.
                retValue.Add(new TemplateInfo(use ? 0 : 1, "Template", destFile));
                use = true;
            }
            else
            {
                retValue.Add(new TemplateInfo(-1, "Template", "폴더가 없습니다. -> " + destFolder));
            }

            if (localpath == null)
            {
                localpath = new Uri(Application.StartupPath).LocalPath;
            }

            string srcFolder = Path.Combine(localpath, "Template");
            destFile = Path.Combine(srcFolder, templateFile);
            if (File.Exists(destFile))
            {
                retValue.Add(new TemplateInfo(use ? 0 : 1, "AllInOne", destFile));
                use = true;
            }
            else
            {
                retValue.Add(new TemplateInfo(-1, "AllInOne", "폴더가 없습니다. -> " + srcFolder));
            }

            return retValue;
        }
    }

    /// <summary>
    /// Row produced by GetTemplateFileInfo; Use holds 1, 0 or -1 as set there.
    /// </summary>
    public class TemplateInfo
    {
        public TemplateInfo(int use, string location, string fileName)
        {
            this.Use = use;
            this.Location = location;
            this.FileName = fileName;
        }
        public int Use { get; set; }
        public string Location { get; set; }
        public string FileName { get; set; }
    }
}
