/*
 * Shows a QbConditions collection in a tree list as editable rows of field, select box, operator,
 * value and sort cells, with groups as parent rows linked by Id and IdParent. The constructor
 * wires the tree list events to one shared set of rule methods. Each rule reads a condition's
 * Status flags, IsSelected, operator and the column. The same answers decide whether an editor may
 * open (ShowingEditor), how a cell is coloured (NodeCellStyle) and which editor a cell gets
 * (CustomCellEdit). After nodes reload, and when an editor loses focus, state icons are recomputed
 * for rows and their groups; callers bind data through Conditions and DisplayList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Caltevan.XtraEditors;
using Caltevan.Data.Rules;
using QueryBuilder.Common;
using QbConditionStatus = QueryBuilder.Common.ConditionStatus;


namespace QueryBuilder.Windows
{
  [ToolboxBitmap(typeof(QbPanel), "QbPanel.bmp")]
  public class QbPanel : UserControl
  {
    /// <summary>
    /// Starts as an empty collection, and the setter ignores null, so Conditions never returns null
    /// and the popup handlers can call Conditions.Find without a null check.
    /// </summary>
    private QbConditions       _Conditions         = new QbConditions();
    /// <summary>
    /// True matches the Visible = true set on both sort columns in InitializeComponent, which is
    /// why the setter can skip work when the value is unchanged.
    /// </summary>
    private bool               _ShowSortColumns    = true; 



    #region ---------- Construction ----------

    public QbPanel()
    {
      // Must run first, because every statement below uses the controls and repository items it
      // creates.
      InitializeComponent();
      
        // Filtering must be on for FilterNode to run, and FilterNode hides Hidden rows.
        _TreeList.OptionsBehavior.EnableFiltering = true;
        
        // The sort order combo lists the localized names of None, Asc and Desc in that order.
        // FormatEditValue below turns the bound enum value into the same localized text, so the
        // cell shows a matching item.
        _repositorySortOrder.Items.Add(ResourceEnumConverter.ConvertToString(SortOrderType.None));
        _repositorySortOrder.Items.Add(ResourceEnumConverter.ConvertToString(SortOrderType.Asc));
        _repositorySortOrder.Items.Add(ResourceEnumConverter.ConvertToString(SortOrderType.Desc));
        _repositorySortOrder.FormatEditValue += delegate(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e) 
        {
            // A null value is left unformatted, so an empty cell stays empty.
            if (e.Value == null) {
                return;
            }
          
            e.Value     = ResourceEnumConverter.ConvertToString(typeof(SortOrderType), e.Value);
            e.Handled   = true;            
        };

        // Operator and sort order cells show localized enum text through a custom formatter
        // instead of the raw enum name.
        OperatorColumn.Format.FormatType = FormatType.Custom;
        OperatorColumn.Format.Format = new LocalizedEnumFormatter();
        SortDisplayColumn.Format.FormatType = FormatType.Custom;
        SortDisplayColumn.Format.Format = new LocalizedEnumFormatter();

        _TreeList.ShowingEditor += delegate(object sender, System.ComponentModel.CancelEventArgs e) 
        {
            // The event arguments carry only Cancel, so the cell is found through the focused node
            // and focused column.
            TreeListNode    selectedNode    = _TreeList.FocusedNode;
            TreeListColumn  selectedColumn  = _TreeList.FocusedColumn;
            QbCondition     item            = _TreeList.GetDataRecordByNode(selectedNode) as QbCondition;

            // Group rows and nodes without a QbCondition record skip every check, so their editor
            // opens under the column's own settings.
            if (item == null || item.IsGroup) {
                return;
            }


            // A Disabled condition blocks every cell of its row, before any column-specific check
            // runs.
            if (this.EditFieldNotAllowed(item)) {
                e.Cancel = true;
                return;
            }

            // The select box is locked for rows flagged Excluded, Protected or Required.
            if (this.SelectFieldNotAllowed(item, selectedColumn)) {
                e.Cancel = true;
                return; 
            }           
            
            // The checks run in this order and the first match cancels the editor. "Partial"
            // checks block the operator, value and sort cells of a row that is not selected,
            // unless the row is flagged Excluded.
            if (this.SelectedOperatorNotAllowed(item, selectedColumn) || this.SelectedOperatorPartialNotAllowed(item, selectedColumn)) {
                e.Cancel = true; 
                return;
            }

            // Value cell: IsNull and IsNotNull take no value, and Protected also blocks here,
            // because this overload passes isFormat as false.
            if (this.EditDataNotAllowed(item, selectedColumn) || this.EditDataPartialNotAllowed(item, selectedColumn)) {
                e.Cancel = true; 
                return;
            }

          
            // Sort cells are blocked for unsortable or Protected conditions, and for a row that is
            // not selected unless it is Excluded.
            if (this.EditSortDisplayNotAllowed(item, selectedColumn) || this.EditSortDisplayPartialNotAllowed(item, selectedColumn)) {
                e.Cancel = true; 
                return;
            }
        };
      
        // Handlers are attached to each editor instance as it is shown, so value changes and focus
        // loss are seen for every edit.
        this._TreeList.ShownEditor += new System.EventHandler(this._TreeList_ShownEditor);
        
        this._TreeList.NodeCellStyle += delegate(object sender, GetCustomNodeCellStyleEventArgs e)
        {
          QbCondition item = _TreeList.GetDataRecordByNode(e.Node) as QbCondition;
          if (item == null) {
            return;
          }


          // Disabled rows get grey text on a control background and skip all other styling,
          // matching the editor lock in ShowingEditor.
          if (this.EditFieldNotAllowed(item)) {
            e.Appearance.ForeColor = SystemColors.GrayText;
            e.Appearance.BackColor = SystemColors.Control;
            return; 
          }
          
          Color   sectionColor        = SystemColors.Control;
          // Three backgrounds are used: the control colour for group captions, a lightened control
          // colour for cells that can never be edited, and a pale tint for cells that open once
          // the row is selected.
          Color   readOnlyColor       = System.Windows.Forms.ControlPaint.Light(SystemColors.Control);
          Color   readWriteColor      = Color.FromArgb(250, 250, 240);


          // Text is normal on a selected row, in the field column, or when the value-column
          // partial check is false, which for an unselected row means it is Excluded. Otherwise
          // the text is grey. Example: an unselected row that is not Excluded shows grey operator
          // and value text but a normal field caption.
          e.Appearance.ForeColor      = item.IsSelected || e.Column == FieldColumn || !this.EditDataPartialNotAllowed(item, ValueColumn) ? SystemColors.WindowText : SystemColors.GrayText;
          // Each check below mirrors one in ShowingEditor, in the same order, and the first match
          // sets the background and returns. So a cell that is locked outright shows the read-only
          // colour even when its row is also unselected.
          e.Appearance.BackColor      = SystemColors.Window;
                  
          // lock selecting
          if (this.SelectFieldNotAllowed(item, e.Column)) {
            e.Appearance.BackColor = readOnlyColor;
            return;
          }
          
          // lock operator
          if (this.SelectedOperatorNotAllowed(item, e.Column)) {
            e.Appearance.BackColor = readOnlyColor;
            return; 
          }

          // enable operator
          if (this.SelectedOperatorPartialNotAllowed(item, e.Column)) {
            e.Appearance.BackColor = readWriteColor;
            return; 
          }

          // lock data
          if (this.EditDataNotAllowed(item, e.Column)) {
             e.Appearance.BackColor = readOnlyColor;
            return; 
          }

          // enable data
          if (this.EditDataPartialNotAllowed(item, e.Column)) {
            e.Appearance.BackColor = readWriteColor;
            return; 
          }

          // lock sort/display
          if (this.EditSortDisplayNotAllowed(item, e.Column)) {
            e.Appearance.BackColor = readOnlyColor;
            return; 
          }

          // enable sort/display
          if (this.EditSortDisplayPartialNotAllowed(item, e.Column)) {
            e.Appearance.BackColor = readWriteColor;
            return; 
          }


          // Every check above is column-specific and none tests FieldColumn, so any field cell of
          // a row that is not Disabled reaches this point. Group captions are drawn bold on the
          // control background.
          if (e.Column == FieldColumn && item.IsGroup) {
              e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold );
              e.Appearance.BackColor = sectionColor;
              return;
          }
          else if (e.Column == FieldColumn && !item.IsGroup) {
              // A row caption turns bold when the condition filters or sorts, the same tests that
              // choose its state image.
              if (item.UseConditionData() || item.UseConditionSort()) {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold );
              }
          }
        };

        // The display event (forEditing false) and the editing event share CustomCellEdit, so a
        // cell is drawn with the same editor type it is edited with.
        this._TreeList.CustomNodeCellEdit += delegate(object sender, GetCustomNodeCellEditEventArgs e)
        {
          this.CustomCellEdit(e, false);
        };


        this._TreeList.CustomNodeCellEditForEditing += new GetCustomNodeCellEditEventHandler(this._TreeList_CustomNodeCellEditForEditing);
        this._TreeList.NodesReloaded += new System.EventHandler(this._TreeList_NodesReloaded);
        this._TreeList.FilterNode += new FilterNodeEventHandler(this._TreeList_FilterNode);
        // These handlers are attached to _repositoryBetween, the template that
        // RepositoryItemsForBetween copies with Assign for each between row.
        this._repositoryBetween.QueryDisplayText += new QueryDisplayTextEventHandler(this._PopupBetween_QueryDisplayText);
        this._repositoryBetween.QueryResultValue += new QueryResultValueEventHandler(this._PopupBetween_QueryResultValue);
        this._repositoryBetween.QueryPopUp += new CancelEventHandler(this._PopupBetween_QueryPopUp);
        
        // Maps a hover over a node's state image to a tooltip by its index: 0 data, 1 sort, 2
        // mixed. These are the values set by SetRowNodeStateImage and by the group rule in the
        // reload and lost-focus handlers.
        this._ToolTipController.GetActiveObjectInfo += delegate(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) 
        {
            TreeList  tree = e.SelectedControl as TreeList;
            if (tree == null) {
                return;
            }

            TreeListHitInfo HitInfo = tree.CalcHitInfo(e.ControlMousePosition);
            if (HitInfo == null) {
                return;
            }

            if (HitInfo.HitInfoType == HitInfoType.StateImage) {
                // row state image
                string ToolTip = null;
                TreeListNode node = HitInfo.Node;
                if (node.StateImageIndex == 0) {
                    ToolTip = ColumnText.DataConditionsTooltip;
                }
                else if (node.StateImageIndex == 1) {
                    ToolTip = ColumnText.SortDisplayConditionsTooltip;
                }
                else if (node.StateImageIndex == 2) {
                    ToolTip = ColumnText.MixedConditionsTooltip;
                }

                // Index -1, or any other index, leaves e.Info unset, so no tooltip appears.
                if (ToolTip != null) {
                    e.Info = new ToolTipControlInfo(node, ToolTip);
                }
            }
        };
    }


    public QbPanel(IContainer container) : this()
    {
        // Registers the control with the given container. The parameterless constructor has
        // already built and wired everything.
        container.Add(this);
    }
    #endregion


    #region ---------- Properties ----------

    [Category("Behaviour")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]    
    public QbConditions Conditions 
    {
        get 
        { 
            return this._Conditions; 
        }

        set 
        { 
            // A null assignment is ignored and the previous collection is kept.
            if (value == null) {
                return;
            }

            this._Conditions = value; 
        }
    }


    [Category("Behaviour")]
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)] 
    public bool ShowSortColumns 
    {
        get 
        {
            return this._ShowSortColumns;            
        }

        set 
        { 
            // An unchanged value returns early. Otherwise the Sort and Order columns are shown or
            // hidden together, so they never differ.
            if (this._ShowSortColumns == value) {
                return;
            }

            this._ShowSortColumns = value;
            this.SortDisplayActiveColumn.Visible  = this._ShowSortColumns;
            this.SortDisplayColumn.Visible  = this._ShowSortColumns;
        }
    }


    /// <summary>
    /// Exposes the inner tree list so callers can reach its options and events directly.
    /// </summary>
    public TreeList TreeList 
    {
        get 
        {
            return this._TreeList;
        }
    }
    #endregion
    

    #region ---------- Methods (Public) ----------

    /// <summary>
    /// Rebinds the binding source to the current Conditions. The tree list builds its hierarchy
    /// from the Id and IdParent fields set in InitializeComponent, and NodesReloaded then sets
    /// icons and visibility.
    /// </summary>
    public void DisplayList()
    {
        this._TreeList.SuspendLayout();

        this.dsTableConditionsBindingSource.DataSource = this.Conditions;
        
        this._TreeList.ResumeLayout();
    }

    
    /// <summary>
    /// Clears the existing nodes before rebinding. A null argument keeps the old collection,
    /// because the setter ignores null, and that collection is bound again.
    /// </summary>
    public void DisplayList(QbConditions conditions)
    {
        this._TreeList.ClearNodes();

        this.Conditions = conditions;
        this.DisplayList();
    }

    
    /// <summary>
    /// Reloads from the data source and focuses the first root node, which is null when the list is
    /// empty.
    /// </summary>
    public void RefreshList()
    {
        this._TreeList.RefreshDataSource();
        this._TreeList.FocusedNode = this._TreeList.Nodes.FirstNode;
    }

    
    public void ClearList()
    {
        this._TreeList.ClearNodes();
    }


    public void FocusFirstNode()
    {
        this._TreeList.FocusedNode = this._TreeList.Nodes.FirstNode;
    }

    public void EndEdit()
    {
        this._TreeList.CloseEditor();
    }
    #endregion


    #region ---------- GridView Events ----------


    /// <summary>
    /// Runs after the tree list rebuilds its nodes, but walks root nodes only; deeper nodes are
    /// reached through SetGroupNodeStateImage. A group with no visible descendant is hidden, and a
    /// selected group is expanded. A group gets icon 2 when any descendant has an icon, and -1
    /// otherwise. A root row that is not a group expands if it has children and gets its own icon.
    /// </summary>
    private void _TreeList_NodesReloaded(object sender, EventArgs e) 
    {
        // check all nodes
        foreach (TreeListNode c in this._TreeList.Nodes) {
            QbCondition item = this._TreeList.GetDataRecordByNode(c) as QbCondition;
            if (item == null) {
                continue;
            }

            if (item.IsGroup == true) {
                if (this.CanDisplayGroupNode(c) == false) {
                    c.Visible = false;
                    continue;
                }

                if (item.IsSelected == true) {
                    c.Expanded = true;
                }

                // Icon 2 marks a group holding at least one filtering or sorting descendant,
                // whatever the mix.
                c.StateImageIndex = this.SetGroupNodeStateImage(c, -1) >= 0 ? 2 : -1;
                continue;
            }


            if (c.HasChildren) {
                c.Expanded = true;
            }

            c.StateImageIndex = this.SetRowNodeStateImage(item);
        }
    }


    /// <summary>
    /// Recursive, and returns true as soon as any descendant at any depth is visible. A group with
    /// no child nodes returns false.
    /// </summary>
    private bool CanDisplayGroupNode(TreeListNode node)
    {
      // check group node
      foreach (TreeListNode cc in node.Nodes) {
        if (cc.Visible) {
          return true;
        }

        if (this.CanDisplayGroupNode(cc)) {
          return true;
        }
      }

      return false;
    }
    


    /// <summary>
    /// Depth-first over all descendants. It sets each child's own icon, expands children that have
    /// children, and carries the highest index seen down and back up through stateImageIndex.
    /// Example: children with icons -1, 1 and 0, starting from -1, return 1. Callers test only
    /// whether the result is &gt;= 0.
    /// </summary>
    private int SetGroupNodeStateImage(TreeListNode node, int stateImageIndex)
    {
      foreach (TreeListNode childNode in node.Nodes) {
        QbCondition item = this._TreeList.GetDataRecordByNode(childNode) as QbCondition;
        if (item == null) {
          continue;
        }
        
        int s = this.SetRowNodeStateImage(item);
        childNode.StateImageIndex = s;

        if (s > stateImageIndex) {
          stateImageIndex = s;            
        }
        

        if (childNode.HasChildren) {
          childNode.Expanded = true;
        }


        stateImageIndex = this.SetGroupNodeStateImage(childNode, stateImageIndex);
      }
      
      return stateImageIndex;
    }



    /// <summary>
    /// Returns -1 for no icon, 0 for a data condition and 1 for sort only. A row that both filters
    /// and sorts shows 0, because data is checked first. Hidden rows never get an icon.
    /// </summary>
    private int SetRowNodeStateImage(QbCondition item)
    {
      if ((item.Status & QbConditionStatus.Hidden) == QbConditionStatus.Hidden) {
        return -1;
      }

      if (item.UseConditionData() == true) {
        return 0;
      }
      
      if (item.UseConditionSort() == false) {
        return -1;
      }

      return 1;
    }



    private void _TreeList_FilterNode(object sender, FilterNodeEventArgs e)
    {
      QbCondition item = this._TreeList.GetDataRecordByNode(e.Node) as QbCondition;
      if (item == null) {
        return;
      }

      // Only hides nodes. Nodes that are not Hidden leave the filter decision to the tree
      // list.
      if (this.NotVisible(item) == true) {
          e.Node.Visible = false;
          e.Handled = true;
      }
          
    }

    

    /// <summary>
    /// Removing each handler before adding it keeps a single subscription when the same editor
    /// instance is shown again.
    /// </summary>
    private void _TreeList_ShownEditor(object sender, EventArgs e)
    {
        this._TreeList.ActiveEditor.EditValueChanged -= new System.EventHandler(this._TreeList_Editor_EditValueChanged);
        this._TreeList.ActiveEditor.EditValueChanged += new System.EventHandler(this._TreeList_Editor_EditValueChanged);

        this._TreeList.ActiveEditor.LostFocus -= new System.EventHandler(this._TreeList_Editor_LostFocus);
        this._TreeList.ActiveEditor.LostFocus += new System.EventHandler(this._TreeList_Editor_LostFocus);
    }



    /// <summary>
    /// A change of operator or select box alters which editor the value cell gets and how the row
    /// is styled. So the editor is closed, the node repainted, and the editor shown again on the
    /// same cell.
    /// </summary>
    private void _TreeList_Editor_EditValueChanged(object sender, System.EventArgs e)
    {
        if (!(sender is BaseEdit)) {
            return;
        }
      
        TreeListNode    node    = this._TreeList.FocusedNode;
        TreeListColumn  column  = this._TreeList.FocusedColumn;

        if (column == this.OperatorColumn || column == this.SelectColumn) {
            this._TreeList.CloseEditor();
            this._TreeList.RefreshNode(node);

            this._TreeList.ShowEditor();
        }
    }

    
    
    /// <summary>
    /// After an edit, the focused row's icon is recomputed first. Then its nearest group ancestor
    /// is set to 2 if any descendant of that group now has an icon, or to -1 if none does. Groups
    /// further up the chain are not updated.
    /// </summary>
    private void _TreeList_Editor_LostFocus(object sender, EventArgs e) 
    {
      TreeListNode  selectedNode  = this._TreeList.FocusedNode;
      QbCondition   item          = this._TreeList.GetDataRecordByNode(selectedNode) as QbCondition;
      if (item == null) {
        return;
      }

      selectedNode.StateImageIndex = this.SetRowNodeStateImage(item);

      TreeListNode groupNode = this.FindParentGroupNode(selectedNode, true);
      if (groupNode == null) {
        return;
      }

      groupNode.StateImageIndex = this.SetGroupNodeStateImage(groupNode, -1) >= 0 ? 2 : -1;
    }

    



    private void _TreeList_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
    {
      this.CustomCellEdit(e, true);
    }


    
    /// <summary>
    /// With requireGroup true, climbs parents until one whose record IsGroup. It returns null at
    /// the root, or at a parent without a QbCondition record. With requireGroup false, it returns
    /// the immediate parent.
    /// </summary>
    private TreeListNode FindParentGroupNode(TreeListNode node, bool requireGroup) 
    {
      TreeListNode parentNode = node.ParentNode;
      if (parentNode == null) {
        return null;
      }

      QbCondition childItem = this._TreeList.GetDataRecordByNode(parentNode) as QbCondition;
      if (childItem == null) {
        return null;
      }

      if (requireGroup == true && childItem.IsGroup == true) {
        return parentNode;
      }

      if (requireGroup == false) {
        return parentNode;
      }

      return this.FindParentGroupNode(parentNode, requireGroup);
    }



    /// <summary>
    /// When the between popup returns its result, the first value becomes the cell's edit value.
    /// The second value is written straight to the condition whose Id matches the popup, since the
    /// cell holds only one value.
    /// </summary>
    private void _PopupBetween_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
    {
      PopupContainerEdit p = sender as PopupContainerEdit;
      if (p == null) {
        return;
      }

      QbBetweenPopupBase popup = p.Properties.PopupControl as QbBetweenPopupBase;

      QbCondition item = this.Conditions.Find(x => x.Id == popup.Id);
      if (item == null) {
        return;
      }
      
      e.Value          = popup.Value1;      
      item.Value2      = popup.Value2;
    }

    

    /// <summary>
    /// Builds the cell text as first value, "  -  ", second value, from the edit value and the
    /// condition's Value2, each formatted by the popup. Example: with formatters that return 5 and
    /// 10 unchanged, the text is "5  -  10". When both values are null, the text is empty.
    /// </summary>
    private void _PopupBetween_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
    {
      QbBetweenPopupBase popup = null;       
      // The sender may be either a repository item or a popup editor, and both lead to the same
      // popup control.
      if (sender is RepositoryItemPopupContainerEdit) {
          popup = (sender as RepositoryItemPopupContainerEdit).PopupControl as QbBetweenPopupBase;
      }
      else if (sender is PopupContainerEdit) {
          popup = ((PopupContainerEdit)sender).Properties.PopupControl as QbBetweenPopupBase;
      }

      if (popup == null) {
          return;
      }

      QbCondition item = this.Conditions.Find(x => x.Id == popup.Id);
      if (item == null) {
        return;
      }


      object value1 = e.EditValue;
      object Value2 = item.Value2;

      e.DisplayText = (value1 != null || Value2 != null) ? popup.FormatValue1(value1) + "  -  " + popup.FormatValue2(Value2) : string.Empty;
    }



    /// <summary>
    /// Before the popup opens, it is made at least as wide as the editor minus 4 pixels. It is
    /// loaded with the cell's value and the condition's Value2, so it starts from the current
    /// range.
    /// </summary>
    private void _PopupBetween_QueryPopUp(object sender, CancelEventArgs e)
    {
      PopupContainerEdit p = sender as PopupContainerEdit;
      if (p == null) {
        return;
      }

      RepositoryItemPopupBase r = p.Properties;
                      
      r.PopupFormMinSize = new Size(p.Width - 4, r.PopupFormMinSize.Height);

      // set popup value
      QbBetweenPopupBase popup = p.Properties.PopupControl as QbBetweenPopupBase;

      QbCondition item = this.Conditions.Find(x => x.Id == popup.Id);
      if (item == null) {
        return;
      }
      
      popup.Value1 = p.EditValue;
      popup.Value2 = item.Value2;
    }    


    /// <summary>
    /// Picks a per-cell editor by column: the operator, value and both sort columns each have their
    /// own routine. Other columns and group rows keep the column's default editor.
    /// </summary>
    private void CustomCellEdit(GetCustomNodeCellEditEventArgs e, bool forEditing)
    {
      QbCondition item = this._TreeList.GetDataRecordByNode(e.Node) as QbCondition;
      if (item == null || item.IsGroup) {
        return;
      }
      
      // OPERATORS
      if (e.Column == OperatorColumn) {
          this.CustomCellEditOperators(item, e);

      }
      // VALUES
      else if (e.Column == ValueColumn) {
          this.CustomCellEditValue(item, e);
      }
      // SORT ACTIVE / DISPLAY ACTIVE
      else if (e.Column == SortDisplayActiveColumn || e.Column == SortDisplayColumn) {
          this.CustomCellEditActiveDisplay(item, e);
      }


      // Redraws the cell so the chosen editor is reflected immediately; for editing only, as the
      // display event comes while the cell is painted and a refresh there would paint it again.
      if (forEditing) {
        _TreeList.RefreshCell(e.Node, e.Column);
      }
    }


    /// <summary>
    /// Builds a fresh combo from _repositoryOperator holding only this condition's allowed
    /// operators, as localized text. Nothing is assigned when the operator is locked, so the column
    /// default applies.
    /// </summary>
    private void CustomCellEditOperators(QbCondition   item,  GetCustomNodeCellEditEventArgs e)
    {
      if (this.SelectedOperatorNotAllowed(item, e.Column)) {
        return;
      }

      RepositoryItemComboBox r_operator = new RepositoryItemComboBox();
      r_operator.Assign(_repositoryOperator);

      r_operator.Items.BeginUpdate();
      r_operator.Items.Clear();

      foreach (OperatorType enm in item.Operators) {
          r_operator.Items.Add(ResourceEnumConverter.ConvertToString(enm));
      }

      r_operator.Items.EndUpdate();

      // Formats the stored operator enum as the same localized text used for the items, so the
      // current value matches one of them.
      r_operator.FormatEditValue += delegate(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e2) 
      {
        if (e2.Value == null) {
          return;
        }

        e2.Value     = ResourceEnumConverter.ConvertToString(typeof(OperatorType), e2.Value);
        e2.Handled   = true;
      };

      e.RepositoryItem = r_operator;
    }

    
    /// <summary>
    /// Chooses the value cell's editor in a fixed order, and the first one that applies returns:
    /// the between popup, then a lookup editor, then a RepositoryItem from the condition's
    /// EditControl, then one chosen by InputType.
    /// </summary>
    private void CustomCellEditValue(QbCondition item,  GetCustomNodeCellEditEventArgs e)
    {
      // isFormat true ignores Protected, so a locked row still shows its value through the typed
      // editor. Only IsNull and IsNotNull leave the default editor, since they take no value.
      if (this.EditDataNotAllowed(item, e.Column, true) == true) {
        return;
      }


      // handle between operator
      if (this.RepositoryItemsForBetween(item, e) == true) {
        return;
      }



      // handle lookup data
      if (this.RepositoryItemsForLookupData(item, e) == true) {
        return;
      }

      // get control based on repository item
      if (item.EditControl != null && item.EditControl is RepositoryItem) { 
        e.RepositoryItem = item.EditControl as RepositoryItem;
        return;
      }
      

      // Numeric and Decimal fall back to "n0" and "n2" when InputFormat is empty. Their repository
      // items are shared instances, so each holds the format last assigned to it. Unlisted input
      // types get the string editor.
      switch (item.InputType) {
          // input string
          case InputType.String:
              e.RepositoryItem = _repositoryString;
              break;
          // input integer: handles numeric data
          case InputType.Numeric: 
              e.RepositoryItem = _repositoryNumeric;
              _repositoryNumeric.InputFormat = !string.IsNullOrEmpty(item.InputFormat) ? item.InputFormat : "n0";
              break;
          // input decimal: handles currency data
          case InputType.Decimal: 
              e.RepositoryItem = _repositoryDecimal;
              _repositoryDecimal.InputFormat = !string.IsNullOrEmpty(item.InputFormat) ? item.InputFormat : "n2";
              break;
          // input code: handles alpha data
          case InputType.Alpha: 
              e.RepositoryItem = _repositoryAlpha; 
              break;
          // boolean: handles true/false data
          case InputType.Boolean: 
          case InputType.YesNo: 
              e.RepositoryItem = _repositoryBoolean;
              break;

          case InputType.MonthYear: 
              e.RepositoryItem = _repositoryMonthYear;
              break;
          // date: handles date data
          case InputType.Date: 
              e.RepositoryItem = _repositoryDate;
              break;
          // date and time: handles datetime data
          case InputType.DateTime: 
              e.RepositoryItem = _repositoryDateTime;
              break;
          // date difference
          case InputType.Day: 
              e.RepositoryItem = _repositoryDays;
              break;
          // background color: handles color data
          case InputType.BackgroundColor: 
              e.RepositoryItem = _repositoryColor;
              break;
          
          // input string: handles string data
          default: 
              e.RepositoryItem = _repositoryString;
              break;
      }

      return;
    }
    

    /// <summary>
    /// For IsBetween and IsNotBetween, returns a fresh popup editor copied from _repositoryBetween.
    /// Date and DateTime get a date popup; every other type gets an input popup. The popup carries
    /// the condition's Id, which the popup handlers use to find the condition again.
    /// </summary>
    private bool RepositoryItemsForBetween(QbCondition item,  GetCustomNodeCellEditEventArgs e)
    {
      if (item.Operator != OperatorType.IsBetween && item.Operator != OperatorType.IsNotBetween) {
        return false;
      }


      RepositoryItemPopupContainerEdit    p               = new RepositoryItemPopupContainerEdit();
      p.Assign(_repositoryBetween);
          
      if (item.InputType == InputType.Date || item.InputType == InputType.DateTime) {
        QbBetweenDatePopup    popupDate       = new QbBetweenDatePopup();
        p.PopupControl             = popupDate;
        popupDate.Id        = item.Id;
        popupDate.InputType   = item.InputType;
        popupDate.SetScale(CurrentAutoScaleDimensions);
      }
      else {
        QbBetweenInputPopup   popupInput      = new QbBetweenInputPopup();
        p.PopupControl             = popupInput;
        popupInput.Id       = item.Id;
        
        // Input types without a case below keep InputData.All, a maxLength of 0 and the popup's
        // own format.
        InputData   sourceType    = InputData.All;
        int         maxLength     = 0;
        string      formatInput   = null;

        // Copies input rules from the matching single-value editor, so both ends of a range accept
        // the same input as a plain value cell. Day also caps the length at 4, like
        // _repositoryDays.
        switch (item.InputType) {
          case InputType.Numeric:
            sourceType = this._repositoryNumeric.InputData;
            formatInput = !string.IsNullOrEmpty(item.InputFormat) ? item.InputFormat : "n0";
            break;

          case InputType.Decimal:
            sourceType = this._repositoryDecimal.InputData;
            formatInput = !string.IsNullOrEmpty(item.InputFormat) ? item.InputFormat : "n2";
            break;
            
          case InputType.Alpha:
            sourceType = this._repositoryAlpha.InputData;
            break;

          case InputType.MonthYear:
            sourceType = this._repositoryMonthYear.InputData;
            break;

          case InputType.Day:
            sourceType = this._repositoryDays.InputData;
            formatInput = this._repositoryDays.InputFormat;
            maxLength = 4;
            break;
        }

        popupInput.InputData = sourceType;
        if (formatInput != null) {
            popupInput.InputFormat =  formatInput;
        }
        
        popupInput.MaxLength   = maxLength;       
        popupInput.SetScale(CurrentAutoScaleDimensions);
      }
      
      e.RepositoryItem = p;
      return true;
    }

    
    /// <summary>
    /// Returns false, leaving the later rules to choose, when there is no lookup data, when the
    /// view is null, or when the operator is neither a contains nor a list operator. Contains and
    /// NotContains get a checked multi-select combo; IsInList and IsInBooleanList get a lookup over
    /// the view.
    /// </summary>
    private bool RepositoryItemsForLookupData(QbCondition item,  GetCustomNodeCellEditEventArgs e)
    {
      if (item.LookupData == null) {
          return false;
      }            

      // operator: contains
      if (item.Operator == OperatorType.Contains || item.Operator == OperatorType.NotContains) {
        DataView  DataView       = item.LookupDataView();
        if (DataView == null) {
            return false;
        }

        RepositoryItemCheckedComboBoxEdit r = new RepositoryItemCheckedComboBoxEdit();
        r.Assign(_repositoryLookupCheck, false);
        // Keeps the dropdown at least 220 pixels wide; see RepositoryItemComboBox_OnQueryPopUp.
        r.QueryPopUp += new CancelEventHandler(this.RepositoryItemComboBox_OnQueryPopUp);

        r.Items.BeginUpdate();
        r.Items.Clear();
        
        foreach (System.Data.DataRowView row in DataView) {
            // Each item stores the key field value and shows the display field text as returned by
            // LangHandler.GetDefaultText.
            r.Items.Add(row.Row[item.LookupDataKeyField], ((string)LangHandler.GetDefaultText(row.Row[item.LookupDataDisplayField])).ToString());
        }

        r.Items.EndUpdate();
        e.RepositoryItem = r;                
      }
      // boolean: is in
      // operator: is in list
      else if (item.Operator == OperatorType.IsInBooleanList || item.Operator == OperatorType.IsInList) {
        DataView  DataView       = item.LookupDataView();
        if (DataView == null) {
            return false;
        }

        RepositoryItemLookDynEdit r = new RepositoryItemLookDynEdit();
        r.Assign(_repositoryLookupCombo);

        r.DataSource   = DataView;
        r.ValueMember  = item.LookupDataKeyField;         
        r.DisplayMember = item.LookupDataDisplayField;

        r.Columns.Clear();
        r.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(item.LookupDataDisplayField));
        // The condition's search setting is cast straight to FilterModeEx, so its values must line
        // up with that enum.
        r.FilterModeEx = (FilterModeEx)item.LookupDataSearchFilter;

        e.RepositoryItem = r;
      }
      else {
        return false;
      }
      
        
      return true;
    }
    

    
    private void CustomCellEditActiveDisplay(QbCondition item,  GetCustomNodeCellEditEventArgs e)
    {
      // Sort cells that cannot be sorted at all get the plain string editor. Protected is
      // ignored here, because isFormat is true.
      if (this.EditSortDisplayNotAllowed(item, e.Column, true) == true) {
        e.RepositoryItem = _repositoryString;
        return;
      }
    }
    
   
    private bool SelectFieldNotAllowed(QbCondition item, TreeListColumn column)
    {
      if (column != this.SelectColumn) {
        return false;
      }

      // The select box is locked when any one of Excluded, Protected or Required is
      // set.
      return ((item.Status & QbConditionStatus.Excluded) == QbConditionStatus.Excluded || (item.Status & QbConditionStatus.Protected) == QbConditionStatus.Protected || (item.Status & QbConditionStatus.Required) == QbConditionStatus.Required);
    }



    /// <summary>
    /// The operator cell is locked when there is nothing to choose, meaning no list or at most one
    /// operator, and also when the row is Protected.
    /// </summary>
    private bool SelectedOperatorNotAllowed(QbCondition item, TreeListColumn column)
    {
      if (column != this.OperatorColumn) {
        return false;
      }

      return item.Operators == null || item.Operators.Count <= 1 || (item.Status & QbConditionStatus.Protected) == QbConditionStatus.Protected;
    }



    private bool SelectedOperatorPartialNotAllowed(QbCondition item, TreeListColumn column)
    {
      if (column != this.OperatorColumn) {
        return false;
      }  

      // Blocks the operator cell until the row is selected. Excluded rows are exempt, since
      // they cannot be selected.
      return !item.IsSelected && !((item.Status & QbConditionStatus.Excluded) == QbConditionStatus.Excluded);
    }



    private bool EditDataNotAllowed(QbCondition item, TreeListColumn column)
    {
      return this.EditDataNotAllowed(item, column, false);
    }


    /// <summary>
    /// isFormat true is used when picking the display editor, where Protected must not matter.
    /// IsNull and IsNotNull block in both modes.
    /// </summary>
    private bool EditDataNotAllowed(QbCondition item, TreeListColumn column, bool isFormat) 
    {
      if (column != this.ValueColumn) {
        return false;
      }

      if (item.Operator == OperatorType.IsNull || item.Operator == OperatorType.IsNotNull) {
        return true;
      }
      
      if (isFormat == false && (item.Status & QbConditionStatus.Protected) == QbConditionStatus.Protected) {
        return true;
      }


      return false;
    }


    /// <summary>
    /// Same rule as the operator partial check, applied to the value column: locked until the row
    /// is selected, unless it is Excluded.
    /// </summary>
    private bool EditDataPartialNotAllowed(QbCondition item, TreeListColumn column)
    {
      if (column != this.ValueColumn) {
        return false;
      }

      return !item.IsSelected && !((item.Status & QbConditionStatus.Excluded) == QbConditionStatus.Excluded);
    }

    

    private bool EditSortDisplayNotAllowed(QbCondition item, TreeListColumn column)
    {
      return this.EditSortDisplayNotAllowed(item, column, false);
    }


    /// <summary>
    /// Unsortable conditions block both sort cells in every mode. Protected blocks only when
    /// isFormat is false.
    /// </summary>
    private bool EditSortDisplayNotAllowed(QbCondition item, TreeListColumn column, bool isFormat)
    {
      if (column != this.SortDisplayActiveColumn && column != this.SortDisplayColumn) {
        return false;
      }

      if (item.IsSortable() == false) {
        return true;
      }

      if (isFormat == false && (item.Status & QbConditionStatus.Protected) == QbConditionStatus.Protected) {
        return true;
      }

      return false;
    }

          

     private bool EditSortDisplayPartialNotAllowed(QbCondition item, TreeListColumn column)
     {
       if (column != this.SortDisplayActiveColumn && column != this.SortDisplayColumn) {
         return false;
       }

       return !item.IsSelected && !((item.Status & QbConditionStatus.Excluded) == QbConditionStatus.Excluded);
     }
    
    
    /// <summary>
    /// A condition flagged Hidden is hidden from the tree by the filter event.
    /// </summary>
    private bool NotVisible(QbCondition item) 
    {
       if ((item.Status & QbConditionStatus.Hidden) == QbConditionStatus.Hidden) {
         return true;
       }

       return false;
    }


    /// <summary>
    /// Disabled is tested before every other rule, both in ShowingEditor and in cell styling.
    /// </summary>
    private bool EditFieldNotAllowed(QbCondition item) 
    {
      if ((item.Status & QbConditionStatus.Disabled) == QbConditionStatus.Disabled) {
        return true;
      }
            
      return false;
    }
    #endregion



    #region ---------- Column Events ----------

    /// <summary>
    /// Sets the popup's minimum width to the editor width, with a floor of 220 pixels, and keeps
    /// the current minimum height. Example: an editor 150 wide gets a 220 popup, and one 300 wide
    /// gets 300.
    /// </summary>
    private void RepositoryItemComboBox_OnQueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
      PopupContainerEdit p = sender as PopupContainerEdit;
      if (p == null) {
        return;
      }


      RepositoryItemPopupBase r = p.Properties;
                      
      int MinimumWidth = 220;
      int PopupWidth   = p.Width > MinimumWidth ? p.Width : MinimumWidth;
      r.PopupFormMinSize = new Size(PopupWidth, r.PopupFormMinSize.Height);
    }
    #endregion



    #region ---------- Component Designer ----------

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the container, which holds the binding source, persistent repository, image
    /// collection and tooltip controller created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Binds the tree list to the binding source with Id as key and IdParent as parent, and defines
    /// all columns. Only Field, Select, Operator, Value, Sort and Order are made visible. Every
    /// repository item is registered in the persistent repository, which serves as the tree list's
    /// external repository.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QbPanel));
      this.dsTableConditionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._TreeList = new QbTreeList();
      this.FieldColumn = new TreeListColumn();
      this.SelectColumn = new TreeListColumn();
      this._repositorySelect = new RepositoryItemCheckEdit();
      this.OperatorColumn = new TreeListColumn();
      this.ValueColumn = new TreeListColumn();
      this.Value2Column = new TreeListColumn();
      this.SortDisplayActiveColumn = new TreeListColumn();
      this._repositoryNumeric = new RepositoryItemInputEdit();
      this.SortDisplayColumn = new TreeListColumn();
      this._repositorySortOrder = new RepositoryItemComboBox();
      this.KeyColumn = new TreeListColumn();
      this.ParentColumn = new TreeListColumn();
      this.HiddenColumn1 = new TreeListColumn();
      this.HiddenColumn2 = new TreeListColumn();
      this.HiddenColumn3 = new TreeListColumn();
      this.HiddenColumn4 = new TreeListColumn();
      this.HiddenColumn5 = new TreeListColumn();
      this.HiddenColumn6 = new TreeListColumn();
      this.HiddenColumn7 = new TreeListColumn();
      this.HiddenColumn8 = new TreeListColumn();
      this.HiddenColumn9 = new TreeListColumn();
      this._PersistentRepository = new PersistentRepository(this.components);
      this._repositoryString = new RepositoryItemInputEdit();
      this._repositoryDecimal = new RepositoryItemInputEdit();
      this._repositoryMonthYear = new RepositoryItemInputEdit();
      this._repositoryLookupCheck = new RepositoryItemCheckedComboBoxEdit();
      this._repositoryBoolean = new RepositoryItemImageComboBoxEx();
      this._repositoryLookupCombo = new RepositoryItemLookDynEdit();
      this._repositoryOperator = new RepositoryItemComboBox();
      this._repositoryDays = new RepositoryItemInputEdit();
      this._repositoryBetween = new RepositoryItemPopupContainerEdit();
      this._repositoryColor = new RepositoryItemColorEdit();
      this._repositoryDate = new RepositoryItemDateEdit();
      this._repositoryDateTime = new RepositoryItemDateEdit();
      this._repositoryAlpha = new RepositoryItemInputEdit();
      this._StateImages = new ImageCollection(this.components);
      this._ToolTipController = new ToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dsTableConditionsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._TreeList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositorySelect)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryNumeric)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositorySortOrder)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryString)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDecimal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryMonthYear)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryLookupCheck)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryBoolean)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryLookupCombo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryOperator)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryBetween)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryColor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDate.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDateTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDateTime.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryAlpha)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._StateImages)).BeginInit();
      this.SuspendLayout();
      // 
      // dsTableConditionsBindingSource
      // 
      this.dsTableConditionsBindingSource.DataSource = typeof(QbCondition);
      // 
      // _TreeList
      // 
      this._TreeList.Appearance.Empty.BackColor = SystemColors.Window;
      this._TreeList.Appearance.Empty.BackColor2 = SystemColors.Control;
      this._TreeList.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this._TreeList.Appearance.Empty.Options.UseBackColor = true;
      this._TreeList.Appearance.HorzLine.BackColor = SystemColors.ButtonShadow;
      this._TreeList.Appearance.HorzLine.Options.UseBackColor = true;
      this._TreeList.Appearance.Row.BackColor = SystemColors.ButtonShadow;
      this._TreeList.Appearance.Row.Options.UseBackColor = true;
      this._TreeList.Appearance.VertLine.BackColor = SystemColors.ButtonShadow;
      this._TreeList.Appearance.VertLine.Options.UseBackColor = true;
      this._TreeList.BorderStyle = BorderStyles.NoBorder;
      this._TreeList.Columns.AddRange(new TreeListColumn[] {
            this.FieldColumn,
            this.SelectColumn,
            this.OperatorColumn,
            this.ValueColumn,
            this.Value2Column,
            this.SortDisplayActiveColumn,
            this.SortDisplayColumn,
            this.KeyColumn,
            this.ParentColumn,
            this.HiddenColumn1,
            this.HiddenColumn2,
            this.HiddenColumn3,
            this.HiddenColumn4,
            this.HiddenColumn5,
            this.HiddenColumn6,
            this.HiddenColumn7,
            this.HiddenColumn8,
            this.HiddenColumn9});
      this._TreeList.DataSource = this.dsTableConditionsBindingSource;
      this._TreeList.Dock = DockStyle.Fill;
      this._TreeList.ExternalRepository = this._PersistentRepository;
      this._TreeList.KeyFieldName = "Id";
      this._TreeList.Location = new Point(0, 0);
      this._TreeList.Name = "_TreeList";
      this._TreeList.OptionsBehavior.PopulateServiceColumns = true;
      this._TreeList.OptionsBehavior.UseTabKey = true;
      this._TreeList.OptionsMenu.EnableColumnMenu = false;
      this._TreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
      this._TreeList.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
      this._TreeList.ParentFieldName = "IdParent";
      this._TreeList.Size = new Size(768, 560);
      this._TreeList.StateImageList = this._StateImages;
      this._TreeList.TabIndex = 1;
      this._TreeList.ToolTipController = this._ToolTipController;
      this._TreeList.TreeLineStyle = LineStyle.None;
      // 
      // FieldColumn
      // 
      this.FieldColumn.AppearanceCell.Options.HighPriority = true;
      this.FieldColumn.Caption = "Field";
      this.FieldColumn.FieldName = "Caption";
      this.FieldColumn.MinWidth = 44;
      this.FieldColumn.Name = "FieldColumn";
      this.FieldColumn.OptionsColumn.AllowEdit = false;
      this.FieldColumn.OptionsColumn.AllowFocus = false;
      this.FieldColumn.OptionsColumn.AllowMove = false;
      this.FieldColumn.OptionsColumn.AllowSort = false;
      this.FieldColumn.OptionsFilter.AllowAutoFilter = false;
      this.FieldColumn.OptionsFilter.AllowFilter = false;
      this.FieldColumn.Visible = true;
      this.FieldColumn.VisibleIndex = 0;
      this.FieldColumn.Width = 200;
      // 
      // SelectColumn
      // 
      this.SelectColumn.Caption = "Select";
      this.SelectColumn.ColumnEdit = this._repositorySelect;
      this.SelectColumn.FieldName = "IsSelected";
      this.SelectColumn.Name = "SelectColumn";
      this.SelectColumn.OptionsColumn.AllowMove = false;
      this.SelectColumn.OptionsColumn.AllowSort = false;
      this.SelectColumn.OptionsColumn.FixedWidth = true;
      this.SelectColumn.OptionsFilter.AllowAutoFilter = false;
      this.SelectColumn.OptionsFilter.AllowFilter = false;
      this.SelectColumn.Visible = true;
      this.SelectColumn.VisibleIndex = 1;
      this.SelectColumn.Width = 36;
      // 
      // _repositorySelect
      // 
      this._repositorySelect.AutoHeight = false;
      this._repositorySelect.Name = "_repositorySelect";
      // 
      // OperatorColumn
      // 
      this.OperatorColumn.AppearanceCell.Options.UseTextOptions = true;
      this.OperatorColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
      this.OperatorColumn.FieldName = "Operator";
      this.OperatorColumn.Name = "OperatorColumn";
      this.OperatorColumn.OptionsColumn.AllowMove = false;
      this.OperatorColumn.OptionsColumn.AllowSort = false;
      this.OperatorColumn.OptionsFilter.AllowAutoFilter = false;
      this.OperatorColumn.OptionsFilter.AllowFilter = false;
      this.OperatorColumn.Visible = true;
      this.OperatorColumn.VisibleIndex = 2;
      this.OperatorColumn.Width = 150;
      // 
      // ValueColumn
      // 
      this.ValueColumn.AppearanceCell.Options.UseTextOptions = true;
      this.ValueColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
      this.ValueColumn.FieldName = "Value";
      this.ValueColumn.Name = "ValueColumn";
      this.ValueColumn.OptionsColumn.AllowMove = false;
      this.ValueColumn.OptionsColumn.AllowSort = false;
      this.ValueColumn.OptionsFilter.AllowAutoFilter = false;
      this.ValueColumn.OptionsFilter.AllowFilter = false;
      this.ValueColumn.Visible = true;
      this.ValueColumn.VisibleIndex = 3;
      this.ValueColumn.Width = 180;
      // 
      // Value2Column
      // 
      this.Value2Column.AppearanceCell.Options.UseTextOptions = true;
      this.Value2Column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
      this.Value2Column.Caption = "Value 2";
      this.Value2Column.FieldName = "Value2";
      this.Value2Column.Name = "Value2Column";
      this.Value2Column.OptionsColumn.AllowMove = false;
      this.Value2Column.OptionsColumn.AllowSort = false;
      this.Value2Column.Width = 134;
      // 
      // SortDisplayActiveColumn
      // 
      this.SortDisplayActiveColumn.AppearanceCell.Options.UseTextOptions = true;
      this.SortDisplayActiveColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
      this.SortDisplayActiveColumn.Caption = "Sort";
      this.SortDisplayActiveColumn.ColumnEdit = this._repositoryNumeric;
      this.SortDisplayActiveColumn.FieldName = "SortIndex";
      this.SortDisplayActiveColumn.Name = "SortDisplayActiveColumn";
      this.SortDisplayActiveColumn.OptionsColumn.AllowMove = false;
      this.SortDisplayActiveColumn.OptionsColumn.AllowSort = false;
      this.SortDisplayActiveColumn.OptionsColumn.FixedWidth = true;
      this.SortDisplayActiveColumn.OptionsFilter.AllowAutoFilter = false;
      this.SortDisplayActiveColumn.OptionsFilter.AllowFilter = false;
      this.SortDisplayActiveColumn.Visible = true;
      this.SortDisplayActiveColumn.VisibleIndex = 4;
      this.SortDisplayActiveColumn.Width = 43;
      // 
      // _repositoryNumeric
      // 
      this._repositoryNumeric.AutoHeight = false;
      this._repositoryNumeric.InputData = InputData.Number;
      this._repositoryNumeric.InputFormat = "n0";
      this._repositoryNumeric.Name = "_repositoryNumeric";
      // 
      // SortDisplayColumn
      // 
      this.SortDisplayColumn.AppearanceCell.Options.UseTextOptions = true;
      this.SortDisplayColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
      this.SortDisplayColumn.Caption = "Order";
      this.SortDisplayColumn.ColumnEdit = this._repositorySortOrder;
      this.SortDisplayColumn.FieldName = "SortOrder";
      this.SortDisplayColumn.Name = "SortDisplayColumn";
      this.SortDisplayColumn.OptionsColumn.AllowMove = false;
      this.SortDisplayColumn.OptionsColumn.AllowSort = false;
      this.SortDisplayColumn.OptionsColumn.FixedWidth = true;
      this.SortDisplayColumn.OptionsFilter.AllowAutoFilter = false;
      this.SortDisplayColumn.OptionsFilter.AllowFilter = false;
      this.SortDisplayColumn.Visible = true;
      this.SortDisplayColumn.VisibleIndex = 5;
      this.SortDisplayColumn.Width = 89;
      // 
      // _repositorySortOrder
      // 
      this._repositorySortOrder.AutoHeight = false;
      this._repositorySortOrder.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositorySortOrder.Name = "_repositorySortOrder";
      this._repositorySortOrder.TextEditStyle = TextEditStyles.HideTextEditor;
      // 
      // KeyColumn
      // 
      this.KeyColumn.FieldName = "Id";
      this.KeyColumn.Name = "KeyColumn";
      this.KeyColumn.Width = 47;
      // 
      // ParentColumn
      // 
      this.ParentColumn.FieldName = "IdParent";
      this.ParentColumn.Name = "ParentColumn";
      this.ParentColumn.Width = 47;
      // 
      // HiddenColumn1
      // 
      this.HiddenColumn1.FieldName = "Field1";
      this.HiddenColumn1.Name = "HiddenColumn1";
      this.HiddenColumn1.Width = 47;
      // 
      // HiddenColumn2
      // 
      this.HiddenColumn2.FieldName = "Field2";
      this.HiddenColumn2.Name = "HiddenColumn2";
      this.HiddenColumn2.Width = 47;
      // 
      // HiddenColumn3
      // 
      this.HiddenColumn3.FieldName = "Field3";
      this.HiddenColumn3.Name = "HiddenColumn3";
      this.HiddenColumn3.Width = 47;
      // 
      // HiddenColumn4
      // 
      this.HiddenColumn4.FieldName = "Field4";
      this.HiddenColumn4.Name = "HiddenColumn4";
      this.HiddenColumn4.Width = 47;
      // 
      // HiddenColumn5
      // 
      this.HiddenColumn5.FieldName = "Field5";
      this.HiddenColumn5.Name = "HiddenColumn5";
      this.HiddenColumn5.Width = 47;
      // 
      // HiddenColumn6
      // 
      this.HiddenColumn6.FieldName = "Field6";
      this.HiddenColumn6.Name = "HiddenColumn6";
      this.HiddenColumn6.Width = 47;
      // 
      // HiddenColumn7
      // 
      this.HiddenColumn7.FieldName = "Field7";
      this.HiddenColumn7.Name = "HiddenColumn7";
      this.HiddenColumn7.Width = 47;
      // 
      // HiddenColumn8
      // 
      this.HiddenColumn8.FieldName = "Field8";
      this.HiddenColumn8.Name = "HiddenColumn8";
      this.HiddenColumn8.Width = 47;
      // 
      // HiddenColumn9
      // 
      this.HiddenColumn9.FieldName = "Field9";
      this.HiddenColumn9.Name = "HiddenColumn9";
      this.HiddenColumn9.Width = 47;
      // 
      // _PersistentRepository
      // 
      this._PersistentRepository.Items.AddRange(new RepositoryItem[] {
            this._repositoryString,
            this._repositoryNumeric,
            this._repositoryDecimal,
            this._repositoryMonthYear,
            this._repositoryLookupCheck,
            this._repositorySelect,
            this._repositoryBoolean,
            this._repositoryLookupCombo,
            this._repositoryOperator,
            this._repositorySortOrder,
            this._repositoryDays,
            this._repositoryBetween,
            this._repositoryColor,
            this._repositoryDate,
            this._repositoryDateTime,
            this._repositoryAlpha});
      // 
      // _repositoryString
      // 
      this._repositoryString.AutoHeight = false;
      this._repositoryString.Name = "_repositoryString";
      // 
      // _repositoryDecimal
      // 
      this._repositoryDecimal.AutoHeight = false;
      this._repositoryDecimal.InputData = InputData.Real;
      this._repositoryDecimal.InputFormat = "n2";
      this._repositoryDecimal.Name = "_repositoryDecimal";
      // 
      // _repositoryMonthYear
      // 
      this._repositoryMonthYear.AutoHeight = false;
      this._repositoryMonthYear.InputData = InputData.DatePartial;
      this._repositoryMonthYear.Name = "_repositoryMonthYear";
      // 
      // _repositoryLookupCheck
      // 
      this._repositoryLookupCheck.AutoHeight = false;
      this._repositoryLookupCheck.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryLookupCheck.DropDownRows = 15;
      this._repositoryLookupCheck.Name = "_repositoryLookupCheck";
      this._repositoryLookupCheck.PopupFormSize = new Size(0, 200);
      this._repositoryLookupCheck.SeparatorChar = '|';
      // 
      // _repositoryBoolean
      // 
      this._repositoryBoolean.AutoHeight = false;
      this._repositoryBoolean.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryBoolean.Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem(string.Empty, null, -1),
            new ImageComboBoxItem("Yes", true, -1),
            new ImageComboBoxItem("No", false, -1)});
      this._repositoryBoolean.Name = "_repositoryBoolean";
      // 
      // _repositoryLookupCombo
      // 
      this._repositoryLookupCombo.AutoHeight = false;
      this._repositoryLookupCombo.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryLookupCombo.DropDownRows = 15;
      this._repositoryLookupCombo.Name = "_repositoryLookupCombo";
      this._repositoryLookupCombo.NullText = string.Empty;
      this._repositoryLookupCombo.ShowHeader = false;
      this._repositoryLookupCombo.ShowLines = false;
      // 
      // _repositoryOperator
      // 
      this._repositoryOperator.AutoHeight = false;
      this._repositoryOperator.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryOperator.DropDownRows = 20;
      this._repositoryOperator.Name = "_repositoryOperator";
      this._repositoryOperator.TextEditStyle = TextEditStyles.HideTextEditor;
      // 
      // _repositoryDays
      // 
      this._repositoryDays.AutoHeight = false;
      this._repositoryDays.InputData = InputData.Int;
      this._repositoryDays.MaxLength = 4;
      this._repositoryDays.Name = "_repositoryDays";
      // 
      // _repositoryBetween
      // 
      this._repositoryBetween.AutoHeight = false;
      this._repositoryBetween.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryBetween.Name = "_repositoryBetween";
      this._repositoryBetween.ShowPopupCloseButton = false;
      // 
      // _repositoryColor
      // 
      this._repositoryColor.AutoHeight = false;
      this._repositoryColor.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryColor.Name = "_repositoryColor";
      this._repositoryColor.StoreColorAsInteger = true;
      // 
      // _repositoryDate
      // 
      this._repositoryDate.AutoHeight = false;
      this._repositoryDate.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryDate.Name = "_repositoryDate";
      this._repositoryDate.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
      // 
      // _repositoryDateTime
      // 
      this._repositoryDateTime.AutoHeight = false;
      this._repositoryDateTime.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this._repositoryDateTime.DisplayFormat.FormatString = "G";
      this._repositoryDateTime.DisplayFormat.FormatType = FormatType.DateTime;
      this._repositoryDateTime.EditFormat.FormatString = "G";
      this._repositoryDateTime.EditFormat.FormatType = FormatType.DateTime;
      this._repositoryDateTime.Mask.EditMask = "G";
      this._repositoryDateTime.Name = "_repositoryDateTime";
      this._repositoryDateTime.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
      // 
      // _repositoryAlpha
      // 
      this._repositoryAlpha.AutoHeight = false;
      this._repositoryAlpha.CharacterCasing = CharacterCasing.Upper;
      this._repositoryAlpha.InputData = InputData.AlphaNumber;
      this._repositoryAlpha.Name = "_repositoryAlpha";
      // 
      // _StateImages
      // 
      this._StateImages.ImageSize = new Size(11, 11);
      this._StateImages.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("_StateImages.ImageStream")));
      this._StateImages.Images.SetKeyName(0, "StateData");
      this._StateImages.Images.SetKeyName(1, "StateSort");
      this._StateImages.Images.SetKeyName(2, "StateData");
      // 
      // QbPanel
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._TreeList);
      this.Name = "QbPanel";
      this.Size = new Size(768, 560);
      ((System.ComponentModel.ISupportInitialize)(this.dsTableConditionsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._TreeList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositorySelect)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryNumeric)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositorySortOrder)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryString)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDecimal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryMonthYear)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryLookupCheck)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryBoolean)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryLookupCombo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryOperator)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryBetween)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryColor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDate.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDateTime.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryDateTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._repositoryAlpha)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._StateImages)).EndInit();
      this.ResumeLayout(false);
    }


    private System.Windows.Forms.BindingSource dsTableConditionsBindingSource;
    private QbTreeList _TreeList;
    private TreeListColumn KeyColumn;
    private TreeListColumn ParentColumn;
    private TreeListColumn HiddenColumn1;
    private TreeListColumn SelectColumn;
    private TreeListColumn FieldColumn;
    private TreeListColumn HiddenColumn2;
    private TreeListColumn HiddenColumn3;
    private TreeListColumn HiddenColumn4;
    private TreeListColumn HiddenColumn5;
    private TreeListColumn ValueColumn;
    private TreeListColumn Value2Column;
    private TreeListColumn HiddenColumn6;
    private TreeListColumn OperatorColumn;
    private TreeListColumn HiddenColumn7;
    private TreeListColumn HiddenColumn8;
    private TreeListColumn HiddenColumn9;
    /// <summary>
    /// Holds every shared repository item the columns and per-cell editors draw on.
    /// </summary>
    private PersistentRepository _PersistentRepository;
    private RepositoryItemInputEdit _repositoryString;
    private RepositoryItemInputEdit _repositoryNumeric;
    private RepositoryItemInputEdit _repositoryDecimal;
    private RepositoryItemInputEdit _repositoryMonthYear;
    /// <summary>
    /// Template copied with Assign into a fresh checked combo for each contains cell.
    /// </summary>
    private RepositoryItemCheckedComboBoxEdit _repositoryLookupCheck;
    private RepositoryItemCheckEdit _repositorySelect;
    private RepositoryItemImageComboBoxEx _repositoryBoolean;
    /// <summary>
    /// Template copied with Assign into a fresh lookup editor for each list cell.
    /// </summary>
    private RepositoryItemLookDynEdit _repositoryLookupCombo;
    /// <summary>
    /// Template copied with Assign into a fresh operator combo for each cell.
    /// </summary>
    private RepositoryItemComboBox _repositoryOperator;
    private TreeListColumn SortDisplayColumn;
    private TreeListColumn SortDisplayActiveColumn;
    private RepositoryItemComboBox _repositorySortOrder;
    /// <summary>
    /// Row state icons, used by index 0, 1 and 2 as set in the node handlers.
    /// </summary>
    private ImageCollection _StateImages;
    private RepositoryItemInputEdit _repositoryDays;
    /// <summary>
    /// Not set as any column's editor. RepositoryItemsForBetween copies it for each cell, and it
    /// carries the popup handlers wired in the constructor.
    /// </summary>
    private RepositoryItemPopupContainerEdit _repositoryBetween;
    private RepositoryItemColorEdit _repositoryColor;
    private RepositoryItemDateEdit _repositoryDate;
    private RepositoryItemDateEdit _repositoryDateTime;
    private ToolTipController _ToolTipController;
    private RepositoryItemInputEdit _repositoryAlpha;
    #endregion
  }
}
