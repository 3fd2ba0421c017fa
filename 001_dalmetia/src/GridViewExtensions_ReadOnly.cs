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
        public static void SetReadOnlyStatus(this GridView var1, bool visinstall)
        {
            var1.OptionsBehavior.ReadOnly = visinstall;
            var1.OptionsBehavior.Editable = !visinstall;
        }
    }
}
