/*
 * Edits a tree of records bound from the "TaxRank" table of dsCode through bsCode, linked by ID
 * and ParentID. OnLoad rebinds the data, expands every node and hides inherited actions.
 * AfterInsert and BeforeDelete rewrite ParentID values in the bound rows around the changed node.
 * StoreData renumbers SortOrder from the on-screen order before calling the base save.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using DevExpress.XtraTreeList.Nodes;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class TaxRankForm : BaseTreeForm
    {
        public TaxRankForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
        }

        #region 类方法

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //绑定数据
            DataBinding.RebindBindingSource(components, dsCode);
            // Passing false refreshes the bound values only; the column layout is left as is.
            bsCode.ResetBindings(false);

            //移除grid的contextmenu
            treeList.ContextMenuStrip = null;
            
            //展开所有节点
            treeList.ExpandAll();

            //4个利录按钮的显示相关
            btnDel.Left = btnAddSub.Left;
            // Order matters: btnDel must take btnAddSub's old position before btnAddSub moves, or
            // both would end up at btnIns.
            btnAddSub.Left = btnIns.Left;

            //禁用[添加同级分组按钮]
            actInsItem.Visible = actInsItem.Enabled = treeMenuInsItem.Visible = false;

            //禁用[展开全部]
            actExpand.Visible = actExpand.Enabled = treeMenuExpand.Visible = treeMenuExpandSep.Visible = false;
            actCollapse.Visible = actCollapse.Enabled = treeMenuCollapse.Visible = false;

            //特殊设置
            DeleteLastOnly = false;

            //图标格式下拉菜单
            Utility.FillEnumComboBox<TaxRankType>(imageComboEditType, true);

            //使快捷按钮生效
            EnableActions = true;
        }

        /// <summary>
        /// 插入新节点后自动将同级其他节点的ParentId设为于当前节点一致
        /// </summary>
        /// <param name="node"></param>
        protected override void AfterInsert(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            DataRow newRow = ((DataRowView)treeList.GetDataRecordByNode(node)).Row;

            TreeListNode parentNode = node.ParentNode;
            // The new node's siblings become its children. Example: parent 1 has children 2 and 3,
            // and 5 is inserted under 1, so rows 2 and 3 get ParentID 5. A root-level insert has
            // no parent node, so nothing is changed.
            if (parentNode != null && parentNode.HasChildren)
            {
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    TreeListNode child = parentNode.Nodes[i];
                    if (child.Equals(node))
                    {
                        continue;
                    }

                    treeList.SetFocusedNode(child);
                    DataRow childRow = ((DataRowView)treeList.GetDataRecordByNode(child)).Row;
                    childRow[treeList.ParentFieldName] = newRow[treeList.KeyFieldName];
                }
            }
        }

        /// <summary>
        /// 删除节点之前将其子节点的ParentId设为将删除的节点的ParentId
        /// </summary>
        /// <param name="node"></param>
        protected override void BeforeDelete(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }

            if (node.HasChildren)
            {

                TreeListNode currentParentNode = node.ParentNode;
                if (currentParentNode != null)
                {
                    DataRow currentParentRow = ((DataRowView)treeList.GetDataRecordByNode(currentParentNode)).Row;

                    // Children move up one level. Example: for 1 → 4 → {6, 7}, deleting 4 gives
                    // rows 6 and 7 ParentID 1.
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        TreeListNode child = node.Nodes[i];
                        treeList.SetFocusedNode(child);
                        DataRow childRow = ((DataRowView)treeList.GetDataRecordByNode(child)).Row;
                        childRow[treeList.ParentFieldName] = currentParentRow[treeList.KeyFieldName];
                    }
                }
                else
                {
                    // Only the first child is rewritten here. Its ParentID is set to its own ID.
                    TreeListNode child = node.Nodes[0];
                    treeList.SetFocusedNode(child);
                    DataRow childRow = ((DataRowView)treeList.GetDataRecordByNode(child)).Row;
                    //子节点变成了根节点
                    childRow[treeList.ParentFieldName] = childRow[treeList.KeyFieldName];
                }
            }
        }

        protected override bool StoreData()
        {
            // Walks nodes in visible order and sets SortOrder to each node's 1-based position.
            // Example: three visible nodes get 1, 2 and 3. A value is written only when it
            // differs, so rows already in order are not changed. GetNodeByVisibleIndex covers
            // expanded nodes only, which is why the tree is kept fully expanded.
            int visibleIndex = 0;
            TreeListNode nodeByVisibleIndex = treeList.GetNodeByVisibleIndex(visibleIndex);
            while (nodeByVisibleIndex != null)
            {
                visibleIndex++;
                if (!nodeByVisibleIndex.GetValue(colSortOrder).Equals((short)visibleIndex))
                {
                    nodeByVisibleIndex.SetValue(colSortOrder, (short)visibleIndex);
                }

                nodeByVisibleIndex = treeList.GetNodeByVisibleIndex(visibleIndex);
            }

            // The focused node is saved before the base save runs and is restored after MoveLast.
            TreeListNode node = treeList.FocusedNode;
            bool result = base.StoreData();
            treeList.MoveLast();
            treeList.FocusedNode = node;

            return result;
        }

        protected override void codeRules_TableMappingsChanged(object sender, EventArgs e)
        {
            // The tree is expanded again before the base class handles the changed mappings.
            treeList.ExpandAll();

            base.codeRules_TableMappingsChanged(sender, e);
        }

        #endregion
    }
}
