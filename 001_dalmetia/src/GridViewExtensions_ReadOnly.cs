/*
 * Extension that switches a grid view between read-only and editable by setting two behavior
 * options together.
 */
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace dalmetia
{
    public static class GridViewExtensions_ReadOnly
    {
        public static void SetReadOnlyStatus(this GridView view, bool readOnly)
        {
            // Both flags are written on each call, so they end up opposite to each other.
            view.OptionsBehavior.ReadOnly = readOnly;
            view.OptionsBehavior.Editable = !readOnly;
        }
    }
}
