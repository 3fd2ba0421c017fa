/*
 * Extension that clears the displayed text of listed columns whose cell text is exactly "0", and
 * turns on the print and export progress display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public static class GridViewExtensions_ZeroIntValueNoDisplay
    {
        public static void BindEvent_ZeroIntValueNoDisplay(this GridView view, List<string> fieldNames)
        {
            view.OptionsPrint.ShowPrintExportProgress = true;
            view.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler((object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) =>
            {
                // Only the drawn text changes and the cell value is untouched; a zero formatted as
                // "0.0" is left showing, and an empty list hides nothing.
                if (e.DisplayText == "0" && fieldNames.Where(o => o == e.Column.FieldName).Count() > 0)
                {
                    e.DisplayText = "";
                }
            });
        }
    }

}
