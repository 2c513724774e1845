using System;
using System.Data;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Forms;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace QueryBuilder.Common
{
    /// <summary>
    /// One query condition: the field it filters (table, field, type, editor, lookup list, allowed
    /// operators) and the user's choice for it (selected, operator, values, sort).
    /// </summary>
    public class QbCondition
    {
        #region Constants

        /// <summary>
        /// Version written into saved conditions.
        /// </summary>
        public const string SavedVersion = "1.0.1";

        /// <summary>
        /// Separator of the items of a multi-value (In) value, as the checked lookup editor writes
        /// them: "3|8|12".
        /// </summary>
        public const char ValueSeparator = '|';

        #endregion

        #region Constructors

        public QbCondition()
        {
        }

        /// <summary>
        /// Copy of the definition and the current choice of a condition; event handlers are not
        /// copied.
        /// </summary>
        public QbCondition(QbCondition source)
        {
            id = source.id;
            idParent = source.idParent;
            isGroup = source.isGroup;
            tableName = source.tableName;
            fieldName = source.fieldName;
            tableNamePrefix = source.tableNamePrefix;
            caption = source.caption;
            description = source.description;
            fieldType = source.fieldType;
            inputType = source.inputType;
            inputFormat = source.inputFormat;
            operators = source.operators == null ? null : new OperatorTypes();
            if (operators != null)
                operators.AddRange(source.operators);
            operatorDefault = source.operatorDefault;
            operatorType = source.operatorType;
            status = source.status;
            options = source.options;
            expression = source.expression;
            expressionTemplate = source.expressionTemplate;
            expressionTemplate2 = source.expressionTemplate2;
            lookupData = source.lookupData;
            lookupDataName = source.lookupDataName;
            lookupDataKeyField = source.lookupDataKeyField;
            lookupDataDisplayField = source.lookupDataDisplayField;
            lookupDataSearchFilter = source.lookupDataSearchFilter;
            editControl = source.editControl;
            dataProviderType = source.dataProviderType;
            sortIndex = source.sortIndex;
            sortOrder = source.sortOrder;
            valueDefault = source.valueDefault;
            isSelected = source.isSelected;
            value = source.value;
            value2 = source.value2;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when Value changes.
        /// </summary>
        public event EventHandler<QbConditionEventArgs> ValueChanged;

        /// <summary>
        /// Raised when the condition is selected or unselected.
        /// </summary>
        public event EventHandler<QbConditionEventArgs> IsSelectedChanged;

        /// <summary>
        /// Raised when the operator in effect changes.
        /// </summary>
        public event EventHandler<QbConditionEventArgs> OperatorChanged;

        /// <summary>
        /// Raised by the SQL builder before it reads the condition; a handler may set Expression
        /// to replace the SQL built from the operator and the values.
        /// </summary>
        public event EventHandler<QbConditionEventArgs> BeforeSQLValue;

        private void Raise(EventHandler<QbConditionEventArgs> handler)
        {
            if (handler != null)
                handler(this, new QbConditionEventArgs(this));
        }

        /// <summary>
        /// Raises BeforeSQLValue; called before the SQL text of the condition is built.
        /// </summary>
        public void OnBeforeSQLValue()
        {
            Raise(BeforeSQLValue);
        }

        #endregion

        #region Definition

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string id;
        /// <summary>
        /// Key of the condition in its list; saved conditions are matched back by it.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string idParent;
        /// <summary>
        /// Id of the group or condition this one sits under.
        /// </summary>
        public string IdParent
        {
            get { return idParent; }
            set { idParent = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isGroup;
        /// <summary>
        /// A group row only holds other conditions; it has no field of its own.
        /// </summary>
        public bool IsGroup
        {
            get { return isGroup; }
            set { isGroup = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tableName = string.Empty;
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fieldName = string.Empty;
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        /// <summary>
        /// The field as the data column it reads (the column name of the result table).
        /// </summary>
        public string PropertyName
        {
            get { return fieldName; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool tableNamePrefix;
        /// <summary>
        /// Whether the field is qualified by its table name in SQL.
        /// </summary>
        public bool TableNamePrefix
        {
            get { return tableNamePrefix; }
            set { tableNamePrefix = value; }
        }

        /// <summary>
        /// The field as SQL names it: "Table.Field" with TableNamePrefix, else "Field".
        /// </summary>
        public string TableFieldName
        {
            get
            {
                if (tableNamePrefix && !string.IsNullOrEmpty(tableName))
                    return tableName + "." + fieldName;
                return fieldName;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string caption;
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string description;
        /// <summary>
        /// Readable text of what the condition currently filters.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataType fieldType = DataType.String;
        public DataType FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InputType inputType;
        public InputType InputType
        {
            get { return inputType; }
            set { inputType = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string inputFormat;
        /// <summary>
        /// Display format of the value editor, e.g. "n2"; empty uses the editor's own.
        /// </summary>
        public string InputFormat
        {
            get { return inputFormat; }
            set { inputFormat = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object editControl;
        /// <summary>
        /// Editor the panel uses for the value instead of the one chosen by InputType.
        /// </summary>
        public object EditControl
        {
            get { return editControl; }
            set { editControl = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OperatorTypes operators = new OperatorTypes();
        /// <summary>
        /// Operators the user may choose from.
        /// </summary>
        public OperatorTypes Operators
        {
            get { return operators; }
            set { operators = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OperatorType operatorDefault;
        public OperatorType OperatorDefault
        {
            get { return operatorDefault; }
            set { operatorDefault = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ConditionStatus status;
        public ConditionStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OptionType options;
        public OptionType Options
        {
            get { return options; }
            set { options = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string expression;
        /// <summary>
        /// SQL that replaces the one built from the operator and the values.
        /// </summary>
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string expressionTemplate;
        public string ExpressionTemplate
        {
            get { return expressionTemplate; }
            set { expressionTemplate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string expressionTemplate2;
        public string ExpressionTemplate2
        {
            get { return expressionTemplate2; }
            set { expressionTemplate2 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object lookupData;
        /// <summary>
        /// List the value is picked from: a DataView, DataTable or BindingSource.
        /// </summary>
        public object LookupData
        {
            get { return lookupData; }
            set { lookupData = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lookupDataName = string.Empty;
        /// <summary>
        /// Name of the lookup list the form attaches as LookupData; empty when there is none.
        /// </summary>
        public string LookupDataName
        {
            get { return lookupDataName; }
            set { lookupDataName = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lookupDataKeyField;
        public string LookupDataKeyField
        {
            get { return lookupDataKeyField; }
            set { lookupDataKeyField = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lookupDataDisplayField;
        public string LookupDataDisplayField
        {
            get { return lookupDataDisplayField; }
            set { lookupDataDisplayField = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LookupSearchFilter lookupDataSearchFilter;
        public LookupSearchFilter LookupDataSearchFilter
        {
            get { return lookupDataSearchFilter; }
            set { lookupDataSearchFilter = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataProviderType dataProviderType;
        /// <summary>
        /// Database the SQL of the condition is built for.
        /// </summary>
        public DataProviderType DataProviderType
        {
            get { return dataProviderType; }
            set { dataProviderType = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object valueDefault;
        /// <summary>
        /// Value the condition starts with and returns to when cleared. Setting it also sets
        /// Value while that is still empty.
        /// </summary>
        public object ValueDefault
        {
            get { return valueDefault; }
            set
            {
                valueDefault = value;
                if (this.value == null)
                    Value = value;
            }
        }

        #endregion

        #region Choice

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value)
                    return;
                isSelected = value;
                Raise(IsSelectedChanged);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OperatorType operatorType;
        /// <summary>
        /// Operator in effect: the one chosen, else OperatorDefault, else the first of Operators.
        /// </summary>
        public OperatorType Operator
        {
            get
            {
                if (operatorType != OperatorType.None)
                    return operatorType;
                if (operatorDefault != OperatorType.None)
                    return operatorDefault;
                if (operators != null && operators.Count > 0)
                    return operators[0];
                return OperatorType.None;
            }
            set
            {
                var previous = Operator;
                operatorType = value;
                if (Operator != previous)
                    Raise(OperatorChanged);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object value;
        public object Value
        {
            get { return value; }
            set
            {
                if (Equals(this.value, value))
                    return;
                this.value = value;
                Raise(ValueChanged);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object value2;
        /// <summary>
        /// Upper bound of a between operator.
        /// </summary>
        public object Value2
        {
            get { return value2; }
            set { value2 = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? sortIndex;
        /// <summary>
        /// Position of the field in the sort order, 1 first; null when it does not sort.
        /// </summary>
        public int? SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SortOrderType? sortOrder;
        public SortOrderType? SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Whether the condition filters the data: it is a selected field, not excluded from the
        /// query, and has a value, an expression or an operator that needs no value.
        /// </summary>
        public bool UseConditionData()
        {
            if (isGroup || !isSelected || (status & ConditionStatus.Excluded) == ConditionStatus.Excluded)
                return false;
            var op = Operator;
            if (op == OperatorType.IsNull || op == OperatorType.IsNotNull)
                return true;
            return Field.HasValue(value) || Field.HasValue(value2) || !string.IsNullOrEmpty(expression);
        }

        /// <summary>
        /// Whether the condition sorts the data: a selected, sortable field with a sort order.
        /// </summary>
        public bool UseConditionSort()
        {
            return isSelected && IsSortable() && (status & ConditionStatus.Excluded) != ConditionStatus.Excluded
                && sortOrder.HasValue && sortOrder.Value != SortOrderType.None;
        }

        /// <summary>
        /// Whether the field can be sorted on: groups and template conditions (subqueries) cannot.
        /// </summary>
        public bool IsSortable()
        {
            return !isGroup && string.IsNullOrEmpty(expressionTemplate);
        }

        /// <summary>
        /// The lookup list as a DataView, or null when there is none.
        /// </summary>
        public DataView LookupDataView()
        {
            var view = lookupData as DataView;
            if (view != null)
                return view;
            var table = lookupData as DataTable;
            if (table != null)
                return table.DefaultView;
            var source = lookupData as BindingSource;
            if (source != null)
                return source.List as DataView;
            return null;
        }

        /// <summary>
        /// The items of Value (separated by '|') as the list of an SQL IN for the database: numbers
        /// as invariant numbers, dates as date literals, other values quoted with their quotes
        /// doubled, e.g. "3,8" or "'a','O''Neil'". Items that are not numbers are left out of a
        /// numeric list.
        /// </summary>
        public string CommandInValue(DataProviderType db)
        {
            var list = new StringBuilder();
            foreach (var item in Field.ToString(value).Split(new[] { ValueSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                string text = SqlValue(db, item.Trim());
                if (text == null)
                    continue;
                if (list.Length > 0)
                    list.Append(',');
                list.Append(text);
            }
            return list.ToString();
        }

        private string SqlValue(DataProviderType db, string item)
        {
            switch (fieldType)
            {
                case DataType.Int:
                case DataType.Double:
                    decimal number;
                    if (!decimal.TryParse(item, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                        return null;
                    return number.ToString(CultureInfo.InvariantCulture);
                case DataType.Boolean:
                    bool flag;
                    if (!bool.TryParse(item, out flag))
                        return null;
                    return flag ? "1" : "0";
                case DataType.Date:
                case DataType.DateTime:
                    DateTime date;
                    if (!DateTime.TryParse(item, out date))
                        return null;
                    if (db == DataProviderType.ORACLE)
                        return "TO_DATE('" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "','YYYY-MM-DD HH24:MI:SS')";
                    if (db == DataProviderType.SQL)
                        return "'" + date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
                    return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                default:
                    return "'" + item.Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// Clears the user's choice: unselected, the default value, no second value.
        /// </summary>
        public void ClearValue()
        {
            IsSelected = false;
            Value = valueDefault;
            Value2 = null;
        }

        /// <summary>
        /// The condition as saved in a filter, or null when it has no Id to be found by again.
        /// </summary>
        public QbSavedCondition ExtractSavedCondition()
        {
            if (string.IsNullOrEmpty(id))
                return null;
            var saved = new QbSavedCondition();
            saved.Version = SavedVersion;
            saved.Id = id;
            saved.IsSelected = isSelected;
            saved.TableName = tableName;
            saved.FieldName = fieldName;
            saved.TableNamePrefix = tableNamePrefix;
            saved.FieldType = fieldType;
            saved.InputType = inputType;
            saved.Operator = Operator;
            saved.Value = value;
            saved.Value2 = value2;
            saved.Expression = expression;
            saved.ExpressionTemplate = expressionTemplate;
            saved.ExpressionTemplate2 = expressionTemplate2;
            saved.Status = status;
            saved.SortIndex = sortIndex;
            saved.SortOrder = sortOrder;
            saved.Options = options;
            return saved;
        }

        /// <summary>
        /// Restores a saved condition. A new condition takes the saved definition as well; an
        /// existing one keeps its own and takes its expression only with the SaveExpression
        /// option.
        /// </summary>
        public void AssignSavedCondition(QbSavedCondition saved, bool isNewCond)
        {
            if (isNewCond)
            {
                id = saved.Id;
                tableName = saved.TableName;
                fieldName = saved.FieldName;
                tableNamePrefix = saved.TableNamePrefix;
                fieldType = saved.FieldType;
                inputType = saved.InputType;
                expressionTemplate = saved.ExpressionTemplate;
                expressionTemplate2 = saved.ExpressionTemplate2;
                status = saved.Status;
                options = saved.Options;
            }
            if (isNewCond || (options & OptionType.SaveExpression) == OptionType.SaveExpression)
                expression = saved.Expression;
            sortIndex = saved.SortIndex;
            sortOrder = saved.SortOrder;
            Operator = saved.Operator;
            Value2 = saved.Value2;
            Value = saved.Value;
            IsSelected = saved.IsSelected;
        }

        #endregion
    }
}
