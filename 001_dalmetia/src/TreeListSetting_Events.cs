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
        /// <summary>
        /// The defaults 50 and null are copied into each calling assembly at compile time, so
        /// changing them needs those callers rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_CustomDrawRowIndicator(this TreeList param, int min_token = 50, string c = null)
        {
            // As the GridView binder: the width is set on every paint, nodes show their visible
            // position from 1, or c when it is not empty.
            param.CustomDrawNodeIndicator += (sender, e) =>
            {
                try
                {
                    param.IndicatorWidth = min_token;
                    var info = (IndicatorObjectInfoArgs)e.ObjectArgs;
                    info.DisplayText = string.IsNullOrEmpty(c) ? (param.GetVisibleIndexByNode(e.Node) + 1).ToString() : c;
                }
                catch { }
            };
        }

        /// <summary>
        /// A callback left out does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_AutoSelectRelNodes(this TreeList key, Action<TreeListNode, bool> pol = null, Action<List<int>, bool> field = null)
        {
            new TreeListAutoRelSelector(key, pol ?? ((n, b) => { }), field ?? ((l, b) => { })) { _IdSet = new HashSet<int>() }.BindEvent_AutoSelectRelNodes();
        }

        /// <summary>
        /// The default message applies only when the argument is omitted; an explicit null replaces
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList key, string result = "没有数据!")
        {
            // Drawn as the GridView binder draws it, while the tree has no nodes.
            key.CustomDrawEmptyArea += (sender, e) =>
            {
                if (key.Nodes.Count > 0) return;
                var vFont = new Font("宋体", 10);
                var vCount = TextUtils.GetStringSize(result, vFont).Width + 5;
                e.Graphics.DrawString(result, vFont, new SolidBrush(Color.Gray), new Point(e.Bounds.X + vCount, e.Bounds.Y + e.Bounds.Height / 2));
            };
        }

        /// <summary>
        /// Runs once per AppDomain before first use, with InsertParam first and NewGetter last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TreeListSetting_Events()
        {
            States.WrapperThreadStatus.InsertParam();
            DisableList();
            OrderList();
            States.StatusThreadStatus.NewGetter();
        }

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
