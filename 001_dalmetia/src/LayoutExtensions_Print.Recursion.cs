using DevExpress.XtraLayout;
using System;

namespace dalmetia
{
    public static partial class LayoutExtensions_Print
    {
        /// <summary>
        /// 每深一层多一个制表符，组内的项逐个递归
        /// </summary>
        private static void Recursion(int depth, LayoutItem item)
        {
            // The indent is depth tabs. For example, depth 2 prints two tabs before the item's
            // text.
            Console.WriteLine(new string('\t', depth) + item.ToString());
            var group = item as LayoutControlGroup;
            if (group == null)
                return;
            for (int i = 0; i < group.Items.Count; i++)
            {
                // Only LayoutItem entries recurse. Other items print at the child indent without
                // descending.
                if (group.Items[i] is LayoutItem)
                    Recursion(depth + 1, (LayoutItem)group.Items[i]);
                else
                    Console.WriteLine(new string('\t', depth + 1) + group.Items[i].ToString());
            }
        }
    }
}
