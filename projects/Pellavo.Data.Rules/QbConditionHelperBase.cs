/*
 * Turns stored report-condition rows into QueryBuilder conditions, and supplies the handlers that
 * rewrite those conditions into SQL fragments. LoadConditions reads the rows for one condition
 * code and drops those the current collection and system modules may not show. It sends each
 * remaining row either to addCondition, which maps row columns onto one QbCondition, or through
 * addCustomAttr to AddCustomAttr, which makes one condition per matching custom attribute column.
 * It finishes with AttachEventHandlers, which wires BeforeSQLValue and ValueChanged handlers by
 * field name, so those handlers run later when each condition produces its SQL. The shared
 * dataViews dictionary supplies lookup lists and also caches code-list views that AddCustomAttr
 * builds.
 */
using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using QueryBuilder.Common;
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Globalization;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Instances hold no fields. The instance members are LoadConditions, its two private helpers,
    /// and the virtual SetItemNoEditorBase hook that a derived class can override to adjust
    /// AuthorID conditions.
    /// </summary>
    public class QbConditionHelperBase
    {
        public QbConditionHelperBase()
        {
        }

        /// <summary>
        /// Appends the conditions for condCode to conditions and keeps any entries already there.
        /// AttachEventHandlers then walks the whole collection, including those earlier entries.
        /// dsCode must hold a CollectionTable for the permission check. dataViews may be null,
        /// which skips lookup lists, but a CollID field then throws inside addCondition, where the
        /// error is caught.
        /// </summary>
        public void LoadConditions(DbSettings dbSettings,
            UserCredDataSet dsUserCred,
            string condCode,
            QbConditions conditions,
            CodeDataSet dsCode,
            Dictionary<string,DataView> dataViews)
        {
            ReportConditionTableRow row;

            // An empty code returns before any table is cleared or any handler is attached, and a
            // null code throws here.
            if (condCode.Length == 0)
            {
                return;
            }
            // The user's current collection decides which fields HasDisplayPermission lets
            // through.
            int collID = UserCredDataSetRules.CollID(dsUserCred);
            // Cleared first so that rows left from an earlier code do not mix into this code's
            // results.
            dsCode.ReportConditionTable.Clear();
            // The new row serves only as a filter: SeekDataDirect fills ReportConditionTable with
            // the rows whose ValCondCode matches it.
            ReportConditionTableRow filter = dsCode.ReportConditionTable.NewRow();
            filter.ValCondCode = condCode;
            DataSetRules.SeekDataDirect(dbSettings, dsCode, filter, null);

            // Rows are visited in the default view's order, so conditions are appended in that
            // order. A later row for the same field gets the sequence suffix in addCondition.
            foreach (DataRowView rv in dsCode.ReportConditionTable.DefaultView)
            {
                row = (ReportConditionTableRow)rv.Row;
                // Fields hidden for this collection or configuration produce no condition at all.
                if (!HasDisplayPermission(Field.ToString(row.ValTableField), dsCode.CollectionTable, collID))
                {
                    continue;
                }
                // Only rows whose input type is exactly DataColumn_Attr, compared
                // case-sensitively, expand into custom attribute conditions. Every other row
                // becomes one ordinary condition.
                if (row.ValInputType.Equals("DataColumn_Attr"))
                {
                    addCustomAttr(dbSettings, dsUserCred, row, conditions, dsCode, dataViews);
                }
                else
                {
                    addCondition(dbSettings, dsUserCred, row, conditions, dsCode, dataViews);
                }
            }

            // Handlers are wired only after all rows are added, because they are chosen by each
            // condition's final FieldName.
            AttachEventHandlers(conditions);
        }

        /// <summary>
        /// Builds one QbCondition from a report row. The whole mapping sits in a try block whose
        /// finally adds the condition even when a step throws. A row with a bad enum name, bad sort
        /// text or a missing lookup view therefore still appears, marked Visible by the catch, and
        /// keeps whatever properties were set before the failure.
        /// </summary>
        private void addCondition(DbSettings dbSettings,
            UserCredDataSet dsUserCred,
            ReportConditionTableRow row,
            QbConditions conditions,
            CodeDataSet dsCode,
            Dictionary<string, DataView> dataViews)
        {
            QbCondition condition = new QbCondition();
            try
            {
                condition.DataProviderType = dbSettings.ConnType;
                condition.TableNamePrefix = true;

                string value;
                string[] dispField;

                DataView lookupTable;
                OptionType opts;
                DataView sortedLookupTable;
                string fieldId = Field.ToString(row.ValTableField);


                // A second row for the same table.field gets the row's ValCondSeq appended, e.g.
                // Item.ItemID then Item.ItemID_2, so Ids stay distinct. The lambda reads
                // condition.Id, which still holds the unsuffixed field id at this point.
                condition.Id = fieldId;
                if (conditions.Find(c => c.Id == condition.Id) != null)
                {
                    condition.Id += "_" + Field.ToString(row.ValCondSeq);
                }
                condition.IdParent = Field.ToString(row.ValCondGroup);
                // ValTableField is expected as Table.Field, e.g. Item.ValStatusDate gives table
                // Item and field ValStatusDate. Without a dot, sFields[1] throws into the catch,
                // and text after a second dot is ignored.
                string[] sFields = fieldId.Split(new Char[] { '.' });

                condition.TableName = sFields[0];
                condition.FieldName = sFields[1];

                condition.Status = ConditionStatus.Enabled;
                condition.Caption = Field.ToString(row.ValCaption);

                // A caption of ~ marks a protected condition and always takes the sequence suffix.
                // That suffix can follow one already added for a duplicate field.
                if (condition.Caption.Equals("~", StringComparison.OrdinalIgnoreCase))
                {
                    condition.Id += "_" + Field.ToString(row.ValCondSeq);
                    condition.Status = ConditionStatus.VisibleProtected;
                }
                // The collection condition defaults to the user's current collection and is
                // editable only when CollectionCode lists more than one collection. dataViews must
                // hold that key, otherwise the lookup throws and the catch marks the condition
                // Visible.
                if (condition.FieldName.Equals("CollID", StringComparison.OrdinalIgnoreCase))
                {
                    condition.ValueDefault = UserCredDataSetRules.CollID(dsUserCred);
                    if (dataViews["CollectionCode"].Count > 1)
                        condition.Status = ConditionStatus.VisibleEnabled;
                    else
                        condition.Status = ConditionStatus.VisibleProtected;
                }
                else if (condition.FieldName.Equals("ItemID") && condition.TableName.Equals("APP_QueryItem"))
                {
                    condition.Status = ConditionStatus.Hidden;
                }
                else if (condition.FieldName.Equals("AuthorTeamID", StringComparison.OrdinalIgnoreCase))
                {
                    // Attached to Viewer.Top instead of the row's own condition group.
                    condition.IdParent = Viewer.Top;
                }
                else if (condition.FieldName.Equals("DwC-IDParam") && condition.TableName.Equals("APP_QueryAccn"))
                {
                    condition.Status = ConditionStatus.VisibleEnabled;
                }

                // Each enum column is parsed by name, ignoring case. An empty column keeps the
                // QbCondition default, and an unknown name throws into the catch.
                value = Field.ToString(row.ValDataType);
                if (value.Length > 0)
                    condition.FieldType = (DataType)Enum.Parse(typeof(DataType), value, true);

                // InputType is set here, before the default value is read, because parsing the
                // default depends on it.
                value = Field.ToString(row.ValInputType);
                if (value.Length > 0)
                    condition.InputType = (InputType)Enum.Parse(typeof(InputType), value, true);

                value = Field.ToString(row.ValOperator);
                if (value.Length > 0)
                    condition.OperatorDefault = (OperatorType)Enum.Parse(typeof(OperatorType), value, true);

                value = Field.ToString(row.ValOperators);
                if (value.Length > 0)
                {
                    // A comma list such as Equals,In becomes the allowed operator set, kept in the
                    // listed order.
                    string[] sItems = value.Split(new Char[] { ',' });
                    OperatorTypes ops = new OperatorTypes();
                    foreach (string item in sItems)
                    {
                        ops.Add((OperatorType)Enum.Parse(typeof(OperatorType), item, true));
                    }
                    condition.Operators = ops;
                }

                value = Field.ToString(row.ValSort);
                if (value.Length > 0)
                {
                    // ValSort holds a number followed by one direction letter: 3D gives SortIndex
                    // 3 descending and 12A gives 12 ascending. Any letter other than D means
                    // ascending, and a single character leaves no number to parse and throws.
                    condition.SortIndex = Int32.Parse(value.Substring(0, value.Length - 1));
                    if (value.Substring(value.Length - 1, 1) == "D")
                    {
                        condition.SortOrder = SortOrderType.Desc;
                    }
                    else
                    {
                        condition.SortOrder = SortOrderType.Asc;
                    }
                }
                value = Field.ToString(row.ValIsSelected);
                if (value.Length > 0)
                {
                    // Boolean.Parse accepts True or False in any case; other text throws into the
                    // catch.
                    condition.IsSelected = Boolean.Parse(value);
                }

                value = Field.ToString(row.ValDefaultVal);
                if (value.Length > 0)
                {
                    // Checkbox and radio button defaults are stored as bool. Text that is not a
                    // boolean leaves ValueDefault unset instead of failing.
                    if (condition.InputType == InputType.Checkbox || condition.InputType == InputType.RadioButtons)
                    {
                        bool b;
                        if (Boolean.TryParse(value, out b))
                        {
                            condition.ValueDefault = b;
                        }
                    }
                    else
                    {
                        condition.ValueDefault = Field.ToString(row.ValDefaultVal);
                    }
                }

                value = Field.ToString(row.ValOptions);
                if (value.Length > 0)
                {
                    // Flag names are ORed together, e.g. Multi,Like gives Multi | Like. opts
                    // starts at zero so that unnamed flags stay off.
                    opts = 0;
                    foreach (string op in value.Split(new Char[] { ',' }))
                    {
                        opts = opts | (OptionType)Enum.Parse(typeof(OptionType), op, true);
                    }

                    condition.Options = opts;
                }

                // ValCodeTable picks the lookup source by its prefix. ValCodeDisplayField holds
                // the display column, optionally followed by | and a sort column, e.g. Name|SortNo
                // displays Name sorted by SortNo.
                value = Field.ToString(row.ValCodeTable);
                if (value.Length > 0)
                {
                    if (dataViews != null)
                    {
                        dispField = Field.ToString(row.ValCodeDisplayField).Split(new char[] { '|' });

                        // A name starting with Code is read from the matching Query view, e.g.
                        // CodeCountry uses dataViews[QueryCountry]. Replace swaps every occurrence
                        // of Code, not only the prefix.
                        if (value.StartsWith("Code"))
                        {
                            // The view comes from the shared dictionary, so setting Sort here
                            // changes it for every other user of the same view.
                            lookupTable = dataViews[value.Replace("Code", "Query")];

                            if (dispField.Length > 1)
                            {
                                lookupTable.Sort = dispField[1];
                            }
                            else
                            {
                                lookupTable.Sort = String.Empty;
                            }
                            // With Sort empty, ApplyDefaultSort orders the view by the table's
                            // primary key. With a sort column, that column wins.
                            lookupTable.ApplyDefaultSort = true;
                            condition.LookupData = lookupTable;
                        }
                        else if (value.StartsWith("Query"))
                        {
                            sortedLookupTable = dataViews[value];

                            if (dispField.Length > 1)
                            {
                                sortedLookupTable.Sort = dispField[1];
                            }
                            else
                            {
                                sortedLookupTable.Sort = String.Empty;
                            }
                            sortedLookupTable.ApplyDefaultSort = true;
                            condition.LookupData = sortedLookupTable;
                        }
                        else
                        {
                            // Any other name is a table in dsCode. With a sort column the table is
                            // wrapped in a new view, so the table itself is not re-sorted; without
                            // one, the table is used directly.
                            if (dispField.Length > 1)
                            {
                                lookupTable = new DataView(dsCode.Tables[value]);
                                lookupTable.Sort = dispField[1];
                                lookupTable.ApplyDefaultSort = true;
                                condition.LookupData = lookupTable;
                            }
                            else
                            {
                                condition.LookupData = dsCode.Tables[value];
                            }

                        }
                        // The key column comes from ValCodeValueField, and the display column is
                        // the part before any | separator.
                        condition.LookupDataKeyField = Field.ToString(row.ValCodeValueField);
                        condition.LookupDataDisplayField = dispField[0];

                        // Item type lookups turn search filtering off.
                        if (condition.FieldName.Equals("ItemTypeID", StringComparison.OrdinalIgnoreCase))
                        {
                            condition.LookupDataSearchFilter = LookupSearchFilter.None;
                        }
                    }
                }

                // AuthorID conditions pass through the overridable hook after their lookup data is
                // in place, so an override sees the finished lookup settings.
                if (condition.FieldName.Equals("AuthorID", StringComparison.OrdinalIgnoreCase))
                {
                    SetItemNoEditorBase(condition);
                }
                // A stored SQL expression is copied as it is.
                value = Field.ToString(row.ValExpr);
                if (value.Length > 0)
                {
                    condition.Expression = Field.ToString(row.ValExpr);
                }
            }
            catch (Exception ex)
            {
                // On any failure the condition is still added but shown as Visible. The error is
                // logged rather than rethrown, so one bad row does not stop the rest of
                // LoadConditions.
                condition.Status = ConditionStatus.Visible;
                Logger.LogError(ex);
            }
            finally
            {
                // Runs on success and on failure alike, so every permitted row yields exactly one
                // condition.
                conditions.Add(condition);
            }
        }

        /// <summary>
        /// The caption prefix chooses the attribute kind, matched ignoring case: [T] taxon, [A]
        /// accession, [I] item. Any other caption adds nothing. The row's table field becomes the
        /// outer column that the EXISTS subquery is matched against, and its condition group
        /// becomes the parent Id.
        /// </summary>
        private void addCustomAttr(DbSettings dbSettings,
            UserCredDataSet dsUserCred,
            ReportConditionTableRow row,
            QbConditions conditions,
            CodeDataSet dsCode,
            Dictionary<string, DataView> dataViews)
        {
            string caption = Field.ToString(row.ValCaption);
            AttributeType attrType;

            if (caption.StartsWith("[T]", StringComparison.OrdinalIgnoreCase))
            {
                attrType = AttributeType.Taxon;
            }
            else if (caption.StartsWith("[A]", StringComparison.OrdinalIgnoreCase))
            {
                attrType = AttributeType.Accession;
            }
            else if (caption.StartsWith("[I]", StringComparison.OrdinalIgnoreCase))
            {
                attrType = AttributeType.Item;
            }
            else
            {
                return;
            }

            AddCustomAttr(dbSettings, dsUserCred, conditions, attrType,
                Field.ToString(row.ValTableField), Field.ToString(row.ValCondGroup),
                dataViews, dsCode);
        }

        /// <summary>
        /// Adds one condition for each DataColumnTable row whose ValAttributeType equals the
        /// numeric value of attrType. Each condition filters the AttrValue column of the attribute
        /// table chosen by attrType. It carries EXISTS templates that tie attribute rows to
        /// queryField through the chosen id column and the row's ValColumnID. No handlers are
        /// attached here.
        /// </summary>
        public static void AddCustomAttr(DbSettings dbSettings,
            UserCredDataSet dsUserCred,
            QbConditions conditions,
            AttributeType attrType,
            string queryField,
            string groupId,
            Dictionary<string, DataView> dataViews,
            CodeDataSet dsCode)
        {
            DataColumnTable table = dsCode.DataColumnTable;
            QbCondition condition;
            DataColumnTableRow dataColumnRow;
            DataColumnType dataColumnType;
            string attrFieldName;
            string attrCodeFieldName;
            CodeListTable codeListTable = dsCode.CodeListTable;

            attrFieldName = null;
            attrCodeFieldName = null;

            // Each kind maps to its attribute table and to the column holding the owning record's
            // id.
            if (attrType == AttributeType.Taxon)
            {
                attrFieldName = "TaxonAttr";
                attrCodeFieldName = "ValTaxonID";
            }
            else if (attrType == AttributeType.Accession)
            {
                attrFieldName = "ItemVoucherAttr";
                attrCodeFieldName = "ValItemVoucherID";
            }
            else if (attrType == AttributeType.Item)
            {
                attrFieldName = "ItemDataAttr";
                attrCodeFieldName = "ValItemDataID";
            }

            string key;
            DataView tmpView;
            string key2;
            DataView tmpView2;
            // The user's collection narrows the code lists built below.
            int collID = UserCredDataSetRules.CollID(dsUserCred);

            foreach (DataRowView dataColumn in table.DefaultView)
            {
                // A fresh condition is made for every row, but it is kept only when the type
                // matches and its Id is new.
                condition = new QbCondition();
                dataColumnRow = (dataColumn.Row as DataColumnTableRow);
                // Rows without an attribute type are skipped.
                if (
                    Field.HasValue(dataColumnRow.ValAttributeType) &&
                    (int)attrType == Convert.ToInt32(dataColumnRow.ValAttributeType))
                {
                    condition.DataProviderType = dbSettings.ConnType;
                    condition.TableNamePrefix = false;
                    condition.TableName = attrFieldName;
                    condition.FieldName = "AttrValue";

                    // The Id is the attribute table plus the column's field name, e.g.
                    // TaxonAttr_Colour. The first row with a given Id wins, and later ones are
                    // dropped by the check below.
                    condition.Id = condition.TableName + "_" +
                        Field.ToString(dataColumnRow.ValFieldName);
                    condition.IdParent = groupId;
                    condition.Caption = Field.ToString(dataColumnRow.ValColumnName);
                    // These are defaults; the column-type branches below replace the field type,
                    // input and operators as needed.
                    condition.FieldType = DataType.String;
                    condition.OperatorDefault = OperatorType.Equals;
                    condition.Status = ConditionStatus.Enabled;

                    if (conditions.Find(c=>c.Id == condition.Id) == null)
                    {
                        // The column type decides the editor, the field type and the allowed
                        // operators.
                        dataColumnType = (DataColumnType)Convert.ToInt32(dataColumnRow.ValColumnType);
                        if (dataColumnType == DataColumnType.YesNo)
                        {
                            condition.InputType = InputType.Checkbox;
                            condition.FieldType = DataType.Integer;
                        }
                        else if (dataColumnType == DataColumnType.Code)
                        {
                            condition.InputType = InputType.Dropdown;
                            condition.FieldType = DataType.Integer;
                            condition.Operators = new OperatorTypes {
                                OperatorType.Equals,
                                OperatorType.NotEqualTo,
                                OperatorType.In,
                                OperatorType.NotIn,
                                OperatorType.In_Code,
                                OperatorType.NotIn_Code,
                            };
                            if (dataViews != null)
                            {
                                // Code list views are cached in dataViews under CodeList_ plus the
                                // list type id, e.g. CodeList_7. Every column using the same list
                                // therefore shares one view, built once, filtered by
                                // CodeListTableRules.Filter for that type and collection, and
                                // sorted by ValSortNo.
                                key = "CodeList_" + Field.ToString(dataColumnRow.ValCodeListTypeID);
                                if (!dataViews.ContainsKey(key))
                                {
                                    tmpView = new DataView(codeListTable);
                                    tmpView.RowFilter = CodeListTableRules.Filter(codeListTable,
                                        Convert.ToInt32(dataColumnRow.ValCodeListTypeID), collID);
                                    tmpView.Sort = "ValSortNo";
                                    dataViews.Add(key, tmpView);
                                }

                                condition.LookupData = dataViews[key];
                                condition.LookupDataKeyField = "ValCodeListId";
                                condition.LookupDataDisplayField = "ValCodeListName";
                            }
                        }
                        else if (dataColumnType == DataColumnType.CodeMulti)
                        {
                            // Multi-select codes default to In, allow several choices and keep the
                            // String field type set above. They use the same cache key as
                            // single-choice codes.
                            condition.InputType = InputType.Dropdown;
                            condition.OperatorDefault = OperatorType.In;
                            condition.Operators = new OperatorTypes { 
                                OperatorType.In,
                                OperatorType.NotIn,
                                OperatorType.In_Code,
                                OperatorType.NotIn_Code,
                            };
                            condition.Options = OptionType.Multi;
                            if (dataViews != null)
                            {
                                key2 = "CodeList_" + Field.ToString(dataColumnRow.ValCodeListTypeID);
                                if (!dataViews.ContainsKey(key2))
                                {
                                    tmpView2 = new DataView(codeListTable);
                                    tmpView2.RowFilter = CodeListTableRules.Filter(codeListTable,
                                        Convert.ToInt32(dataColumnRow.ValCodeListTypeID), collID);
                                    tmpView2.Sort = "ValSortNo";
                                    dataViews.Add(key2, tmpView2);
                                }

                                condition.LookupData = dataViews[key2];
                                condition.LookupDataKeyField = "ValCodeListId";
                                condition.LookupDataDisplayField = "ValCodeListName";
                            }
                        }
                        else if (dataColumnType == DataColumnType.Colour)
                        {
                            // Colour attributes only compare for equality or inequality.
                            condition.InputType = InputType.Color;
                            condition.Operators = new OperatorTypes {
                                    OperatorType.Equals,
                                    OperatorType.NotEqualTo,
                            };
                        }
                        else if (dataColumnType == DataColumnType.Date)
                        {
                            // Dates allow equality, a between range and the two one-sided
                            // comparisons.
                            condition.InputType = InputType.Date;
                            condition.Operators = new OperatorTypes {
                                OperatorType.Equals,
                                OperatorType.NotEqualTo,
                                OperatorType.BetweenIncluding,
                                OperatorType.GreaterThan,
                                OperatorType.LessThanOrEqualTo
                            };
                        }
                        else if (dataColumnType == DataColumnType.Decimal)
                        {
                            // Decimals take the column's display format when one is stored.
                            condition.InputType = InputType.Number;
                            condition.FieldType = DataType.Number;
                            if (Field.HasValue(dataColumnRow.ValColumnFormat))
                                condition.InputFormat = Field.ToString(dataColumnRow.ValColumnFormat);
                            condition.Operators = new OperatorTypes {
                                OperatorType.Equals,
                                OperatorType.NotEqualTo,
                                OperatorType.BetweenIncluding,
                                OperatorType.GreaterThan,
                                OperatorType.LessThanOrEqualTo,
                            };
                        }
                        else if (dataColumnType == DataColumnType.Integer)
                        {
                            // Integers are handled like decimals but typed as Integer.
                            condition.InputType = InputType.Number;
                            condition.FieldType = DataType.Integer;
                            if (Field.HasValue(dataColumnRow.ValColumnFormat))
                                condition.InputFormat = Field.ToString(dataColumnRow.ValColumnFormat);
                            condition.Operators = new OperatorTypes {
                                OperatorType.Equals,
                                OperatorType.NotEqualTo,
                                OperatorType.BetweenIncluding,
                                OperatorType.GreaterThan,
                                OperatorType.LessThanOrEqualTo,
                            };
                        }
                        else
                        {
                            // Any other column type gets no editor and only null, equality and
                            // like tests.
                            condition.InputType = InputType.NoEditor;
                            condition.Operators = new OperatorTypes {
                                OperatorType.Null,
                                OperatorType.Equals,
                                OperatorType.IsLike,
                            };
                        }
                        // Every attribute condition, whatever its type, also offers the two range
                        // operators.
                        condition.Operators.Add(OperatorType.IsOutOfRange);
                        condition.Operators.Add(OperatorType.IsWithinRange);
                        // The templates embed the attribute table, the owner id column, queryField
                        // and the column id, e.g. EXISTS(SELECT * FROM TaxonAttr WHERE
                        // ValTaxonID=queryField AND ValColumnID=12 AND (. The second form closes
                        // the subquery after the column id. CustomAttr_BeforeSQLValue turns these
                        // templates into the final Expression.
                        condition.ExpressionTemplate = " EXISTS(SELECT * FROM " + attrFieldName + " WHERE "+
                            attrCodeFieldName + "=" + queryField + " AND ValColumnID=" +
                            Field.ToString(dataColumnRow.ValColumnID)+" AND (";
                        condition.ExpressionTemplate2 = " EXISTS(SELECT * FROM " + attrFieldName + " WHERE "+
                            attrCodeFieldName + "=" + queryField + " AND ValColumnID=" +
                            Field.ToString(dataColumnRow.ValColumnID) + ") AND (";
                        // Like is added on top of whatever options the branch set.
                        condition.Options = condition.Options | OptionType.Like;

                        conditions.Add(condition);
                    }
                }
            }
        }

        /// <summary>
        /// Conditions without an ExpressionTemplate are left alone. Otherwise Expression is reset
        /// to the template and formatted by operator. For In_Code and NotIn_Code,
        /// ExpressionTemplate2 is first formatted with &lt;&gt; or NOT LIKE and passed in behind
        /// NOT. IsOutOfRange and every other operator pass NOT and IS NULL.
        /// </summary>
        public static void CustomAttr_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            if (e.Condition.ExpressionTemplate == null)
            {
                return;
            }
            e.Condition.Expression = e.Condition.ExpressionTemplate;
            string sv = e.Condition.ExpressionTemplate2;
            switch (e.Condition.Operator)
            {
                case OperatorType.IsOutOfRange:
                    e.Condition.Expression =
                        string.Format(e.Condition.Expression, "NOT ", "IS NULL");
                    break;
                case OperatorType.In_Code:
                    sv = string.Format(sv, "<>");
                    e.Condition.Expression =
                        string.Format(e.Condition.Expression, "NOT " + sv, "IS NULL");
                    break;
                case OperatorType.NotIn_Code:
                    sv = string.Format(sv, "NOT LIKE");
                    e.Condition.Expression =
                        string.Format(e.Condition.Expression, "NOT " + sv, "IS NULL");
                    break;
                default:
                    e.Condition.Expression =
                        string.Format(e.Condition.Expression, "NOT ", "IS NULL");
                    break;
            }
        }

        /// <summary>
        /// Matches conditions by FieldName, ignoring case, and hooks at most one branch per
        /// condition, tested in the order listed. DwC-IDParam also needs the APP_QueryAccn table.
        /// Events add handlers with +=, so calling this twice on the same collection attaches them
        /// twice.
        /// </summary>
        public static void AttachEventHandlers(QbConditions conditions)
        {
            foreach (QbCondition condition in conditions)
            {
                if (condition.FieldName.Equals("CollID", StringComparison.OrdinalIgnoreCase))
                {
                    // Restores the default collection whenever the value is cleared.
                    condition.ValueChanged += CollID_ValueChanged;
                }
                else if (condition.FieldName.Equals("AuthorTeamID", StringComparison.OrdinalIgnoreCase))
                {
                    condition.BeforeSQLValue += GroupTree_BeforeSQLValue;
                }
                else if (condition.FieldName.Equals("ValIsCurrent", StringComparison.OrdinalIgnoreCase))
                {
                    condition.BeforeSQLValue += ItemIsCurrent_BeforeSQLValue;
                }
                else if (condition.FieldName.Equals("ValStatusDate", StringComparison.OrdinalIgnoreCase))
                {
                    condition.BeforeSQLValue += StatusDateRange_BeforeSQLValue;
                }
                else if (condition.FieldName.Equals("DwC-IDParam", StringComparison.OrdinalIgnoreCase) &&
                    condition.TableName.Equals("APP_QueryAccn", StringComparison.OrdinalIgnoreCase))
                {
                    // This field gets both a SQL rewrite and a default-restoring change handler.
                    condition.BeforeSQLValue += DwCParam_BeforeSQLValue;
                    condition.ValueChanged += DwCParam_ValueChanged;
                }
                else if (condition.FieldName.Equals("Country1Div", StringComparison.OrdinalIgnoreCase))
                {
                    condition.BeforeSQLValue += Country1Div_BeforeSQLValue;
                }
                else if (condition.FieldName.Equals("Country2Div", StringComparison.OrdinalIgnoreCase))
                {
                    condition.BeforeSQLValue += Country2Div_BeforeSQLValue;
                }
                else if (condition.FieldName.Equals("AttrValue", StringComparison.OrdinalIgnoreCase))
                {
                    // AttrValue is the field name AddCustomAttr gives every custom attribute
                    // condition.
                    condition.BeforeSQLValue += CustomAttr_BeforeSQLValue;
                }
            }
        }

        /// <summary>
        /// Decides from the collection type and the global SysConfig whether a report field may
        /// appear. Matching uses Contains, so any field whose name includes a marker is governed by
        /// it. ItemTypeField1 to 4 need a Preserved collection or the ItemType module,
        /// ZoologicalField needs zoological nomenclature, OceanField needs the Ocean module, and
        /// everything else is shown. A name holding two markers follows the first one checked.
        /// </summary>
        private static bool HasDisplayPermission(string tableField, CollectionTable collectionTable, int collID)
        {
            CollType collType = CollectionTableRules.GetCollType(collectionTable, collID);
            bool isZoological = SysConfig.Value.NomenclType == NomenclType.Zoological;
            if (tableField.Contains("ItemTypeField1"))
            {
                // Modules is a bit mask, and the field shows when the ItemType bit is set.
                return collType == CollType.Preserved || (SysConfig.Value.Modules & SysMod.ItemType) == SysMod.ItemType;
            }
            if (tableField.Contains("ItemTypeField2"))
            {
                return collType == CollType.Preserved || (SysConfig.Value.Modules & SysMod.ItemType) == SysMod.ItemType;
            }
            if (tableField.Contains("ItemTypeField3"))
            {
                return collType == CollType.Preserved || (SysConfig.Value.Modules & SysMod.ItemType) == SysMod.ItemType;
            }
            if (tableField.Contains("ItemTypeField4"))
            {
                return collType == CollType.Preserved || (SysConfig.Value.Modules & SysMod.ItemType) == SysMod.ItemType;
            }
            if (tableField.Contains("ZoologicalField"))
            {
                return isZoological;
            }
            return !tableField.Contains("OceanField") || (SysConfig.Value.Modules & SysMod.Ocean) == SysMod.Ocean;
        }

        /// <summary>
        /// Empty in the base class. addCondition calls it for AuthorID conditions so that a derived
        /// helper can change them.
        /// </summary>
        public virtual void SetItemNoEditorBase(QbCondition condition)
        {

        }

        /// <summary>
        /// Does nothing while the condition has no value. A VisibleEnabled condition with value
        /// true clears the expression, so no restriction applies. In every other case the
        /// expression becomes 1&gt;=DATEDIFF(D, Item.ValStatusDate, table field), limiting rows to
        /// a status date at most one day boundary before the condition's column, and the
        /// description calls this the last 24 hours.
        /// </summary>
        public static void ItemIsCurrent_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            if (e.Condition.Value == null)
            {
                return;
            }
            bool bVal = Convert.ToBoolean(e.Condition.Value);
            if (e.Condition.Status == ConditionStatus.VisibleEnabled)
            {
                if (bVal)
                {
                    e.Condition.Expression = null;
                    e.Condition.Description = "All Items";
                    return;
                }
            }
            string expr = "{0}>=DATEDIFF(D, Item.ValStatusDate, {1})";
            e.Condition.Expression = string.Format(expr, 1, e.Condition.TableFieldName);
            e.Condition.Description = "In Last 24 Hours";
        }

        /// <summary>
        /// Builds equality tests on the condition's column from numeric keys. Any other operator,
        /// or no usable key, leaves Expression null. On Oracle each key gets .0 appended, e.g. 42
        /// becomes 42.0.
        /// </summary>
        public static void GroupTree_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            e.Condition.Expression = null;
            string primaryKeyIsNumeric = e.Condition.DataProviderType == DataProviderType.ORACLE ? ".0" : string.Empty;
            if (e.Condition.Operator == OperatorType.Equals)
            {
                string expr = "{0} = {1}{2}";
                string key;
                if (TryGetKeyValue(e.Condition.Value, out key))
                {
                    e.Condition.Expression = string.Format(expr, e.Condition.TableFieldName, key, primaryKeyIsNumeric);
                }
                return;
            }
            if (e.Condition.Operator == OperatorType.In)
            {
                string value = string.Empty;
                string expr = "{0} = {1}{2}";
                // Values are pipe-separated: 3|x|7 yields (T.AuthorTeamID = 3 OR T.AuthorTeamID =
                // 7). The non-numeric x is dropped, and RemoveEmptyEntries drops empty segments
                // from doubled or trailing pipes.
                foreach (string v in Convert.ToString(e.Condition.Value, CultureInfo.InvariantCulture).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string key;
                    if (!TryGetKeyValue(v, out key))
                    {
                        continue;
                    }
                    if (value.Length > 0)
                    {
                        value += " OR ";
                    }
                    value += string.Format(expr, e.Condition.TableFieldName, key, primaryKeyIsNumeric);
                }

                if (value.Length > 0)
                {
                    e.Condition.Expression = "(" + value + ")";
                }
            }
        }

        /// <summary>
        /// Accepts a value only when its trimmed text parses as a long under the invariant culture,
        /// and returns it re-formatted, e.g. " 0042 " gives 42 and -5 gives -5. Null, empty,
        /// decimal or other text returns false with key null. Only the re-formatted number, never
        /// the raw input, reaches the expression.
        /// </summary>
        private static bool TryGetKeyValue(object value, out string key)
        {
            long id;
            if (value != null &&
                long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(),
                    NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                key = id.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            key = null;
            return false;
        }

        /// <summary>
        /// Clears Expression, and returns when there is no value. Each operator pair sets the
        /// pieces: the positive member (Equals, In, In_Text, In_Code) takes IS, OR and IS NULL, and
        /// its negative takes IS NOT, AND and IS NOT NULL. An operator outside these four pairs
        /// leaves vf null, so Expression stays null.
        /// </summary>
        public static void Country1Div_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            e.Condition.Expression = null;
            if (e.Condition.Value == null)
            {
                return;
            }
            string df = null, dtf = null, dl = null, du = null, vf = null, cvf = null;
            DataProviderType db = e.Condition.DataProviderType;
            string endYN = db == DataProviderType.ORACLE ? ".0" : string.Empty;

            df = null;
            dtf = null;
            dl = null;
            du = null;
            cvf = null;
            vf = null;

            string exprIsNull = "{0}{1}{2}{3}";

            if (e.Condition.Operator == OperatorType.Equals || e.Condition.Operator == OperatorType.NotEqualTo)
            {
                df = e.Condition.Operator == OperatorType.Equals ? " IS " : " IS NOT ";
                dtf = " IS ";
                dl = e.Condition.Operator == OperatorType.Equals ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.Equals ? "IS NULL" : "IS NOT NULL";
                // Embedded quotes are doubled before quoting, e.g. Hawke's Bay becomes 'Hawke''s
                // Bay'.
                vf = endYN + "'" + e.Condition.Value?.ToString().Replace("'", "''") + "'";
            }
            else if (e.Condition.Operator == OperatorType.In || e.Condition.Operator == OperatorType.NotIn)
            {
                df = e.Condition.Operator == OperatorType.In ? "IS NULL" : "IS NOT NULL";
                dtf = "IS NULL";
                dl = e.Condition.Operator == OperatorType.In ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.In ? "IS NULL" : "IS NOT NULL";
                // In-style operators use the condition's own CommandInValue list for this
                // provider, in parentheses.
                vf = "(" + e.Condition.CommandInValue(db) + ")";
            }
            // A separate if rather than an else-if, but its operators never match the chain above,
            // so at most one branch sets the pieces.
            if (e.Condition.Operator == OperatorType.In_Text || e.Condition.Operator == OperatorType.NotIn_Text)
            {
                df = e.Condition.Operator == OperatorType.In_Text ? " IS " : " IS NOT ";
                dtf = " IS ";
                dl = e.Condition.Operator == OperatorType.In_Text ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.In_Text ? "IS NULL" : "IS NOT NULL";
                vf = endYN + "'" + e.Condition.Value?.ToString().Replace("'", "''") + "'";
                // The text and code variants also set cvf, the column's Country comparison prefix.
                cvf = e.Condition.TableFieldName + ".Country=";
            }
            else if (e.Condition.Operator == OperatorType.In_Code || e.Condition.Operator == OperatorType.NotIn_Code)
            {
                df = e.Condition.Operator == OperatorType.In_Code ? "IS NULL" : "IS NOT NULL";
                dtf = "IS NULL";
                dl = e.Condition.Operator == OperatorType.In_Code ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.In_Code ? "IS NULL" : "IS NOT NULL";
                vf = "(" + e.Condition.CommandInValue(db) + ")";
                cvf = e.Condition.TableFieldName + ".Country=";
            }
            
            if (vf != null)
            {
                e.Condition.Expression = string.Format(exprIsNull,
                        e.Condition.TableFieldName, vf, df, dtf, dl, du, cvf);
            }
        }

        /// <summary>
        /// Builds the expression with the same operator table, quoting and format as
        /// Country1Div_BeforeSQLValue, for fields named Country2Div.
        /// </summary>
        public static void Country2Div_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            e.Condition.Expression = null;
            if (e.Condition.Value == null)
            {
                return;
            }
            string df = null, dtf = null, dl = null, du = null, vf = null, cvf = null;
            DataProviderType db = e.Condition.DataProviderType;
            string endYN = db == DataProviderType.ORACLE ? ".0" : string.Empty;

            df = null;
            dtf = null;
            dl = null;
            du = null;
            cvf = null;
            vf = null;

            string exprIsNull = "{0}{1}{2}{3}";

            if (e.Condition.Operator == OperatorType.Equals || e.Condition.Operator == OperatorType.NotEqualTo)
            {
                df = e.Condition.Operator == OperatorType.Equals ? " IS " : " IS NOT ";
                dtf = " IS ";
                dl = e.Condition.Operator == OperatorType.Equals ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.Equals ? "IS NULL" : "IS NOT NULL";
                vf = endYN + "'" + e.Condition.Value?.ToString().Replace("'", "''") + "'";
            }
            else if (e.Condition.Operator == OperatorType.In || e.Condition.Operator == OperatorType.NotIn)
            {
                df = e.Condition.Operator == OperatorType.In ? "IS NULL" : "IS NOT NULL";
                dtf = "IS NULL";
                dl = e.Condition.Operator == OperatorType.In ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.In ? "IS NULL" : "IS NOT NULL";
                vf = "(" + e.Condition.CommandInValue(db) + ")";
            }
            if (e.Condition.Operator == OperatorType.In_Text || e.Condition.Operator == OperatorType.NotIn_Text)
            {
                df = e.Condition.Operator == OperatorType.In_Text ? " IS " : " IS NOT ";
                dtf = " IS ";
                dl = e.Condition.Operator == OperatorType.In_Text ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.In_Text ? "IS NULL" : "IS NOT NULL";
                vf = endYN + "'" + e.Condition.Value?.ToString().Replace("'", "''") + "'";
                cvf = e.Condition.TableFieldName + ".Country=";
            }
            else if (e.Condition.Operator == OperatorType.In_Code || e.Condition.Operator == OperatorType.NotIn_Code)
            {
                df = e.Condition.Operator == OperatorType.In_Code ? "IS NULL" : "IS NOT NULL";
                dtf = "IS NULL";
                dl = e.Condition.Operator == OperatorType.In_Code ? " OR " : " AND ";
                du = e.Condition.Operator == OperatorType.In_Code ? "IS NULL" : "IS NOT NULL";
                vf = "(" + e.Condition.CommandInValue(db) + ")";
                cvf = e.Condition.TableFieldName + ".Country=";
            }

            if (vf != null)
            {
                e.Condition.Expression = string.Format(exprIsNull,
                        e.Condition.TableFieldName, vf, df, dtf, dl, du, cvf);
            }
        }

        /// <summary>
        /// Leaves the condition alone when bit 0 of its Status is set. Otherwise it filters on
        /// entry and last-updated columns derived from the condition's ValStatusDate column, e.g.
        /// Item.ValStatusDate gives Item.ValEntryDate and Item.ValLastUpdated. It uses Oracle
        /// TO_DATE with the dates produced by Misc.ToSearchDate and ToSearchDateEnd.
        /// </summary>
        public static void StatusDateRange_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            if (((int)e.Condition.Status & 1) == 1)
            {
                return;
            }
            string f1, f2;
            string df = e.Condition.TableFieldName.Replace(".ValStatusDate", ".ValEntryDate");
            string ld = e.Condition.TableFieldName.Replace(".ValStatusDate", ".ValLastUpdated");
            // ySearchLower keeps rows entered on or before the given date. ySearchEqual keeps rows
            // updated on or after it, or never updated since entry, meaning the entry date equals
            // the last update.
            string ySearchLower = "(" + df + " <= TO_DATE('{0} 00:00','YYYY-MM-DD HH24:MI'))";
            string ySearchEqual = "(" + ld + " >= TO_DATE('{0} 00:00','YYYY-MM-DD HH24:MI') OR " + df + "=" + ld + ")";

            f1 = string.Empty;
            f2 = string.Empty;

            if (Field.HasValue(e.Condition.Value))
            {
                f1 = Misc.ToSearchDate(Field.ToString(e.Condition.Value));
            }
            if (Field.HasValue(e.Condition.Value2))
            {
                f2 = Misc.ToSearchDateEnd(Field.ToString(e.Condition.Value2));
            }
            // Equals with a start date uses the same day at both ends: entered by that day's end
            // and updated from its start.
            if (e.Condition.Operator == OperatorType.Equals && Field.HasValue(f1))
            {
                f2 = Misc.ToSearchDateEnd(Field.ToString(e.Condition.Value));
                e.Condition.Expression = string.Format(ySearchLower, f2) + " AND " + string.Format(ySearchEqual, f1);
                return;
            }
            // BetweenIncluding uses whichever ends are given. An upper end alone gives the entry
            // test, a lower end alone gives the update test, and both are joined with AND. With
            // neither end, and for any other operator, Expression is left as it was.
            if (e.Condition.Operator == OperatorType.BetweenIncluding)
            {
                if (Field.HasValue(f1) || Field.HasValue(f2))
                {
                    e.Condition.Expression = null;
                    if (Field.HasValue(f2))
                    {
                        e.Condition.Expression = string.Format(ySearchLower, f2);
                    }
                    if (Field.HasValue(f1))
                    {
                        if (Field.HasValue(f2))
                        {
                            e.Condition.Expression += " AND ";
                        }
                        e.Condition.Expression += string.Format(ySearchEqual, f1);
                    }
                }
            }
        }

        /// <summary>
        /// When the value is null or equals the fixed literal compared here, the condition matches
        /// rows whose column is NULL or empty. Any other value clears Expression, so no restriction
        /// is added.
        /// </summary>
        public static void DwCParam_BeforeSQLValue(object sender, QbConditionEventArgs e)
        {
            if (e.Condition.Value == null || e.Condition.Value.ToString() == "He")
            {
                e.Condition.Expression = string.Format("( {0} IS NULL OR {0}='' )", e.Condition.TableFieldName);
            }
            else
            {
                e.Condition.Expression = null;
            }
        }

        /// <summary>
        /// A cleared value is replaced by ValueDefault as soon as the change is raised.
        /// </summary>
        public static void DwCParam_ValueChanged(object sender, QbConditionEventArgs e)
        {
            if (e.Condition.Value == null)
            {
                e.Condition.Value = e.Condition.ValueDefault;
            }
        }

        /// <summary>
        /// ValueDefault holds the user's collection set in addCondition, so clearing the collection
        /// falls back to it.
        /// </summary>
        public static void CollID_ValueChanged(object sender, QbConditionEventArgs e)
        {
            if (e.Condition.Value == null)
            {
                e.Condition.Value = e.Condition.ValueDefault;
            }
        }

        /// <summary>
        /// Returns the ids of each authorised collection where the user has View access to
        /// targetClass, joined by |, e.g. 3|5|9, in the order GetAuthCollections yields them. If
        /// none qualify, it falls back to the user's current collection id alone, so the result is
        /// not empty.
        /// </summary>
        public static string GetMultiCollectionFilter(UserCredDataSet dsUserCred,string targetClass)
        {
            UserRole02View userRole02View = UserCredDataSetRules.GetAuthCollections(dsUserCred);
            string filterCollID = string.Empty;
            int i = 0;
            foreach (UserRole02ViewRow authCollRow in userRole02View)
            {
                if (UserCredDataSetRules.IsUserInRole(dsUserCred,
                    targetClass, AccessLevel.View, (int)authCollRow.ValCollID))
                {
                    // i counts the ids already written, so the separator goes only between them.
                    if (i > 0)
                        filterCollID += "|";
                    filterCollID += (authCollRow.ValCollID).ToString();
                    i++;
                }
            }
            if (filterCollID.Length == 0)
            {
                filterCollID = Field.ToString(UserCredDataSetRules.CollID(dsUserCred));
            }
            return filterCollID;
        }


    }
}
