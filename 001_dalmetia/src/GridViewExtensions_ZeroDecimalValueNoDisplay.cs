/*
 * Extension that blanks the drawn text of listed columns when it reads exactly "0", and turns on
 * the print and export progress display.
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
    public static class GridViewExtensions_ZeroDecimalValueNoDisplay
    {
        public static void BindEvent_ZeroDecimalValueNoDisplay(this GridView view, List<string> fieldNames)
        {
            view.OptionsPrint.ShowPrintExportProgress = true;
            view.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler((object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) =>
            {
                // The test is on formatted text, not the value: a zero shown as "0.00" stays
                // visible, and field names must match case for case.
                if (e.DisplayText == "0" && fieldNames.Where(o => o == e.Column.FieldName).Count() > 0)
                {
                    e.DisplayText = "";
                }
            });
        }
    }
}
