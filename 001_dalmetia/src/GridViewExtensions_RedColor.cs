/*
 * Extension that clears any column errors shown on the view, then gives a light GhostWhite cell
 * background to the grid's editable columns.
 */
using System.Linq;
using System.Drawing;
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
    public static class GridViewExtensions_RedColor
    {
        public static void SetRedColor(this GridView view)
        {
            view.ClearColumnErrors();

            // A column qualifies when it allows editing or is the rtnqty field, is not the 잔량
            // field, and has either no editor or one whose exact type is not a grid lookup, text
            // or calc edit; editors derived from those types still qualify.
            view.Columns.OfType<GridColumn>().
                Where(o => (o.OptionsColumn.AllowEdit || o.FieldName == "rtnqty")
                        && (o.FieldName != "잔량")
                        && (o.ColumnEdit == null || o.ColumnEdit.GetType() != typeof(DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit))
                        && (o.ColumnEdit == null || o.ColumnEdit.GetType() != typeof(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit))
                        &&
                          (o.ColumnEdit == null || o.ColumnEdit.GetType() != typeof(DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit))
                        ).ToList().
                ForEach(o =>
            {
                o.AppearanceCell.BackColor = Color.GhostWhite;
            });
        }
    }
}
