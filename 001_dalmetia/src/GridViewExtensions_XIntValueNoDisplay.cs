using System;
using System.Collections.Generic;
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

namespace dalmetia
{
    public static class GridViewExtensions_XIntValueNoDisplay
    {
        /// <summary>
        /// Hides listed columns whose value equals hiddenValue by painting both text and background
        /// white.
        /// </summary>
        public static void BindEvent_XIntValueNoDisplay(this GridView gridView, int hiddenValue, List<string> fieldNames)
        {
            gridView.OptionsPrint.ShowPrintExportProgress = true;
            gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler((object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) =>
            {
                GridView view = sender as GridView;

                // Invalid and group rows and empty (DBNull) cells are skipped before conversion.
                // Convert.ToInt32 turns null into 0, throws on non-numeric text, and rounds halves
                // to even (2.5 → 2, 3.5 → 4).
                if (e.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && !view.IsGroupRow(e.RowHandle)
                    && (fieldNames.Where(o => o == e.Column.FieldName).Count() > 0)
                    && view.GetRowCellValue(e.RowHandle, e.Column) is var value && !(value is DBNull)
                    && (Convert.ToInt32(value) == hiddenValue))
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.White;
                }
            });
            
        }
    }

}
