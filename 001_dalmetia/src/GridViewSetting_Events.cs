using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Newtonsoft.Json;
using ixnotia;

namespace dalmetia
{
    /// <summary>
    /// 扩展事件
    /// </summary>
    public static class GridViewSetting_Events
    {
        /// <summary>
        /// 绑定行头样式
        /// </summary>
        /// <param name="view"></param>
        /// <param name="indicatorWidth"></param>
        /// <param name="indicatorText"></param>
        public static void BindEvent_CustomDrawRowIndicator(this GridView view, int indicatorWidth = 50, string indicatorText = null)
        {
            // Each call adds another handler, so binding the same view twice draws the indicator
            // twice.
            view.CustomDrawRowIndicator += (sender, e) =>
            {
                try
                {
                    // The width is set on every indicator paint, so the default of 50 pixels is
                    // applied before any row is shown.
                    view.IndicatorWidth = indicatorWidth;
                    if (e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Header)
                    {
                        e.Info.Appearance.BackColor = Color.LightSkyBlue;
                        e.Info.Appearance.Options.UseBackColor = true;
                    }
                    else
                    {
                        // RowHandle is zero-based, so handle 0 shows "1". A non-empty indicatorText
                        // makes every row show that same text instead of a number.
                        e.Info.DisplayText = string.IsNullOrEmpty(indicatorText) ? (e.RowHandle + 1).ToString() : indicatorText;
                    }
                }
                catch { }
            };
        }

        /// <summary>
        /// 绑定空数据提示内容
        /// </summary>
        /// <param name="view"></param>
        /// <param name="message"></param>
        public static void BindEvent_CustomDrawEmptyForeground(this GridView view, string message = "没有数据!")
        {
            view.CustomDrawEmptyForeground += (sender, e) =>
            {
                var vFont = new Font("宋体", 10);
                // The text is drawn one text width plus 5 pixels in from the left edge. For a
                // 60-pixel message the text starts at X + 65, with its top at half the bounds
                // height.
                var vCount = TextUtils.GetStringSize(message, vFont).Width + 5;
                var vHeight = e.Bounds.Height / 2;
                Brush vBrush = new SolidBrush(Color.Gray);
                e.Graphics.DrawString(message, vFont, vBrush, new Point(e.Bounds.X + vCount, e.Bounds.Y + vHeight));
                vFont.Dispose(); vBrush.Dispose();
            };
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="view"></param>
        /// <param name="alignType"></param>
        /// <param name="useTextOptions"></param>
        public static void BindEvent_CustomDrawFooterCell(this GridView view, EFooterAlignType alignType = EFooterAlignType.eFooterAignSameColumn, bool useTextOptions = true)
        {
            view.CustomDrawFooterCell += (sender, e) =>
            {
                // In same-column mode the column's cell alignment replaces the alignment set just
                // above, so totals line up with the values above them.
                e.Appearance.TextOptions.HAlignment = alignType == EFooterAlignType.eFooterAlignNear ? HorzAlignment.Near
                    : alignType == EFooterAlignType.eFooterAlignFar ? HorzAlignment.Far : HorzAlignment.Center;
                if (alignType == EFooterAlignType.eFooterAignSameColumn)
                {
                    e.Appearance.TextOptions.HAlignment = e.Column.AppearanceCell.TextOptions.HAlignment;
                }
                // When useTextOptions is false the alignment set above is not used and the footer
                // keeps its own text options.
                e.Appearance.Options.UseTextOptions = useTextOptions;
            };
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="instance"></param>
        public static void BindEvent_CopyCellContent(this GridView instance)
        {
            instance.KeyDown += (sender, e) =>
            {
                // Only the focused cell is copied, never the whole row or selection. A null value
                // is copied as an empty string.
                if (e.Control && e.KeyCode == Keys.C)
                {
                    var value = instance.GetFocusedRowCellValue(instance.FocusedColumn);
                    string text = string.Empty;
                    if (value != null)
                    {
                        text = value.ToString();
                    }
                    // Passing true keeps the text on the clipboard after the application exits.
                    Clipboard.SetDataObject(text, true);
                }
            };
        }
    }
}
