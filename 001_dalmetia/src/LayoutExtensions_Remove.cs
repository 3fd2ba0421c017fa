/*
 * Removes a control from a LayoutControl by passing its Name to RemoveControlByName, so matching
 * follows the name rather than the control reference, and the result is whatever that call
 * returns.
 */
using DevExpress.XtraLayout;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LayoutExtensions_Remove
    {
        /// <summary>
        /// 移除/response某layout中的控件
        /// 如果layout没有与控件相关的Entity，则返回false
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool RemoveControlEx(this LayoutControl instance, Control control)
        {
            return instance.RemoveControlByName(control.Name);
        }
    }
}
