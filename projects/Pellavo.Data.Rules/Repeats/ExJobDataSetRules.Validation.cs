#region Using Directives

#region PellavoData

using Pellavo.Data.Access;
using Pellavo.Data.Common;

#endregion

#region AsterService

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

#endregion

#endregion

#region Using Directives

using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Aster.DataAccess;
using Aster.Diagnostics;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Summary description for DataSetRules.
    /// </summary>
    public partial class ExJobDataSetRules : DataSetRules
    {
        #region Abstract methods

        #region Protected methods

        protected override void Typecheck(DataSet dsBase)
        {
            ExJobDataSet ds = (ExJobDataSet)dsBase;
        }

        #endregion

        #endregion

        #region Private methods

        private static string ListItems(string title, NameValueCollection items)
        {
            if (items.Count == 0) return String.Empty;

            StringBuilder sb = new StringBuilder(title + Environment.NewLine);

            int count = 0;

            string[] keys = items.AllKeys;

            Array.Sort(keys);

            foreach (string key in keys)
            {
                sb.Append("   " + key.Trim() + " = " + items[key] + Environment.NewLine);

                count++;

                if (count >= 20)
                {
                    sb.Append("   ..." + Environment.NewLine);
                    break;
                }
            }

            return sb.ToString();
        }

        private void OnStore(int count)
        {
            if (bvr != null)
            {
                bvr(this, new StoreEventArgs(0, count));
            }
        }

        #endregion

        #region Admin methods

        private bool ValidateLicense()
        {
            ProgLicense lic = new ProgLicense();

            string licenseContent = DbSysConfig.GetLicenseContent(DbSettings);
            DateTime licenseDate = DbSysConfig.GetLicenseDate(DbSettings);
            
            lic.LoadLicense(DbSettings, licenseContent, licenseDate);

            LicenseStatus status = lic.Validate(licenseDate, SysConfig.Value.SystemCode, "D-data");

            if (status != LicenseStatus.OK) return false;

            SysConfig.ParseLicenseContent(lic.Content);

            return true;
        }

        #endregion

        #region Nested types

        internal sealed class KeyMaps
        {
            internal OrderedDictionary Map01;
            internal OrderedDictionary Map02;
            internal OrderedDictionary Map03;
            internal OrderedDictionary Map04;
            internal OrderedDictionary Map05;
            internal OrderedDictionary Map06;
            internal OrderedDictionary Map07;
            internal OrderedDictionary Map08;
            internal OrderedDictionary Map09;
            internal OrderedDictionary Map10;
            internal OrderedDictionary Map11;
            internal OrderedDictionary Map12;
            internal OrderedDictionary Map13;
            internal OrderedDictionary Map14;
            internal OrderedDictionary Map15;
            internal OrderedDictionary Map16;
            internal OrderedDictionary Map17;
            internal OrderedDictionary Map18;
            internal OrderedDictionary Map19;
            internal OrderedDictionary Map20;
            internal OrderedDictionary Map21;
            internal OrderedDictionary Map22;
            internal OrderedDictionary Map23;
            internal OrderedDictionary Map24;
            internal OrderedDictionary Map25;
            internal OrderedDictionary Map26;
            internal OrderedDictionary Map27;
            internal OrderedDictionary Map28;
            internal OrderedDictionary Map29;
            internal OrderedDictionary Map30;
            internal OrderedDictionary Map31;
            internal OrderedDictionary Map32;
            internal OrderedDictionary Map33;
            internal OrderedDictionary Map34;
            internal OrderedDictionary Map35;
            internal OrderedDictionary Map36;

            internal KeyMaps()
            {
            }

            internal static OrderedDictionary CreateMap(DataTable table, DataColumn column)
            {
                OrderedDictionary map = new OrderedDictionary();

                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        map.Add(row[column], 0);
                    }
                }

                return map;
            }

            internal static void FillMap(OrderedDictionary map, DataTable table, DataColumn column)
            {
                for (int i = 0; i < map.Keys.Count; i++)
                {
                    map[i] = table.Rows[i][column];
                }
            }
        }

        #endregion

    }
}
