using System;
using DevExpress.XtraLayout;

namespace dalmetia
{
    /// <summary>
    /// 遍历 LayoutControlGroup 的项与子分组
    /// </summary>
    public static class LayoutExtensions_Foreach
    {
        /// <summary>
        /// 深度优先逐项判断（子分组本身也是一项），返回第一个使 pred 为 true 的项，没有则返回 null
        /// </summary>
        public static BaseLayoutItem ForeachItem(this LayoutControlGroup group, Func<BaseLayoutItem, bool> pred)
        {
            for (int i = 0; i < group.Items.Count; i++)
            {
                var item = group.Items[i];
                // The item is tested before its children, so a matching group is returned ahead of
                // anything inside it.
                if (pred(item))
                    return item;
                // Non-group items give null here, and the search moves on to the next sibling.
                var found = (item as LayoutControlGroup)?.ForeachItem(pred);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// 从 start 开始先序访问每个分组，act 得到分组与层级（start 为 0 层）
        /// </summary>
        public static void ForeachGroup(this LayoutControlGroup root, Action<LayoutControlGroup, int> act, LayoutControlGroup start, int level = 0)
        {
            // Preorder: each group is passed before its subgroups, one level deeper each time.
            // Non-group items are not passed to act.
            act(start, level);
            for (int i = 0; i < start.Items.Count; i++)
            {
                if (start.Items[i] is LayoutControlGroup)
                    root.ForeachGroup(act, (LayoutControlGroup)start.Items[i], level + 1);
            }
        }

        /// <summary>
        /// 移除名称为 name 的控件及其所在的项，没有这样的控件时返回 false
        /// </summary>
        public static bool RemoveControlByName(this LayoutControl layout, string name)
        {
            var item = layout.FindLayoutItemByControlNameEx(name);
            // When no item holds a control of that name, nothing is removed.
            if (item == null)
                return false;
            layout.Remove(item);
            layout.Controls.Remove(item.Control);
            return true;
        }
    }
}
