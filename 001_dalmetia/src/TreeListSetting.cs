using System;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using System.Linq;
using dalmetia;
using System.Windows.Forms;
using dalmetia.Configuration;
using bstcs;
using DevExpress.Utils;
using DevExpress.XtraTreeList;

namespace dalmetia
{
    /// <summary>
    /// TreeList Configuration
    /// </summary>
    public class TreeListSetting
    {
        /// <summary>
        /// Dynamic Configuration
        /// </summary>
        public static void Setting(TreeList first, bool iscont = false)
        {
            #region Configuration TreeList Appearance
            // Each call attaches new event handlers, so calling it twice on one tree makes every
            // handler run twice. With iscont false, the Delete key also removes the focused node.
            first.OptionsBehavior.ImmediateEditor = false;
            first.OptionsView.EnableAppearanceEvenRow = true;
            first.OptionsView.EnableAppearanceOddRow = true;
            #endregion

            #region Configure TreeList Behaviour

            //TreeList layout
            first.OptionsView.ShowIndentAsRowStyle = true;
            first.OptionsBehavior.AutoNodeHeight = true;

            // One bold 14 pt font is shared by every parent-node cell of this tree.
            Font parentFont = new Font("Microsoft YaHei", 14, FontStyle.Bold);

            // TreeList Editing Configuration
            first.OptionsBehavior.KeepSelectedOnClick = false;
            first.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            first.OptionsSelection.EnableAppearanceFocusedRow = false;
            first.OptionsView.ShowCheckBoxes = true;
            first.OptionsView.ShowColumns = true;
            first.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;

            // Column 0 is touched from here on, so the tree must already have at least one column.
            first.OptionsBehavior.AutoChangeParent = true;
            // 每列单元格对象.
            first.Columns[0].OptionsColumn.AllowEdit = true;
            first.Columns[0].OptionsColumn.ReadOnly = false;
            first.Columns[0].OptionsColumn.AllowFocus = true;


            //设置父节点不能选中
            first.BeforeCheckNode += (o, init) =>
            {
                // Only leaf nodes can be checked by the user. A node with children refuses the
                // check, but the clicked node still takes focus either way.
                if (init.Node.HasChildren)
                {
                    init.CanCheck = false;
                }
                init.Node.Focused = true;
                first.SetFocusedNode(init.Node);
            };

            // Nodes with at least one child are drawn in the bold parent font, and leaves keep the
            // default font.
            first.NodeCellStyle += (o, k) =>
            {
                if (k.Node.FirstNode != null)
                {
                    k.Appearance.Font = parentFont;
                }
            };
            #endregion

            #region TreeList Shortkeys
            // When iscont is true, no Delete-key handler is attached.
            if (!iscont)
            {
                first.Refresh();
                first.KeyDown += (o, init) =>
                {
                    if (init.KeyCode == Keys.Delete)
                    {
                        RemoveFocusedNode(first, init);
                    }
                };
            }
            #endregion
            #region Catalog Tree Configuration
            first.BeforeFocusNode += (o, init) =>
            {
                // BeforeFocusNode can arrive with no node, so stop before touching it.
                if (init.Node == null)
                {
                    return;
                }
                first.SetFocusedNode(init.Node);
                // The focused node's "num" value is copied into the tree's Name. Nodes without a
                // value leave the previous Name in place.
                if (init.Node.GetValue("num") != null)
                {
                    string counter = init.Node.GetValue("num").ToString();
                    first.Name = counter;
                }
            };

            #endregion
        }
        /// <summary>
        /// Set Style
        /// </summary>
        public static void SetTableScene(TreeList init, ETableSubject result)
        {
            #region Configure TreeList Editing

            // Every call adds handlers, so switching scenes on one tree keeps the handlers added
            // by earlier scenes.
            switch (result)
            {
                // Read-only catalog: no editing, recursive checking on, no grid lines, and
                // filtering allowed with the filter panel hidden.
                case ETableSubject.OnlyRead:
                    init.OptionsBehavior.Editable = false;
                    init.OptionsBehavior.AllowRecursiveNodeChecking = true;
                    init.OptionsView.AutoWidth = false;
                    init.OptionsView.ShowAutoFilterRow = false;
                    init.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                    init.OptionsView.ShowCheckBoxes = true;
                    init.OptionsView.ShowColumns = true;
                    init.OptionsBehavior.EnableFiltering = true;
                    init.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;//不显示过滤器
                       
                    init.OptionsView.ShowHorzLines = false;
                    init.OptionsView.ShowIndicator = true;
                    init.OptionsView.ShowVertLines = false;
                    init.OptionsSelection.MultiSelect = true;

                    init.SelectImageList = CatalogAppResource.CheckBoxesImages;
                    // The indicator column is 80 pixels wide.
                    init.IndicatorWidth = 80;
                    AutoFollowCheck(init);
                    // Same rule as in Setting: parents cannot be checked, and the clicked node
                    // takes focus.
                    init.BeforeCheckNode += (o, kas) =>
                    {
                        if (kas.Node.HasChildren)
                        {
                            kas.CanCheck = false;
                        }
                        kas.Node.Focused = true;
                        init.SetFocusedNode(kas.Node);
                    };
                    break;
                // Same as OnlyRead but without recursive checking, AutoWidth, filtering and the
                // hidden horizontal lines. Vertical lines are still hidden.
                case ETableSubject.ReadCanCopy:

                    init.OptionsBehavior.Editable = false;
                    init.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                    init.OptionsView.ShowCheckBoxes = true;
                    init.OptionsView.ShowColumns = true;
                    init.OptionsView.ShowVertLines = false;
                    init.OptionsSelection.MultiSelect = true;

                    init.SelectImageList = CatalogAppResource.CheckBoxesImages;
                    init.OptionsView.ShowIndicator = true;
                    init.IndicatorWidth = 80;
                    AutoFollowCheck(init);
                    init.BeforeCheckNode += (o, kas) =>
                    {
                        if (kas.Node.HasChildren)
                        {
                            kas.CanCheck = false;
                        }
                        kas.Node.Focused = true;
                        init.SetFocusedNode(kas.Node);
                    };
                    break;
                // Editable mode: no check boxes, column 0 editable, and Delete removes the focused
                // node.
                case ETableSubject.CanEdit:

                    init.OptionsBehavior.Editable = true;
                    init.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
                    init.OptionsSelection.EnableAppearanceFocusedRow = false;
                    init.OptionsView.ShowCheckBoxes = false;
                    init.OptionsView.ShowColumns = true;
                    init.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
                    init.OptionsView.ShowIndentAsRowStyle = true;

                    init.OptionsBehavior.AutoChangeParent = true;
                    // 每列单元格对象
                    init.Columns[0].OptionsColumn.AllowEdit = true;
                    init.Columns[0].OptionsColumn.ReadOnly = false;
                    init.Columns[0].OptionsColumn.AllowFocus = true;

                    init.KeyDown += (o, e) =>
                    {
                        if (e.KeyCode == Keys.Delete)
                        {
                            RemoveFocusedNode(init, e);
                        }
                    };
                    break;
                // Other values leave the tree unchanged.
                default:
                    break;
            }
            #endregion

        }
        /// <summary>
        /// Monitor for updating the catalog tree
        /// </summary>
        public static void AutoFollowCheck(TreeList var1)
        {
            // After a check, the node's whole subtree is set to the node's new state, and then the
            // direct parent is updated. Example: parent P has children A and B, both checked.
            // Unchecking A leaves P checked because B still is, and unchecking B as well clears P.
            var1.AfterCheckNode += (o, kvs) =>
            {
                // Captured once, so every descendant receives the state the node had right after
                // the click.
                bool isChecked = kvs.Node.Checked;
                Action<TreeListNodes> checkChildren = null;
                checkChildren = children =>
                {
                    foreach (TreeListNode child in children)
                    {
                        child.Checked = isChecked;
                        checkChildren(child.Nodes);
                    }
                };
                TreeListNodes nodes = kvs.Node.Nodes;
                // If setting a descendant throws, the node itself is unchecked, and the parent
                // step below then runs as it would for an unchecked node.
                try
                {
                    checkChildren(nodes);
                }
                catch (Exception)
                {
                    kvs.Node.Checked = false;
                }
                #region Parent control child moniting
                // A checked node checks only its direct parent; higher ancestors are not touched
                // here.
                if (kvs.Node.Checked)
                {
                    if (kvs.Node.ParentNode != null)
                    {
                        kvs.Node.ParentNode.Checked = true;
                    }
                    return;
                }

                // An unchecked node leaves its parent checked only while some sibling is still
                // checked.
                if (kvs.Node.ParentNode != null)
                {
                    kvs.Node.ParentNode.Checked = kvs.Node.ParentNode.Nodes.Cast<TreeListNode>().Any(n => n.Checked);
                }
                #endregion
            };
        }
        /// <summary>
        /// Delete Event
        /// </summary>
        private static void RemoveFocusedNode(object sender, object args)
        {
            // Only a TreeList sender is handled, and the args are not read.
            var item = sender as TreeList;
            if (item != null)
            {
                var FocusedNode = item.FocusedNode;

                // Deletion happens only when a node is focused and GetTreeListFocuNode returns
                // anything other than "none".
                if (FocusedNode != null && EnterInvoker.GetTreeListFocuNode(FocusedNode) != "none")//向下能查询
                {
                    //指定删除
                    item.DeleteNode(FocusedNode);
                    // After a deletion, the first root node is unchecked if any root remains.
                    if (item.Nodes.Count > 0)
                    {
                        item.Nodes[0].Checked = false;
                    }
                }
            }

        }
        /// <summary>
        /// Configuration of the full check tree in any case
        /// </summary>
        public static void ApplyCatShow(TreeList asset, bool iscounter = true)
        {
            //TreeList layout;
            asset.OptionsView.ShowIndentAsRowStyle = true;
            // Full check-tree look with recursive checking. With iscounter true, focusing a node
            // copies its "num" value into the tree's Name; with false, the Name is left alone.
            asset.OptionsBehavior.AutoNodeHeight = true;
            asset.SelectImageList = CatalogAppResource.CheckBoxesImages;
            asset.OptionsView.ShowIndicator = false;

            asset.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            asset.OptionsView.EnableAppearanceEvenRow = true;
            asset.OptionsView.EnableAppearanceOddRow = true;
            asset.OptionsBehavior.ImmediateEditor = false;
            asset.OptionsBehavior.AutoChangeParent = true;
            asset.OptionsView.ShowHorzLines = false;//隐藏横向表格线
            asset.OptionsView.ShowVertLines = false;//隐藏纵向表格线
            asset.OptionsView.AutoWidth = false;//禁止AutoWidth
            asset.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            asset.OptionsView.ShowCheckBoxes = true;
            asset.OptionsSelection.MultiSelect = true;
            asset.OptionsBehavior.EnableFiltering = true;
            asset.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;//不显示过滤器
            asset.OptionsBehavior.AllowRecursiveNodeChecking = true;  // Parent node and children set.
                                                                      // 父节点选中（子节点的checked = true） .
                                                                      // 子节点不选中父节点的checkstate = null

            asset.OptionsView.ShowColumns = true;

            if (iscounter)
            {
                // Stores the focused node's "num" value in the tree's Name, as in Setting. Each
                // call adds another handler.
                asset.BeforeFocusNode += (o, e) =>
                {
                    asset.SetFocusedNode(e.Node);
                    if (e.Node == null)
                    {
                        return;
                    }
                    if (e.Node.GetValue("num") != null)
                    {
                        string consumer = e.Node.GetValue("num").ToString();
                        asset.Name = consumer;
                    }
                };
            }
        }
        /// <summary>
        /// Show All Settings
        /// </summary>
        public static void ApplyFullShow(TreeList asset)
        {
            // Same look as ApplyCatShow but without recursive node checking. "num" tracking is
            // always on, and any node, parent or leaf, can be checked.
            asset.OptionsView.ShowIndentAsRowStyle = true;
            asset.OptionsBehavior.AutoNodeHeight = true;
            asset.SelectImageList = CatalogAppResource.CheckBoxesImages;
            asset.OptionsView.ShowIndicator = false;

            asset.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            asset.OptionsView.EnableAppearanceEvenRow = true;
            asset.OptionsView.EnableAppearanceOddRow = true;
            asset.OptionsBehavior.ImmediateEditor = false;
            asset.OptionsBehavior.AutoChangeParent = true;
            asset.OptionsView.ShowHorzLines = false;
            asset.OptionsView.ShowVertLines = false;
            asset.OptionsView.AutoWidth = false;
            asset.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            asset.OptionsView.ShowCheckBoxes = true;
            asset.OptionsSelection.MultiSelect = true;
            asset.OptionsBehavior.EnableFiltering = true;
            asset.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;   // Not show the filter 
            asset.OptionsView.ShowColumns = true;

            // Checking a node focuses it first, and no check is blocked here.
            asset.BeforeCheckNode += (o, kvs) =>
            {
                asset.SetFocusedNode(kvs.Node);
            };

            asset.BeforeFocusNode += (o, e) =>
            {
                asset.SetFocusedNode(e.Node);
                if (e.Node == null)
                {
                    return;
                }
                if (e.Node.GetValue("num") != null)
                {
                    string consumer = e.Node.GetValue("num").ToString();
                    asset.Name = consumer;
                }
            };
        }

        /// <summary>
        /// Table usage mode
        /// </summary>
        public enum ETableSubject
        {
            /// <summary>
            /// OnlyRead and ReadCanCopy both keep the tree non-editable with check boxes, while
            /// CanEdit turns the check boxes off.
            /// </summary>
            OnlyRead = 0,
            ReadCanCopy = 1,
            CanEdit = 2,
        }
    }
}
