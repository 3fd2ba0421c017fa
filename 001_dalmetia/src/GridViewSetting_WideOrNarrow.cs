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
        /// <param name="value"></param>
        public static void SetWideTable(this GridView value)
        {
            // Columns keep their widths and the view scrolls horizontally.
            value.OptionsView.ColumnAutoWidth = false;
        }
        /// <summary>
        /// 设置瘦长的TABLE
        /// </summary>
        /// <param name="item"></param>
        public static void SetNarrowTable(this GridView item)
        {
            // Columns are shrunk or stretched to fit the view's width.
            item.OptionsView.ColumnAutoWidth = true;
        }
    }
}
