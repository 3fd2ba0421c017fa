using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.WinExplorer;

namespace dalmetia
{
    /// <summary>
    /// Extension methods on GridView, called as view.SetWideTable() or view.SetNarrowTable() to
    /// apply a layout preset.
    /// </summary>
    public static class GridViewSetting_WideOrNarrow
    {
        /// <summary>
        /// 宽りのTABLE
        /// </summary>
        /// <param name="view"></param>
        public static void SetWideTable(this GridView view)
        {
            // Columns keep their widths and the view scrolls horizontally.
            view.OptionsView.ColumnAutoWidth = false;
        }
        /// <summary>
        /// 设置瘦长的TABLE
        /// </summary>
        /// <param name="view"></param>
        public static void SetNarrowTable(this GridView view)
        {
            // Columns are shrunk or stretched to fit the view's width.
            view.OptionsView.ColumnAutoWidth = true;
        }
    }
}
