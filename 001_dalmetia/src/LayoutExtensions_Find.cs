using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace dalmetia
{
    public static class LayoutExtensions_Find
    {
        /// <summary>
        /// 按照指定的Entity配置项进行查找，找到返回指定类型的Entity，如：
        /// BindingInfo info2 = efp11.GetEntityConfig();
        /// var entity = lc1.FindLayoutItemEx<LayoutControlItem>(info.Controlname);
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lc"></param>
        /// <param name="strItemName">名称，可以在定制器规划ySON配置中查看</param>
        /// <returns></returns>
        public static T FindLayoutItemEx<T>(this LayoutControl lc, string strItemName)
        {
            // A null layout or an empty name returns default(T) before the tree is walked, so a
            // null layout never reaches Root.
            if (lc == null || strItemName == null || strItemName == "")
                return default(T);
            BaseLayoutItem oRet = lc.Root.ForeachItem((o) =>
            {
                if (o.Name == strItemName)
                    return true;
                return false;
            });
            if (oRet == null)
                return default(T);
            // The double cast lets any T compile, but a T that the found item is not throws
            // InvalidCastException here.
            return (T)(object)oRet;
        }

        /// <summary>
        /// 查找指定控件的Layout的item，如果指定名称的是非控件，则返回null
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="strControlName"></param>
        /// <returns></returns>
        public static LayoutControlItem FindLayoutItemByControlNameEx(this LayoutControl instance, string strControlName)
        {
            // Unlike FindLayoutItemEx there is no null guard, so a null layout throws on Root.
            BaseLayoutItem oRet = instance.Root.ForeachItem((o) =>
            {
                // Only items holding a control can match, so groups and empty spaces are passed
                // over and Control.Name is never read on null.
                if (o is LayoutControlItem && ((LayoutControlItem)o).Control != null && ((LayoutControlItem)o).Control.Name == strControlName)
                    return true;
                return false;
            });
            if (oRet == null)
                return null;
            else
                return (LayoutControlItem)oRet;
        }

        /// <summary>
        /// 查找LayoutControlItem引用的控件，如果控件找不到，则返回null
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static LayoutControlItem FindLayoutItemByControlEx(this LayoutControl instance, Control control)
        {
            return instance.Root.ForeachItem((o) =>
            {
                // The match is by Name, not by reference, so another control with the same name
                // also matches; control.Name is read for every item with a control.
                if (o is LayoutControlItem && ((LayoutControlItem)o).Control != null && ((LayoutControlItem)o).Control.Name == control.Name)
                    return true;
                return false;
            }) as LayoutControlItem;
        }

        /// <summary>
        /// 查找指定控件容器内的控件，如
        /// var lci = lc1.FindControlEx<LayoutControlItem>("控件名称")
        /// 如果指定名称是非控件，则返回null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <param name="strControlName"></param>
        /// <returns></returns>
        public static T FindControlEx<T>(this LayoutControl instance, string strControlName)
        {
            BaseLayoutItem oRet = instance.Root.ForeachItem((o) =>
            {
                // The type check runs before the name check, so a control with the right name but
                // another type is skipped and the walk goes on.
                if (o is LayoutControlItem && ((LayoutControlItem)o).Control is T)
                {
                    LayoutControlItem v = (LayoutControlItem)o;
                    if (v.Control.Name == strControlName)
                        return true;
                }
                return false;
            });
            if (oRet == null)
                return default(T);
            // Returns the control itself, not the item holding it.
            return (T)(object)((LayoutControlItem)oRet).Control;
        }

        /// <summary>
        /// 通常机制下，带标题的控件container是LayoutControlItem
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static LayoutControlItem GetLayoutItem(this LayoutControl instance, Control control)
        {
            // Same name-based lookup as FindLayoutItemByControlEx, so the result may hold a
            // different control with the same name.
            return instance.FindLayoutItemByControlEx(control);
        }

        /// <summary>
        /// 获得指定container控件在当前分组下的Item，如果没有则返回null
        /// 这个函数用在计算出realIndex后需要用到
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static LayoutControlItem GetLayoutItemInGroup(this LayoutControlGroup instance, Control control)
        {
            // Only direct children of this group are checked, nested groups are not searched, and
            // the control is compared by reference.
            for (int i = 0; i < instance.Items.Count; i++)
            {
                if (instance.Items[i] is LayoutControlItem && ((LayoutControlItem)instance.Items[i]).Control == control)
                    return (LayoutControlItem)instance.Items[i];
            }
            return null;//需要调用端判断
        }

    }

}
