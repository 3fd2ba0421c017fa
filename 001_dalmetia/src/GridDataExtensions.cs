using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridDataExtensions
    {
        /// <summary>
        /// 列のフッター集計値 (集計なしは null)
        /// </summary>
        public static object GetFooterItemValue(this GridColumn col)
        {
            return col.SummaryItem.SummaryValue;
        }

        /// <summary>
        /// データソースの行番号から行オブジェクトへ
        /// </summary>
        public static IEnumerable<object> SelectionList(this List<int> dataSourceIndexes, GridView view)
        {
            // Lazy: each row is resolved when enumerated, against the view's state at that moment.
            foreach (var idx in dataSourceIndexes)
            {
                // GetRowHandle turns a data-source index into the view's row handle, which differs
                // from the index once the view is sorted or filtered.
                yield return view.GetRow(view.GetRowHandle(idx));
            }
        }
    }
}
