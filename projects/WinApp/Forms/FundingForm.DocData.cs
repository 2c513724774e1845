/*
 * Holds the data for a single document that FundingForm works with. Every value field starts as
 * DBNull.Value, so a field that was never set reads as a database null instead of a C# null.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Pellavo.Data;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using Caltevan.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Common;

namespace WinApp.Forms
{
	/// <summary>
	/// Summary description for FundingForm.
	/// </summary>
	public partial class FundingForm : BaseParentChildForm
	{
        public class DocData
        {
            /// <summary>
            /// DocRow has no initializer, unlike the value fields, so it stays null until it is
            /// assigned.
            /// </summary>
            public DataRow DocRow;
            public object DocID = DBNull.Value;
            public object DocFileName = DBNull.Value;
            public object DocType = DBNull.Value;
            public object DocContent = DBNull.Value;
        }
	}
}
