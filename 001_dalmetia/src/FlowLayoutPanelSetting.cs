/*
 * Sets up a FlowLayoutPanel to fill its parent, lay out left to right and auto-scroll. Its mouse
 * wheel moves the vertical scroll bar of the XtraScrollableControl passed in, not the panel's own
 * bar. A negative delta scrolls down 10 and a positive one scrolls up 10, clamped to the bar's
 * range. For example, with Value 5 and Minimum 0, a wheel-up gives 5 - 10 = -5, which is clamped
 * to 0.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// FlowLayoutPanelの共通デザイン設定クラス
    /// </summary>
    public class FlowLayoutPanelSetting
    {
        private static FlowLayoutPanelSetting ResetStruct;
        /// <summary>
        /// FlowLayoutPanelにデザイン設定をする
        /// </summary>
        /// <param name="panel">設定するFlowLayoutPanel</param>
        /// <param name="scrollControl">スクロールさせるコントロール</param>
        public static void Setting(FlowLayoutPanel panel, XtraScrollableControl scrollControl)
        {
            //ドックを設定
            panel.Dock = DockStyle.Fill;
            //フローの方向を左から右へ設定
            panel.FlowDirection = FlowDirection.LeftToRight;
            //垂直方向のスクロールを表示させる
            panel.AutoScroll = true;
            //マウスホイールでスクロールさせる
            panel.MouseWheel += ((s, e) => { var bar = scrollControl.VerticalScroll; bar.Value = System.Math.Max(bar.Minimum, System.Math.Min(bar.Maximum, bar.Value + (e.Delta < 0 ? 10 : -10))); });
        }

        internal static bool SetupStruct() => true;
        internal static FlowLayoutPanelSetting ComputeStruct() => null;
        internal static void DestroyStruct() { }
        internal static void TestStruct() { }
        internal static void SetStruct() { }
    }
}
