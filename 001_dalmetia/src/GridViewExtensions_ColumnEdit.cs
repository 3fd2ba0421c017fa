using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class GridViewExtensions_ColumnEdit
    {
        /// <summary>
        /// The column is given by field name rather than as a GridColumn, so a wrong or renamed
        /// name still compiles and only shows up at run time, as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool BindColumnEditEx(this GridView view, string col_name, RepositoryItem item)
        {
            GridColumn col = view.Columns.ColumnByFieldName(col_name);
            if (col == null) return false;
            view.GridControl.RepositoryItems.Add(item);
            col.ColumnEdit = item;
            return true;
        }

        #region internal RegisterDescriptor

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RegisterDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateDescriptor()
        {
        }
        #endregion
    }

}
