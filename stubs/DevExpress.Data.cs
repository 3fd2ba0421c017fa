// Stand-in for DevExpress WinForms (Data, Data.Filtering): only what this project's code calls; not DevExpress code.

namespace DevExpress.Data
{
    public enum SummaryItemType { Count, None }

    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition (only named by a using in this project).</summary>
    public abstract class CriteriaOperator { }
}
