/*
 * Turns on multi-row selection in a grid view through a checkbox column, and adds a checkbox to
 * that column's header.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridViewSetting_CheckboxSelectorColumn
    {
        public static void SetXPCheckboxSelectorColumn(this GridView view)
        {
            // The checkbox mode only takes effect when MultiSelect is on.
            view.OptionsSelection.MultiSelect = true;
            view.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            view.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
        }
    }
}
