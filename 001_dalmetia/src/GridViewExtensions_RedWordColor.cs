/*
 * Extension that adds a style handler turning cell text red in each column whose editor is of a
 * given type, and turns on the progress display for printing and export.
 */
using System;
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
    public static class GridViewExtensions_RedWordColor
    {
        public static void BindEvent_RedWordRedColor(this GridView gridView, Type editorType)
        {
            gridView.OptionsPrint.ShowPrintExportProgress = true;
            // Each call adds another handler; the colour is worked out per cell whenever the view
            // asks for its style, so it follows the column's current editor.
            gridView.RowCellStyle += new RowCellStyleEventHandler((object sender, RowCellStyleEventArgs e) =>
            {
                GridView view = sender as GridView;

                if (null != e.Column.FieldName && null != view.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName))
                {
                    // The type match is exact, so an editor derived from editorType is not coloured.
                    // Columns with no editor never turn red.
                    if (e.Column.ColumnEdit != null && e.Column.ColumnEdit.GetType() == editorType)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            });
        }
    }
}
