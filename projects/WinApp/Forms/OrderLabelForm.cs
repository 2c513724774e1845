/*
 * Shows label reports from dsCode in a read-only grid and turns the chosen row into a ReportInfo
 * for the BaseReportForm it derives from. OnLoad rebinds and filters the list, SetReportInfo maps
 * a typed row, and ConditionsLoaded ties the OrderID condition to the form's DataKey.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Caltevan.Windows.Forms;
using QueryBuilder.Common;
using Pellavo.Report.Core;

namespace WinApp.Forms
{
	public partial class OrderLabelForm : BaseReportForm
	{
        public OrderLabelForm()
		{
			InitializeComponent();
        }

        #region Events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Rebinding runs before ResetBindings and the filter, so both act on bindings pointing
            // at dsCode.
            DataBinding.RebindBindingSource(components, dsCode);

            bsList.ResetBindings(false);

            // The filter text is built in three steps joined with "or": a row shows if its kind
            // equals the integer of ReportKindType.Label, its group ID is 1, or its class is
            // 'OrderLabel'.
            bsList.Filter =
                dsCode.ReportList01View.ColReportKind.ColumnName +
                " = " +
                Convert.ToInt32(ReportKindType.Label);

            bsList.Filter +=
                " or " +
                dsCode.ReportList01View.ColGroupID.ColumnName +
                " = 1";

            bsList.Filter +=
                " or " +
                dsCode.ReportList01View.ColReportClass.ColumnName +
                " = 'OrderLabel'";

            gvList.CollapseAllGroups();
            // Row handle 0 is the first row of the view, which the designer sorts ascending by
            // gridColumn1.
            gvList.FocusedRowHandle = 0;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Only the first owned form is checked; while it has no DialogResult it takes focus
            // back.
            if (OwnedForms.Length > 0 && OwnedForms[0].DialogResult == DialogResult.None)
                OwnedForms[0].Focus();
        }
        #endregion

        #region Reports
        protected override ReportInfo SetReportInfo(DataRow datarow)
        {
            ReportList01ViewRow row = datarow as ReportList01ViewRow;

            // Rows of another type yield null instead of a cast exception.
            if (row == null)
                return null;

            // ReportKind is always Label, even for rows that passed the filter by group or class.
            ReportInfo reportInfo = new ReportInfo()
            {
                ReportTypeID = row.ValReportTypeID,
                ReportKind = ReportKindType.Label,
                ReportCode = Caltevan.Data.Rules.Field.ToString(row.ValReportCode),
                ReportName = Caltevan.Data.Rules.Field.ToString(row.ValReportName),
                ReportDescr = Caltevan.Data.Rules.Field.ToString(row.ValReportDescr),
                InclTitle = Convert.ToBoolean(row.ValInclTitle),
                ReportFields = Caltevan.Data.Rules.Field.ToString(row.ValReportFields),
                SelectList = Caltevan.Data.Rules.Field.ToString(row.ValSelectList),
                ReportFile = Caltevan.Data.Rules.Field.ToString(row.ValReportFile),
                ReportClass = Caltevan.Data.Rules.Field.ToString(row.ValReportClass),
                CondCode = Caltevan.Data.Rules.Field.ToString(row.ValCondCode),
                DataFile = Caltevan.Data.Rules.Field.ToString(row.ValDataFile)
            };

            return reportInfo;
        }

        protected override void ConditionsLoaded()
        {
            base.ConditionsLoaded();

            foreach (QbCondition condition in Conditions)
            {

                #region OrderID
                if (condition.FieldName.Equals("OrderID"))
                {
                    // This condition is hidden and protected, so the user never edits it. Its
                    // value comes only from the form's key.
                    condition.Status = ConditionStatus.Protected | ConditionStatus.Hidden;

                    // Without a DataKey value, OrderID falls back to 0.
                    if (Caltevan.Data.Rules.Field.HasValue(this.DataKey))
                        condition.Value = this.DataKey;
                    else
                        condition.Value = 0; 

                    // Refreshing the panel lets it show the new status and value.
                    this.RefreshQbPanel();
                }
                #endregion
            }
        }
        #endregion
    }
}
