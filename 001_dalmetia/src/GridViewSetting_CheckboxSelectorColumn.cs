using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridViewSetting_CheckboxSelectorColumn
    {
        public static void SetXPCheckboxSelectorColumn(this GridView init)
        {
            init.OptionsSelection.MultiSelect = true;
            init.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            init.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
        }
    }
}
