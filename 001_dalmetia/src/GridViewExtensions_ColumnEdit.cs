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
        public static bool BindColumnEditEx(this GridView pather, string col_name, RepositoryItem iprep)
        {
            GridColumn col = pather.Columns.ColumnByFieldName(col_name);
            if (col == null) return false;
            pather.GridControl.RepositoryItems.Add(iprep);
            col.ColumnEdit = iprep;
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
