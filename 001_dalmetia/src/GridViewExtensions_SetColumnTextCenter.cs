/*
 * Extension that custom-paints a grid view's footer cells: matching cells get a gainsboro fill
 * with their text redrawn, and count summaries show a caption plus the live row count. The footer
 * texts to match are captured once, when the method runs, and the handler checks them at every
 * footer draw.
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
using DevExpress.XtraGrid.Columns;

namespace dalmetia
{
    public static class GridViewExtensions_SetColumnTextCenter
    {
        // One font and one format per alignment, shared by every footer draw.
        static readonly Font FooterFont = new Font("Verdana", 9);
        static readonly StringFormat FarFormat = new StringFormat() { Alignment = StringAlignment.Far }, NearFormat = new StringFormat() { Alignment = StringAlignment.Near }, CenterFormat = new StringFormat() { Alignment = StringAlignment.Center };
        public static void SetColumnTextCenter(this GridView view, string label)
        {
            try
            {
                // A null or empty caption falls back to the fixed default caption.
                if (string.IsNullOrEmpty(label)) label = "합계";

                List<string> list = new List<string>() { label };
                // Footer values are read at this point, so summaries or columns added after this
                // call match only if their text equals one captured here.
                list.AddRange(view.Columns.OfType<GridColumn>().Select(o => o.GetFooterItemValue().ConvertToString()));

                view.CustomDrawFooterCell += (object sender, FooterCellCustomDrawEventArgs e) =>
                {
                    GridView footerView = sender as GridView;
                    if (e.Column.GetFooterItemValue().ConvertToString() == list.Where(o => o == e.Column.GetFooterItemValue().ConvertToString()).FirstOrDefault())
                    {
                        e.Graphics.FillRectangle(Brushes.Gainsboro, e.Bounds);
                        // Count summaries ignore the summary's own value and print the view's
                        // current RowCount: with 12 rows, "12 건" is drawn at the left edge and the
                        // caption at the right.
                        if (e.Info.SummaryItem != null && e.Info.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Count)
                        {
                            e.Graphics.DrawString(e.Info.DisplayText + " : ", FooterFont, Brushes.Black, e.Info.Bounds, FarFormat);
                            e.Graphics.DrawString(footerView.RowCount.ToString() + " 건", FooterFont, Brushes.Black, e.Info.Bounds, NearFormat);
                        }
                        else
                        {
                            e.Graphics.DrawString(e.Info.DisplayText, FooterFont, Brushes.Black, e.Info.Bounds, CenterFormat);
                        }
                        
                        // Marking the event handled stops the grid's default footer painting from
                        // drawing over this output.
                        e.Handled = true;
                    }
                };
            }
            catch
            {
            }
        }
    }
}
