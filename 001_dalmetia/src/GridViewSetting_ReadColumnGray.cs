/*
 * Extension that paints listed columns gainsboro in both text and background, so their values
 * vanish into the fill, and turns on the print and export progress display.
 */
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
    public static class GridViewSetting_ReadColumnGray
    {
        public static void BindEvent_ReadColumnGray(this GridView view, List<string> fieldNames, bool includeInvalidRows = false)
        {
            view.OptionsPrint.ShowPrintExportProgress = true;
            view.RowCellStyle += new RowCellStyleEventHandler((object sender, RowCellStyleEventArgs e) =>
            {
                // By default the invalid row handle is skipped; passing true for
                // includeInvalidRows colours cells at that handle too.
                if (includeInvalidRows == false)
                {
                    // Field names are compared with ordinal string equality, so "Qty" and "qty"
                    // differ; an empty list colours nothing.
                    if (e.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && fieldNames.Where(o => o == e.Column.FieldName).Count() > 0)
                    {
                        e.Appearance.ForeColor = Color.Gainsboro;
                        e.Appearance.BackColor = Color.Gainsboro;
                    }
                }
                else
                {
                    if (fieldNames.Where(o => o == e.Column.FieldName).Count() > 0)
                    {
                        e.Appearance.ForeColor = Color.Gainsboro;
                        e.Appearance.BackColor = Color.Gainsboro;
                    }
                }
            });
        }

    }
}
