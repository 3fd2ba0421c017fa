/*
 * Shows status messages in a DevExpress LabelControl by setting its colours and text, making it
 * visible and raising it above sibling controls. ClearInfo hides and empties the label again.
 * Success uses white text on green and failure uses white text on red. The tip style uses black
 * text on blue or yellow, chosen by a LabelColorType string.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace dalmetia
{
    /// <summary>
    /// lbl_Info提示标签的辅助函数
    /// </summary>
    public static class LabelControlExtensions
    {
        /// <summary>
        /// 设定Tip标签为成功样式
        /// </summary>
        /// <param name="label"></param>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSuccInfo(this LabelControl label, string msg)
        {
            label.ForeColor = Color.White;
            label.Appearance.BackColor = Color.FromArgb(113, 216, 24);
            label.Text = msg;
            label.Visible = true;
            label.BringToFront();
        }

        /// <summary>
        /// 设定Tip标签为失败样式（默认的是这个样式）
        /// </summary>
        /// <param name="lbl"></param>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFailedInfo(this LabelControl lbl, string msg)
        {
            lbl.ForeColor = Color.White;
            lbl.Appearance.BackColor = Color.FromArgb(255, 95, 123);
            lbl.Text = msg;
            lbl.Visible = true;
            lbl.BringToFront();
        }

        /// <summary>
        /// 设置Tip标签为提示样式
        /// </summary>
        /// <param name="label"></param>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTipInfo(this LabelControl label, string msg, string type)
        {
            label.ForeColor = Color.FromKnownColor(KnownColor.Black);

            // Any other type string leaves the previous back colour in place, so a label last
            // styled as a failure keeps its red background, now with black text.
            if (type == LabelColorType.BlueBack)
            {
                label.Appearance.BackColor = Color.FromArgb(135, 200, 255); //蓝色
            }
            else if (type == LabelColorType.YellowBack)
            {
                label.Appearance.BackColor = Color.FromArgb(253, 203, 45);
            }


            label.Text = msg;

            label.Visible = true;
            label.BringToFront();

        }

        /// <summary>
        /// 清空提示信息
        /// </summary>
        /// <param name="label"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearInfo(this LabelControl label)
        {
            label.Visible = false;
            label.Text = "";

            // Refresh repaints at once, so the cleared label disappears even if the UI thread
            // stays busy afterwards.
            label.Refresh();
        }


        /// <summary>
        /// 设置Label的文本垂直居中对齐
        /// </summary>
        /// <param name="label"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCenterVerticalStyle(this LabelControl label)
        {
            // With AutoSizeMode None the fixed 52×20 size holds; size and location are constants,
            // not derived from the label's text or its parent.
            label.AutoSizeMode = LabelAutoSizeMode.None;
            label.Size = new Size(52, 20);
            label.Location = new Point(150, 26);
        }
    }
}
