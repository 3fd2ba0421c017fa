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
        /// <param name="config">設定するFlowLayoutPanel</param>
        /// <param name="connection">スクロールさせるコントロール</param>
        public static void Setting(FlowLayoutPanel config, XtraScrollableControl connection)
        {
            //ドックを設定
            config.Dock = DockStyle.Fill;
            //フローの方向を左から右へ設定
            config.FlowDirection = FlowDirection.LeftToRight;
            //垂直方向のスクロールを表示させる
            config.AutoScroll = true;
            //マウスホイールでスクロールさせる
            config.MouseWheel += ((s, e) => { var bar = connection.VerticalScroll; bar.Value = System.Math.Max(bar.Minimum, System.Math.Min(bar.Maximum, bar.Value + (e.Delta < 0 ? 10 : -10))); });
        }

        internal static bool SetupStruct() => true;
        internal static FlowLayoutPanelSetting ComputeStruct() => null;
        internal static void DestroyStruct() { }
        internal static void TestStruct() { }
        internal static void SetStruct() { }
    }
}
