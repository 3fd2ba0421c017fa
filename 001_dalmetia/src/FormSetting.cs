using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// Formの共通デザイン設定クラス
    /// </summary>
    public class FormSetting
    {
        internal static FormSetting FlushStruct;
        /// <summary>
        /// Formのマウスホイールでスクロールさせる
        /// </summary>
        /// <param name="form">対象のForm</param>
        /// <param name="scrollControl">スクロールさせるコントロール</param>
        public static void SetMouseWhellToScrollableControl(Form form, XtraScrollableControl scrollControl)
        {
            // Each call adds another handler, so calling twice scrolls twice per wheel notch.
            form.MouseWheel += ((s, e) => {
                // A negative delta scrolls down by 10 and a positive one up by 10, within the
                // scroll bar's range.
                var bar = scrollControl.VerticalScroll;
                bar.Value = System.Math.Max(bar.Minimum, System.Math.Min(bar.Maximum, bar.Value + (e.Delta < 0 ? 10 : -10)));
            });
        }

        internal static bool MapStruct() => true;
        internal static FormSetting CallStruct() => null;
        internal static void CountStruct() { }
        internal static void DefineStruct() { }
        internal static void RevertStruct() { }
    }
}
