/*
 * Configures DevExpress TreeList controls by setting view and behavior options and attaching
 * lambda handlers that capture the tree. Setting prepares a general editable check tree.
 * SetTableScene picks options from an ETableSubject mode. ApplyCatShow and ApplyFullShow give the
 * full check-tree look. AutoFollowCheck keeps check states consistent between a node, its
 * descendants and its parent. Focus handlers copy the focused node's "num" value into the tree's
 * Name, so Name holds the last value seen. The Delete key removes the focused node through
 * RemoveFocusedNode. Handlers are never detached, so calling these methods more than once on one
 * tree stacks them.
 */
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
        public static void Setting(TreeList treeList, bool disableDelete = false)
        {
            #region Configuration TreeList Appearance
            // Each call attaches new event handlers, so calling it twice on one tree makes every
            // handler run twice. With disableDelete false, the Delete key also removes the focused node.
            treeList.OptionsBehavior.ImmediateEditor = false;
            // Even and odd rows use separate appearances, so alternate rows can be told apart.
            treeList.OptionsView.EnableAppearanceEvenRow = true;
            treeList.OptionsView.EnableAppearanceOddRow = true;
            #endregion

            #region Configure TreeList Behaviour

            //TreeList layout
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            treeList.OptionsBehavior.AutoNodeHeight = true;

            // One font is created per call and shared by the NodeCellStyle handler below, which
            // applies it to every node that has children.
            Font parentFont = new Font("Microsoft YaHei", 14, FontStyle.Bold);

            // TreeList Editing Configuration
            treeList.OptionsBehavior.KeepSelectedOnClick = false;
            treeList.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            treeList.OptionsView.ShowCheckBoxes = true;
            treeList.OptionsView.ShowColumns = true;
            treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;

            treeList.OptionsBehavior.AutoChangeParent = true;
            // 每列单元格对象.
            treeList.Columns[0].OptionsColumn.AllowEdit = true;
            treeList.Columns[0].OptionsColumn.ReadOnly = false;
            treeList.Columns[0].OptionsColumn.AllowFocus = true;


            //设置父节点不能选中
            treeList.BeforeCheckNode += (o, e) =>
            {
                // A node with children refuses the check. Focus still moves to it, so clicking a
                // parent's box focuses the parent without toggling it.
                if (e.Node.HasChildren)
                {
                    e.CanCheck = false;
                }
                e.Node.Focused = true;
                treeList.SetFocusedNode(e.Node);
            };

            treeList.NodeCellStyle += (o, e) =>
            {
                // A non-null FirstNode means the node has at least one child. Such nodes are drawn
                // in the bold 14-point font.
                if (e.Node.FirstNode != null)
                {
                    e.Appearance.Font = parentFont;
                }
            };
            #endregion

            #region TreeList Shortkeys
            // When disableDelete is true, no Delete-key handler is attached.
            if (!disableDelete)
            {
                treeList.Refresh();
                // The tree itself is passed as the sender, so RemoveFocusedNode always receives a
                // TreeList here.
                treeList.KeyDown += (o, e) =>
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        RemoveFocusedNode(treeList, e);
                    }
                };
            }
            #endregion
            #region Catalog Tree Configuration
            treeList.BeforeFocusNode += (o, e) =>
            {
                // Leaving focus can yield no target node; in that case neither focus nor Name
                // changes.
                if (e.Node == null)
                {
                    return;
                }
                treeList.SetFocusedNode(e.Node);
                // For example, a node whose "num" cell is 12 sets the tree's Name to "12". A node
                // with a null "num" leaves the previous Name in place.
                if (e.Node.GetValue("num") != null)
                {
                    treeList.Name = e.Node.GetValue("num").ToString();
                }
            };

            #endregion
        }
        /// <summary>
        /// Set Style
        /// </summary>
        public static void SetTableScene(TreeList treeList, ETableSubject subject)
        {
            #region Configure TreeList Editing

            // OnlyRead and ReadCanCopy both make the tree read-only with check boxes,
            // multi-select, an 80-pixel indicator and AutoFollowCheck. OnlyRead also enables
            // recursive checking and filtering with the panel hidden, hides horizontal lines and
            // turns off AutoWidth. CanEdit makes the tree editable, hides check boxes and attaches
            // the Delete handler. Any other value leaves the tree unchanged.
            switch (subject)
            {
                case ETableSubject.OnlyRead:
                    treeList.OptionsBehavior.Editable = false;
                    treeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
                    treeList.OptionsView.AutoWidth = false;
                    treeList.OptionsView.ShowAutoFilterRow = false;
                    treeList.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                    treeList.OptionsView.ShowCheckBoxes = true;
                    treeList.OptionsView.ShowColumns = true;
                    treeList.OptionsBehavior.EnableFiltering = true;
                    treeList.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;//不显示过滤器
                       
                    treeList.OptionsView.ShowHorzLines = false;
                    treeList.OptionsView.ShowIndicator = true;
                    treeList.OptionsView.ShowVertLines = false;
                    treeList.OptionsSelection.MultiSelect = true;

                    treeList.SelectImageList = CatalogAppResource.CheckBoxesImages;
                    treeList.IndicatorWidth = 80;
                    AutoFollowCheck(treeList);
                    // If Setting was also called on this tree, its BeforeCheckNode handler runs
                    // too, so both block parents and move focus.
                    treeList.BeforeCheckNode += (o, e) =>
                    {
                        if (e.Node.HasChildren)
                        {
                            e.CanCheck = false;
                        }
                        e.Node.Focused = true;
                        treeList.SetFocusedNode(e.Node);
                    };
                    break;
                case ETableSubject.ReadCanCopy:

                    treeList.OptionsBehavior.Editable = false;
                    treeList.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                    treeList.OptionsView.ShowCheckBoxes = true;
                    treeList.OptionsView.ShowColumns = true;
                    treeList.OptionsView.ShowVertLines = false;
                    treeList.OptionsSelection.MultiSelect = true;

                    treeList.SelectImageList = CatalogAppResource.CheckBoxesImages;
                    treeList.OptionsView.ShowIndicator = true;
                    treeList.IndicatorWidth = 80;
                    AutoFollowCheck(treeList);
                    treeList.BeforeCheckNode += (o, e) =>
                    {
                        if (e.Node.HasChildren)
                        {
                            e.CanCheck = false;
                        }
                        e.Node.Focused = true;
                        treeList.SetFocusedNode(e.Node);
                    };
                    break;
                case ETableSubject.CanEdit:

                    treeList.OptionsBehavior.Editable = true;
                    treeList.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
                    treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
                    treeList.OptionsView.ShowCheckBoxes = false;
                    treeList.OptionsView.ShowColumns = true;
                    treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
                    treeList.OptionsView.ShowIndentAsRowStyle = true;

                    treeList.OptionsBehavior.AutoChangeParent = true;
                    // 每列单元格对象
                    treeList.Columns[0].OptionsColumn.AllowEdit = true;
                    treeList.Columns[0].OptionsColumn.ReadOnly = false;
                    treeList.Columns[0].OptionsColumn.AllowFocus = true;

                    // Unlike Setting, this mode has no option to leave the Delete key out.
                    treeList.KeyDown += (o, e) =>
                    {
                        if (e.KeyCode == Keys.Delete)
                        {
                            RemoveFocusedNode(treeList, e);
                        }
                    };
                    break;
                default:
                    break;
            }
            #endregion

        }
        /// <summary>
        /// Monitor for updating the catalog tree
        /// </summary>
        public static void AutoFollowCheck(TreeList treeList)
        {
            // After a node's check changes, every descendant gets the same state. The parent then
            // follows one level up: it is checked if the node is checked, and otherwise stays
            // checked only while some sibling is checked.
            treeList.AfterCheckNode += (o, e) =>
            {
                bool isChecked = e.Node.Checked;
                // The delegate is declared as null first so the lambda can refer to itself and
                // recurse into each child's Nodes.
                Action<TreeListNodes> checkChildren = null;
                checkChildren = children =>
                {
                    foreach (TreeListNode child in children)
                    {
                        child.Checked = isChecked;
                        checkChildren(child.Nodes);
                    }
                };
                TreeListNodes nodes = e.Node.Nodes;
                try
                {
                    checkChildren(nodes);
                }
                catch (Exception)
                {
                    // If the recursion throws, the node itself is unchecked. Descendants already
                    // visited keep the state they were given.
                    e.Node.Checked = false;
                }
                #region Parent control child moniting
                if (e.Node.Checked)
                {
                    if (e.Node.ParentNode != null)
                    {
                        e.Node.ParentNode.Checked = true;
                    }
                    return;
                }

                if (e.Node.ParentNode != null)
                {
                    // With children A and B both checked, unchecking A leaves the parent checked
                    // because B is checked. Unchecking B as well makes Any false and unchecks the
                    // parent. Cast lets LINQ's Any run over the node collection.
                    e.Node.ParentNode.Checked = e.Node.ParentNode.Nodes.Cast<TreeListNode>().Any(n => n.Checked);
                }
                #endregion
            };
        }
        /// <summary>
        /// Delete Event
        /// </summary>
        private static void RemoveFocusedNode(object sender, object args)
        {
            // If the sender is not a TreeList, the call does nothing.
            var treeList = sender as TreeList;
            if (treeList != null)
            {
                var FocusedNode = treeList.FocusedNode;

                // A node is deleted only when it is focused and EnterInvoker.GetTreeListFocuNode
                // returns something other than "none".
                if (FocusedNode != null && EnterInvoker.GetTreeListFocuNode(FocusedNode) != "none")//向下能查询
                {
                    //指定删除
                    treeList.DeleteNode(FocusedNode);
                    // After a deletion, the first root node is unchecked if any root nodes remain.
                    if (treeList.Nodes.Count > 0)
                    {
                        treeList.Nodes[0].Checked = false;
                    }
                }
            }

        }
        /// <summary>
        /// Configuration of the full check tree in any case
        /// </summary>
        public static void ApplyCatShow(TreeList treeList, bool trackNum = true)
        {
            //TreeList layout;
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            // Full check-tree look with recursive checking. With trackNum true, focusing a node
            // copies its "num" value into the tree's Name; with false, the Name is left alone.
            treeList.OptionsBehavior.AutoNodeHeight = true;
            treeList.SelectImageList = CatalogAppResource.CheckBoxesImages;
            treeList.OptionsView.ShowIndicator = false;

            treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            treeList.OptionsView.EnableAppearanceEvenRow = true;
            treeList.OptionsView.EnableAppearanceOddRow = true;
            treeList.OptionsBehavior.ImmediateEditor = false;
            treeList.OptionsBehavior.AutoChangeParent = true;
            treeList.OptionsView.ShowHorzLines = false;//隐藏横向表格线
            treeList.OptionsView.ShowVertLines = false;//隐藏纵向表格线
            treeList.OptionsView.AutoWidth = false;//禁止AutoWidth
            treeList.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            treeList.OptionsView.ShowCheckBoxes = true;
            treeList.OptionsSelection.MultiSelect = true;
            treeList.OptionsBehavior.EnableFiltering = true;
            treeList.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;//不显示过滤器
            treeList.OptionsBehavior.AllowRecursiveNodeChecking = true;  // Parent node and children set.
                                                                      // 父节点选中（子节点的checked = true） .
                                                                      // 子节点不选中父节点的checkstate = null

            treeList.OptionsView.ShowColumns = true;

            if (trackNum)
            {
                // This handler is attached only when trackNum is true. It calls SetFocusedNode
                // before the null check, unlike the handler in Setting.
                treeList.BeforeFocusNode += (o, e) =>
                {
                    treeList.SetFocusedNode(e.Node);
                    if (e.Node == null)
                    {
                        return;
                    }
                    if (e.Node.GetValue("num") != null)
                    {
                        treeList.Name = e.Node.GetValue("num").ToString();
                    }
                };
            }
        }
        /// <summary>
        /// Show All Settings
        /// </summary>
        public static void ApplyFullShow(TreeList treeList)
        {
            // These are the same view options as ApplyCatShow, but without recursive checking.
            // Name is always tracked, and parent nodes can be checked.
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            treeList.OptionsBehavior.AutoNodeHeight = true;
            treeList.SelectImageList = CatalogAppResource.CheckBoxesImages;
            treeList.OptionsView.ShowIndicator = false;

            treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            treeList.OptionsView.EnableAppearanceEvenRow = true;
            treeList.OptionsView.EnableAppearanceOddRow = true;
            treeList.OptionsBehavior.ImmediateEditor = false;
            treeList.OptionsBehavior.AutoChangeParent = true;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowVertLines = false;
            treeList.OptionsView.AutoWidth = false;
            treeList.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            treeList.OptionsView.ShowCheckBoxes = true;
            treeList.OptionsSelection.MultiSelect = true;
            treeList.OptionsBehavior.EnableFiltering = true;
            treeList.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;   // Not show the filter 
            treeList.OptionsView.ShowColumns = true;

            // This handler only moves focus. Unlike Setting and SetTableScene, it does not stop
            // parent nodes from being checked.
            treeList.BeforeCheckNode += (o, e) =>
            {
                treeList.SetFocusedNode(e.Node);
            };

            treeList.BeforeFocusNode += (o, e) =>
            {
                treeList.SetFocusedNode(e.Node);
                if (e.Node == null)
                {
                    return;
                }
                if (e.Node.GetValue("num") != null)
                {
                    treeList.Name = e.Node.GetValue("num").ToString();
                }
            };
        }

        /// <summary>
        /// Table usage mode
        /// </summary>
        public enum ETableSubject
        {
            /// <summary>
            /// The numeric values are fixed, so the integers 0, 1 and 2 map to these modes when
            /// cast.
            /// </summary>
            OnlyRead = 0,
            ReadCanCopy = 1,
            CanEdit = 2,
        }
    }
}
