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
        /// <param name="reference">対象のForm</param>
        /// <param name="selection">スクロールさせるコントロール</param>
        public static void SetMouseWhellToScrollableControl(Form reference, XtraScrollableControl selection)
        {
            // Each call adds another handler, so calling twice scrolls twice per wheel notch.
            reference.MouseWheel += ((s, e) => {
                // Only a delta of exactly -120 scrolls down by 10; any other delta scrolls up by
                // 10.
                selection.VerticalScroll.Value += e.Delta == -120 ? 10 : -10;
            });
        }

        internal static bool MapStruct() => true;
        internal static FormSetting CallStruct() => null;
        internal static void CountStruct() { }
        internal static void DefineStruct() { }
        internal static void RevertStruct() { }
    }
}
