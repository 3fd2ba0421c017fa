using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;

namespace dalmetia
{
    public static class GridViewExtensions_SelectRows
    {
        public static List<int> GetSelectedDataSourceRowIndexList(this GridView i)
        {
            var list = new List<int>();
            foreach (var r in i.GetSelectedRows())
            {
                // Row handles follow the view's sorting and filtering, so convert each to its
                // data-source position.
                list.Add(i.GetDataSourceRowIndex(r));
            }
            return list;
        }

        public static List<T> GetSelectedModelList<T>(this GridView i) where T : class
        {
            var rowIndexList = i.GetSelectedDataSourceRowIndexList();
            // A non-T object becomes null, not an exception.
            return rowIndexList.SelectionList(i).Select(i1 => i1 as T).ToList();
        }
    }
}
