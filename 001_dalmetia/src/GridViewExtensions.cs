/*
 * GridView extension methods that each change view state directly: clearing the selection inside
 * one BeginSelection/EndSelection batch, turning on a footer with a count summary for every
 * column, and rebinding the GridControl's data source between BeginSort and EndSort with an
 * optional focused row. The methods share no state, and they may be called in any order.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static System.Runtime.CompilerServices.MethodImplOptions;
using System.Runtime.CompilerServices;


namespace dalmetia
{
    public static class GridViewExtensions
    {
        /// <summary>
        /// 取消所有选中的行操作
        /// </summary>
        /// <param name="view"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnselectAll(this GridView view)
        {
            // GetSelectedRows hands back row handles and is read before anything changes, so
            // unselecting rows inside the loop does not alter the array being walked.
            var list = view.GetSelectedRows();

            // BeginSelection and EndSelection group the changes, so the view applies them once at
            // EndSelection rather than once per row.
            view.BeginSelection();
            
            foreach (var item in list)
            {
                // Negative handles are skipped; only handles of 0 and up reach UnselectRow.
                if (item >= 0)
                {
                    view.UnselectRow(item);
                }
            }

            view.EndSelection();

            // This runs after the batch has closed and passes GridControl.InvalidRowHandle, a
            // handle that names no data row.
            view.SelectRow(DevExpress.XtraGrid.GridControl.InvalidRowHandle);

        }

        /// <summary>
        /// 自动添加统计记录行
        /// </summary>
        /// <param name="instance"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoAddStatColumn(this GridView instance)
        {
            // The footer must be visible, or the column summaries set below are not shown.
            instance.OptionsView.ShowFooter = true;
            instance.OptionsCustomization.AllowGroup = false;
            instance.OptionsNavigation.EnterMoveNextColumn = true;

            GridColumn[] colArray = new GridColumn[instance.Columns.Count];
            // Length is Columns.Count at entry. For a view with 3 columns, all 3 get a Count
            // summary, so each footer cell shows the number of rows.
            for (int i = 0; i < colArray.Length; i++)
            {
                instance.Columns[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                colArray[i] = instance.Columns[i];
            }
        }

        /// <summary>
        /// 刷新数据源
        /// </summary>
        /// <param name="view"></param>
        /// <param name="dataSource"></param>
        /// <param name="focusedRowHandle"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestRefreshDataSource(this GridView view, object dataSource, int focusedRowHandle = -1)
        {
            view.Focus();

            // The rebinding and the focus change sit between BeginSort and EndSort, so the view
            // finishes updating once, at EndSort.
            view.BeginSort();


            view.GridControl.DataSource = dataSource;


            // This is checked after the new source is bound, so RowCount is read from it. With 5
            // rows, handle 4 is focused, while 5 or the default -1 leave focus wherever the grid
            // puts it.
            if (focusedRowHandle >= 0 && focusedRowHandle < view.RowCount)
            {
                view.FocusedRowHandle = focusedRowHandle;
            }


            view.EndSort();
        }
    }
}
