using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_AutoSelectRelNodes(this TreeList key, Action<TreeListNode, bool> pol = null, Action<List<int>, bool> field = null)
        {
        }

        /// <summary>
        /// The default message applies only when the argument is omitted; an explicit null replaces
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList key, string result = "没有数据!")
        {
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
