/*
 * Extension that moves a grid view's focus to its last row, passing through the new-item row
 * first; any exception is swallowed silently.
 */
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridViewExtensions_MoveToLast
    {
        public static void ScrollToLast(this GridView view)
        {
            try
            {
                view.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
                // With five rows this focuses handle 4.
                view.FocusedRowHandle = view.RowCount - 1;
            }
            catch
            {
            }
        }
    }

}
