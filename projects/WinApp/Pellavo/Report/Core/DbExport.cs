namespace Pellavo.Report.Core
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using Caltevan.Data;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using ClosedXML.Excel;
    using Pellavo.Data.Rules;

    public sealed class DbExport
    {
        private DbExport()
        {
        }

        /// <summary>
        /// Command 스트링에서 ;으로 Split 하여 여러개의 Select 구문을 수행 할 수 있도록 함.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public static DataSet RunSelectCommand(DbSettings dbSettings, string commandText)
        {
			// CDATA markers are removed. The end marker becomes a line break so that text on
			// either side is not joined. The text is then split on every ';', including any ';'
			// inside a literal.
			string sql = commandText.Replace(Constants.XmlCDatStart, string.Empty).Replace(Constants.XmlCDatEnd, Constants.CrLf).Trim();
			if (sql.Length == 0)
            {
                return null;
            }

			string[] scripts = sql.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (scripts.Length == 0)
            {
                return null;
            }

            return RunSelectScript(dbSettings, scripts, null);
        }

        /// <summary>
        /// Command 스트링에서 ;으로 Split 하여 여러개의 Select 구문을 수행 할 수 있도록 함.
        /// </summary>
        /// <param name="dbSettings"></param>
        /// <param name="fileName"></param>
        /// <param name="collID"></param>
        /// <returns></returns>
        public static DataSet RunSelectFile(DbSettings dbSettings, string fileName, int? collID)
        {
            string fileExt = Path.GetExtension(fileName);
            string sql = string.Empty;
            // Files with the encrypted extension are decrypted. The extension is compared exactly,
            // so a difference in case falls through to the plain-text reader.
            if (fileExt == Path.GetExtension(Constants.CrptFileName))
            {
                sql = SelExportEtcRead(fileName);
			}
			else
			{
				sql = SelExportRead(fileName);
            }

			sql = sql.Replace(Constants.XmlCDatStart, string.Empty).Replace(Constants.XmlCDatEnd, Constants.CrLf).Trim();
			if (sql.Length == 0)
			{
				return null;
			}

			string[] scripts = sql.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (scripts.Length == 0)
			{
				return null;
			}

			return RunSelectScript(dbSettings, scripts, collID);
		}

		/// <summary>
		/// Command 스트링에서 ;으로 Split 하여 여러개의 Select 구문을 수행 할 수 있도록 함.
		/// .NET 데이터 Provider를 사용하는 View를 supply하여 간접적으로 SP도 가능 하게 함.
		/// </summary>
		/// <param name="dbSettings"></param>
        /// <param name="commands"></param>
        /// <param name="collID"></param>
        /// <returns></returns>
        public static DataSet RunSelectScript(DbSettings dbSettings, string[] commands, object collID)
        {
            var dataConn = dbSettings.ConnType;
			IDbConnection conn = SqlBuilder.DbConnection(dataConn);
			conn.ConnectionString = dbSettings.ConnString;
			DataSet dbSet = CreateDataSet();  // 모든 테이블을 담는다.

			try
			{
				// MSSqlProvider lack of nested connection connection opened in sequencial
				// However Another Provider like Odp.Net works fine.
				DataSetAccess.OpenConnection(conn);

				for (int i = 0; i < commands.Length; i++)
				{
					// TableName과 Script를 분리함.
					string scr = string.Empty;
					string tbl = string.Empty;
					// A command with exactly one ':' is read as name:script. For example,
					// "Sales:SELECT ..." gives a table named "Sales". Any other colon count keeps
					// the whole command as the script, so a script that itself holds a single ':'
					// would be split here.
					string[] st = commands[i].Split(new char[] { ':' });
					if (st.Length == 2)
					{
						scr = st[0].Trim();
						tbl = st[1];
					}
					else
					{
						// With no name given, the table is named by its position among all
						// commands. For example, the third command becomes "Table3", even if
						// earlier results were dropped.
						scr = "Table" + (i + 1).ToString();
						tbl = commands[i];
					}

					// The path parameter in the script is replaced with the collID text only when
					// a value is given.
					if (collID.HasValue())
					{
						// 구문 안의 경로 파라미터를 CollID 값으로 치환함.
						tbl = tbl.Replace(Constants.CbParamPathID, Field.ToString(collID.ToString()));
					}

					// DataSet -> Table 로 바꾸어 정리함. 이유 - 2009.01.05
					// Dataset는 여러개의 Table을 하나의 셋으로 만들어 놓은 것인데
					// 이 방식은 리포트에 의해 출력될 때 문제가 발생됨. DataTable에 이미 했던 내용들을
					// 해당 DataSet에는 다시 반영을 해줘야만 했음. 거의 2중 작업이 되므로 문제가 많았기 때문임.
					// 단순하게 Table 로 바꾸고, 한개의 Table을 결과셋으로 만들어 보낼 수 있도록 함.
					DataTable table = new DataTable(scr);
					RunSelectCommand(tbl, table, conn, dataConn, dbSettings.CommandTimeout);

					// NO DataTable
					if (table.Rows.Count > 0)
					{
						// Tables with no rows are left out, so positions in the returned set need
						// not match command positions, and a set with no tables can come back.
						dbSet.Tables.Add(table);
					}
				}
			}
			finally
			{
				DataSetAccess.CloseConnection(conn);
				conn.Dispose();
			}

			return dbSet;
        }

        private static void RunSelectCommand(string sql, DataTable dbTable, IDbConnection dbConnection, DataProviderType connType, int cmdSec)
        {
			sql = sql.Trim();
			// Every script must start with SELECT, ignoring case and leading spaces, and must pass
			// the keyword check. Otherwise the whole run stops with a DataException, and the
			// finally block closes the connection.
			if (!sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) || !IsSafeSql(sql))
			{
				throw new DataException("SELECT String.empty => " + sql);
			}

			var dbCommand = SqlBuilder.DbCommand(connType);
			dbCommand.CommandType = CommandType.Text;
			dbCommand.CommandText = sql;
			dbCommand.Connection = dbConnection;
			// The configured timeout is multiplied by five for queries. For example, 30 becomes
			// 150 seconds.
			dbCommand.CommandTimeout = cmdSec * 5; // 쿼리수행시는 5배 늘림.
			// SingleResult loads only the first result set of each script.
			IDataReader dataReader = dbCommand.ExecuteReader(CommandBehavior.SingleResult);

			dbTable.BeginLoadData();
			dbTable.Load(dataReader);
			dbTable.EndLoadData();

			// The reader is disposed before the command, and before columns are renamed, so the
			// connection is free for the next script.
			dataReader.Dispose();
			dbCommand.Dispose();

            if (connType == DataProviderType.ORACLE)
            {
                // 2011.12.29 ODP에서 DAT_. 또는 KND_.이 붙는 구문이 있어 떼어 냄.
                // 테이블.컬럼명으로 인한 오류처리
                foreach (DataColumn col in dbTable.Columns)
                {
                    //ODP에서 DAT_. 또는 KND_. 글자가 안잘리고 뒤에 붙습니다.
                    int index = col.ColumnName.IndexOf(".");
                    // Only text before the first '.' is dropped, and only when the dot is not the
                    // first character. For example, "DAT_.NAME" becomes "NAME". Two columns that
                    // end up with the same name would clash.
                    if (index > 0)
                    {
                        col.ColumnName = col.ColumnName.Substring(index + 1);
                    }
                }
            }
        }

        private static DataSet CreateDataSet()
        {
            DataSet dataSet = new DataSet
            {
                EnforceConstraints = false,
                Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name),
                CaseSensitive = false
            };
            return dataSet;
        }

        private static string SelExportEtcRead(string fileName)
        {
            string sql = string.Empty;

            // D-Crypt로 내부 읽어들임
            using (StreamReader sr = new StreamReader(fileName))
            {
                sql = sr.ReadToEnd();
            }

            sql = ScriptCrypt.Decrypt(sql);
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs in the decrypted text are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(sql);

            string exp = string.Empty;
            // The script is taken from the Message attribute of the root Settings element. If
            // either is missing, the result is empty and the caller returns null.
            var node = doc.SelectSingleNode("Settings");
            if (node != null)
            {
                XmlNode node2 = node.Attributes["Message"];
                if (node2 != null)
                {
                    exp = node2.Value;
                }
            }

            return exp;
        }

        private static string SelExportRead(string fileName)
        {
            string sql = string.Empty;

            using (StreamReader sr = new StreamReader(fileName))
            {
                sql = sr.ReadToEnd();
            }

            return sql;
        }

        public static void CreateFile(DataTable table, string fileName)
        {
            string fileExt = Path.GetExtension(fileName).ToLowerInvariant();
            switch (fileExt)
            {
                // ClosedXML
                case ".xlsx": SaveXlsx(table, fileName); break;
                case ".csv": SaveScv(table, fileName, ","); break;
                // Any extension other than .xlsx or .csv, .txt included, is written tab-separated.
                default: SaveScv(table, fileName, Constants.Tab); break;
            }
        }

        private static void SaveScv(DataTable table, string fileName, string splitChar)
        {
			if (File.Exists(fileName))
			{
				// The file is deleted first because the stream below opens in Append mode. Without
				// the delete, the new output would be added to the old file.
				File.Delete(fileName);
			}

			// Multilingual values are split before writing so that the added language columns
			// appear in the header. This changes the caller's table in place.
			if (LangConfig.UseMultiLanguage)
            {
                foreach (DataRowView view in table.DefaultView)
                {
                    DataRow row = view.Row;
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        DataColumn col = table.Columns[j];
                        if (SqlBuilder.GetColSelect(col) && col.DataType == typeof(string))
                        {
                            SetLanguageColumn(row, col);
                        }
                    }
                }
            }

			// 파일 복사
			// FileStream은 using 을 해놮기 때문에 파일은 제대로 닫아지지만 StreamWriter는 using을 해놓지 않기 때문에
			// FileOption.Append가 되지 않고 이전 파일을 그대로 덮어 쓴다. 이 부분때문에 .csv 다운로드 오류발생.
			// using을 추가 해주어 stream이 전부 해제 후 완전히 복사가 끝나도록 수정함.
			using (FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write))
			{
				using (StreamWriter writer = new StreamWriter(fs, Encoding.UTF8))
				{
					int i;
					StringBuilder docName = new StringBuilder();
					i = 0;
					foreach (DataColumn column in table.Columns)
					{
						if (SqlBuilder.GetColSelect(column))
						{
							// i counts the selected columns written so far, so a separator goes
							// only between values. It is reset after each row.
							if (i > 0)
							{
								docName.Append(splitChar);
							}

							docName.Append(column.ColumnName);
							i = i + 1;
						}
					}

					docName.Append(Environment.NewLine);
					writer.Write(docName.ToString());

					StringBuilder docValue = new StringBuilder();
					i = 0;
					foreach (DataRowView view in table.DefaultView)
					{
						docValue = new StringBuilder();

						DataRow row = view.Row;
						for (int j = 0; j < table.Columns.Count; j++)
						{
							DataColumn col = table.Columns[j];
							if (SqlBuilder.GetColSelect(col))
							{
								if (i > 0)
								{
									docValue.Append(splitChar);
								}

								if (col.DataType == typeof(DateTime))
								{
									if (row[col].HasValue())
									{
										// Dates use a fixed pattern. Null or DBNull dates are
										// written as a blank.
										docValue.AppendFormat("{0}", ((DateTime)row[col]).ToString("yyyy-MM-dd HH:mm:ss"));
									}
									else
									{
										docValue.Append(Constants.Blank);
									}
								}
								else
								{
									// Commas are removed rather than quoted, in both CSV and tab
									// output, so a value's commas are lost.
									docValue.AppendFormat("{0}", Field.ToString(row[col]).Replace(",", Constants.Blank)); // 쉼표 제거
								}

								i = i + 1;
							}
						}

						docValue.Append(Environment.NewLine);
						writer.Write(docValue.ToString());

						i = 0;
					}
				}
			}
		}

		/// <summary>
		/// https://github.com/dataslayer/ExcelLibrary
		/// https://github.com/ClosedXML/ClosedXML/wiki/Updating-from-ExcelLibrary
		/// </summary>
		private static void SaveXlsx(DataTable table, string fileName)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            if (LangConfig.UseMultiLanguage)
            {
                foreach (DataRowView view in table.DefaultView)
                {
                    DataRow row = view.Row;
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        DataColumn col = table.Columns[j];
                        if (SqlBuilder.GetColSelect(col) && col.DataType == typeof(string))
                        {
                            SetLanguageColumn(row, col);
                        }
                    }
                }
            }

            // GENERAL 타입으로 처리하지 않으면 Excel 상의 숫자값이 문자열로 기록된다.
            using (var wb = new XLWorkbook(XLEventTracking.Disabled))
            {
                var ws = wb.Worksheets.Add("Trends");

                // Data starts on row 2. Row 1 is filled with the header after the data loop.
                int rNo = 2;
                int colNo;
                foreach (DataRowView view in table.DefaultView)
                {
                    DataRow row = view.Row;
                    {
                        var rng = ws.Row(rNo);
                        colNo = 1;
                        for (int j = 0; j < table.Columns.Count; j++)
                        {
                            DataColumn col = table.Columns[j];
                            if (SqlBuilder.GetColSelect(col))
                            {
                                object value = null;
                                // Only these types are stored as numbers. Short becomes int and
                                // float becomes double. Everything else, including DateTime and
                                // long, is written as text.
                                if (row[col] is string) { value = Field.ToString(row[col]); }
                                else if (row[col] is int) { value = (int)row[col]; }    // Int32
                                else if (row[col] is short) { value = (int)(short)row[col]; } // Int16
                                else if (row[col] is Double) { value = (Double)row[col]; }
                                else if (row[col] is float) { value = (Double)((float)row[col]); }
                                else if (row[col] is Decimal) { value = (Decimal)row[col]; }
                                else { value = Field.ToString(row[col]); }
                                rng.Cell(colNo).SetValue(value);
                                colNo = colNo + 1;
                            }
                        }
                    }
                    rNo = rNo + 1;
                }

                // 들어있는 Column 이름으로 Header 만듬
                rNo = 1;
                {
                    var rng = ws.Row(rNo);
                    colNo = 1;
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        DataColumn col = table.Columns[j];
                        if (SqlBuilder.GetColSelect(col))
                        {
                            rng.Cell(colNo).Value = col.ColumnName;
                            rng.Cell(colNo).Style.Fill.BackgroundColor = XLColor.Honeydew;
                            colNo = colNo + 1;
                        }
                    }
                }

                wb.SaveAs(fileName);
            }
        }

        private static void HandlerLanguageColumn(DataColumn column)
        {
            if (!LangConfig.UseMultiLanguage)
            {
                return;
            }

            DataTable table = column.Table;
            int index = column.Ordinal;

            string[] langs = LangConfig.Languages.Split('|');

            for (int i = 1; i < langs.Length; i++)
            {
                string colName = column.ColumnName + "." + langs[i];

                // contain elements which are having same column name.
                if (!table.Columns.Contains(colName))
                {
                    // Each language column is placed directly after its source column, in
                    // configured order. For example, with Languages "ko|en|ja", NAME gets NAME.en
                    // and then NAME.ja. The first language stays in the source column. Columns
                    // that already exist are not added again.
                    table.Columns.Add(colName, column.DataType).SetOrdinal(++index);
                }             
            }
        }

        private static void SetLanguageColumn(DataRow row, DataColumn column)
        {
            if (!LangConfig.UseMultiLanguage)
            {
                return;
            }

            object cellValue = row[column];

            // DataCell에 값이 있는 지 확인
            if (!LangHandler.LangContainsMultiple(cellValue))
            {
                return;
            }

            // Columns are added only when a row holds a multilingual value, so the column set
            // depends on the data.
            HandlerLanguageColumn(column);  // 언어별 컬럼 처리

            List<LangItem> items = LangHandler.EditValueToList(cellValue);

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Value.Length == 0)
                {
                    continue;
                }

                // The first item replaces the source cell. Later items go to the column named by
                // their code. Codes with no such column, and empty values, are skipped, and the
                // existing cell is left unchanged.
                if (i == 0)
                {
                    row[column] = items[i].Value;    // default
                }
                else
                {
                    string colName = column.ColumnName + "." + items[i].Code;
                    if (row.Table.Columns.Contains(colName))
                    {
                        row[colName] = items[i].Value;
                    }
                }
            }
        }

        private static bool IsSafeSql(string sql)
        {
            // SQL Injection 에 의해 리포팅 쿼리조작 가능성 방지 - 응용팀 요청
            string[] searchText = new string[] { "INSERT", "UPDATE", "DELETE", "DROP", "MERGE", "ONLOAD" };
            sql = sql.Replace("'", "''");

            // These count only as whole words, so that a column such as CreatedDate or
            // AlternativeName still passes.
            if (System.Text.RegularExpressions.Regex.IsMatch(sql, @"\b(CREATE|ALTER|TRUNCATE|EXEC|EXECUTE|INTO)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                return false;
            }

            for (int i = 0; i <= searchText.Length - 1; i++)
            {
                // The match is on any substring, ignoring case, so an identifier or literal that
                // contains one of these words also rejects the query.
                if (sql.IndexOf(searchText[i], StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fixed texts of the select-file export.
        /// </summary>
        private static class Constants
        {
            public const string XmlCDatStart = "<![CDATA[";
            public const string XmlCDatEnd = "]]>";
            public const string CrLf = "\r\n";
            public const string Tab = "\t";
            /// <summary>Values are written without commas; a removed comma leaves nothing.</summary>
            public const string Blank = "";
            /// <summary>Encrypted select files have the extension of this name (DbScriptForm saves them as .dat).</summary>
            public const string CrptFileName = "Script.dat";
            /// <summary>Placeholder in a select script that is replaced by the collection id.</summary>
            public const string CbParamPathID = "#COLLID#";
        }
    }
}
