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
        /// <param name="spec"></param>
        /// <param name="ivkHigh"></param>
        /// <param name="state"></param>
        public static void BindEvent_CustomDrawRowIndicator(this GridView spec, int ivkHigh = 50, string state = null)
        {
            // Each call adds another handler, so binding the same view twice draws the indicator
            // twice.
            spec.CustomDrawRowIndicator += (sender, e) =>
            {
                try
                {
                    // The width is set on every indicator paint, so the default of 50 pixels is
                    // applied before any row is shown.
                    spec.IndicatorWidth = ivkHigh;
                    if (e.Info.Kind == DevExpress.Utils.Drawing.IndicatorKind.Header)
                    {
                        e.Info.Appearance.BackColor = Color.LightSkyBlue;
                        e.Info.Appearance.Options.UseBackColor = true;
                    }
                    else
                    {
                        // RowHandle is zero-based, so handle 0 shows "1". A non-empty state makes
                        // every row show that same text instead of a number.
                        e.Info.DisplayText = string.IsNullOrEmpty(state) ? (e.RowHandle + 1).ToString() : state;
                    }
                }
                catch { }
            };
        }

        /// <summary>
        /// 绑定空数据提示内容
        /// </summary>
        /// <param name="view"></param>
        /// <param name="selection"></param>
        public static void BindEvent_CustomDrawEmptyForeground(this GridView view, string selection = "没有数据!")
        {
            view.CustomDrawEmptyForeground += (sender, e) =>
            {
                var vMsg = selection;
                var vFont = new Font("宋体", 10);
                // The text is drawn one text width plus 5 pixels in from the left edge. For a
                // 60-pixel message the text starts at X + 65, with its top at half the bounds
                // height.
                var vCount = TextUtils.GetStringSize(vMsg, vFont).Width + 5;
                var vHeight = e.Bounds.Height / 2;
                Brush vBrush = new SolidBrush(Color.Gray);
                e.Graphics.DrawString(vMsg, vFont, vBrush, new Point(e.Bounds.X + vCount, e.Bounds.Y + vHeight));
                vFont.Dispose(); vBrush.Dispose();
            };
        }

        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="view"></param>
        /// <param name="vis"></param>
        /// <param name="ispool"></param>
        public static void BindEvent_CustomDrawFooterCell(this GridView view, EFooterAlignType vis = EFooterAlignType.eFooterAignSameColumn, bool ispool = true)
        {
            view.CustomDrawFooterCell += (sender, e) =>
            {
                // In same-column mode the column's cell alignment replaces the alignment set just
                // above, so totals line up with the values above them.
                e.Appearance.TextOptions.HAlignment = vis == EFooterAlignType.eFooterAlignNear ? HorzAlignment.Near
                    : vis == EFooterAlignType.eFooterAlignFar ? HorzAlignment.Far : HorzAlignment.Center;
                if (vis == EFooterAlignType.eFooterAignSameColumn)
                {
                    e.Appearance.TextOptions.HAlignment = e.Column.AppearanceCell.TextOptions.HAlignment;
                }
                // When ispool is false the alignment set above is not used and the footer keeps
                // its own text options.
                e.Appearance.Options.UseTextOptions = ispool;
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
                    var _param1 = instance.GetFocusedRowCellValue(instance.FocusedColumn);
                    string _param2 = string.Empty;
                    if (_param1 != null)
                    {
                        _param2 = _param1.ToString();
                    }
                    // Passing true keeps the text on the clipboard after the application exits.
                    Clipboard.SetDataObject(_param2, true);
                }
            };
        }
    }
}
