/*
 * Empties a DevExpress ListBoxControl by removing items one at a time from the last index down, so
 * removals never shift the indexes still to visit.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;


namespace dalmetia
{
    public static class ListBoxControlExtensions
    {
        /// <summary>
        /// 清空所有条目
        /// </summary>
        /// <param name="listBox"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearAllItems(this ListBoxControl listBox)
        {

            for (var i = listBox.Items.Count - 1; i >= 0; i--)
            {
                listBox.Items.RemoveAt(i);
            }

        }
    }

}
