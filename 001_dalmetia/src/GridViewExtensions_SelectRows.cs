/*
 * Maps a grid's selected row handles to data-source indexes, then passes them to SelectionList and
 * casts each result to the caller's model type.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;

namespace dalmetia
{
    public static class GridViewExtensions_SelectRows
    {
        public static List<int> GetSelectedDataSourceRowIndexList(this GridView view)
        {
            var list = new List<int>();
            foreach (var r in view.GetSelectedRows())
            {
                list.Add(view.GetDataSourceRowIndex(r));
            }
            return list;
        }

        public static List<T> GetSelectedModelList<T>(this GridView view) where T : class
        {
            var rowIndexList = view.GetSelectedDataSourceRowIndexList();
            // Items that are not a T become null rather than being dropped.
            return rowIndexList.SelectionList(view).Select(row => row as T).ToList();
        }
    }
}
