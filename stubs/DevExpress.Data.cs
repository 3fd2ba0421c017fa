// Stand-in for DevExpress WinForms (Data, Data.Filtering): only what this project's code calls; not DevExpress code.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>What changed in a view's selection: Add/Remove of one row, or Refresh for a batch.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition (only named by a using in this project).</summary>
    public abstract class CriteriaOperator { }
}
