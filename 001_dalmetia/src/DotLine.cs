/*
 * Paints a dotted horizontal line across the full width of the control at its vertical middle, in
 * the current ForeColor. Because ForeColor is read during each paint, changing it takes effect on
 * the next repaint. The static constructor runs a helper call, ConcatIdentifier, InitIdentifier
 * and a second helper call, in that order, before the type is first used.
 */
using System.Windows.Forms;

namespace dalmetia
{
    public class DotLine : UserControl
    {
        public DotLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws a dotted line in ForeColor across the middle of the control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The pen is built for each paint with a dot dash style and disposed when the using
            // block ends.
            using (var pen = new System.Drawing.Pen(ForeColor) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
            {
                // Uses integer division, so Height 7 gives y = 3.
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }

        #region Windows 窗体设计器生成的代码


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
        #endregion

        private static DotLine ForgotIdentifier;

        /// <summary>
        /// These calls run once per type, in the order shown.
        /// </summary>
        static DotLine()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            ConcatIdentifier();
            InitIdentifier();
            dalmetia.States.StatusThreadStatus.NewGetter();
        }

        internal static void InitIdentifier()
        {
        }

        internal static bool CustomizeIdentifier()
        {
            return true;
        }

        internal static DotLine AddIdentifier()
        {
            return null;
        }

        internal static object PrepareIdentifier()
        {
            return null;
        }

        internal static void ConcatIdentifier()
        {
        }
    } // public class DotLine extends System.Windows.Forms.UserControl
} // namespace dalmetia
