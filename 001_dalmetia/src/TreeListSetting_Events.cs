/*
 * Attaches handlers to a DevExpress TreeList: numbered row indicators, a gray message while the
 * tree is empty, and automatic selection of related nodes through TreeListAutoRelSelector. The two
 * drawing binders add a new handler on every call and never remove earlier ones.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class TreeListSetting_Events
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_CustomDrawRowIndicator(this TreeList treeList, int indicatorWidth = 50, string displayText = null)
        {
            // As the GridView binder: the width is set on every paint, nodes show their visible
            // position from 1, or displayText when it is not empty.
            treeList.CustomDrawNodeIndicator += (sender, e) =>
            {
                // Any exception is swallowed, so a failed cast or lookup leaves the indicator as
                // it was instead of breaking the paint.
                try
                {
                    treeList.IndicatorWidth = indicatorWidth;
                    // Throws InvalidCastException, caught below, when ObjectArgs is not indicator
                    // info.
                    var info = (IndicatorObjectInfoArgs)e.ObjectArgs;
                    // Example: the third visible node has index 2 and shows "3". A non-empty
                    // displayText replaces the number on every node.
                    info.DisplayText = string.IsNullOrEmpty(displayText) ? (treeList.GetVisibleIndexByNode(e.Node) + 1).ToString() : displayText;
                }
                catch { }
            };
        }

        /// <summary>
        /// A callback left out does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_AutoSelectRelNodes(this TreeList treeList, Action<TreeListNode, bool> selectWithCounting = null, Action<List<int>, bool> customizeParentId = null)
        {
            // Null callbacks become no-op lambdas, so the selector can call them without null
            // checks. Each call builds a new selector with its own empty id set.
            new TreeListAutoRelSelector(treeList, selectWithCounting ?? ((n, b) => { }), customizeParentId ?? ((l, b) => { })) { _IdSet = new HashSet<int>() }.BindEvent_AutoSelectRelNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList treeList, string message = "没有数据!")
        {
            // Drawn as the GridView binder draws it, while the tree has no nodes.
            treeList.CustomDrawEmptyArea += (sender, e) =>
            {
                // Draws nothing once any top-level node exists.
                if (treeList.Nodes.Count > 0) return;
                var vFont = new Font("宋体", 10);
                // The text starts at its own measured width plus 5 pixels from the area's left
                // edge, at the vertical middle. A 60-pixel message in an area at X 0 is drawn from
                // X 65.
                var vCount = TextUtils.GetStringSize(message, vFont).Width + 5;
                e.Graphics.DrawString(message, vFont, new SolidBrush(Color.Gray), new Point(e.Bounds.X + vCount, e.Bounds.Y + e.Bounds.Height / 2));
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TreeListSetting_Events()
        {
            // InsertParam runs first, then the two empty hooks, then
            // States.StatusThreadStatus.NewGetter.
            States.WrapperThreadStatus.InsertParam();
            DisableList();
            OrderList();
            States.StatusThreadStatus.NewGetter();
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExcludeList()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisableList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderList()
        {
        }
    }
}
