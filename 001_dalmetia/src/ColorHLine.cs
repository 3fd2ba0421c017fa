/*
 * Draws a single horizontal line through the vertical middle of the control, spanning its full
 * width. The line uses LineColor, which defaults to RGB (0, 139, 192) and is read on each paint.
 */
using System.Windows.Forms;

namespace dalmetia
{
    public class ColorHLine : UserControl
    {
        public ColorHLine()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Description("线条颜色"), System.ComponentModel.Category("自定义属性")]
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            // The setter does not call Invalidate, so a new color appears only when the control is
            // next repainted.
            set { lineColor = value; }
        }

        private System.Drawing.Color lineColor = System.Drawing.Color.FromArgb(0, 139, 192);

        #region Windows 窗体设计器生成的代码

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new System.Drawing.Pen(lineColor))
            {
                // Height / 2 is integer division. For example, Height 5 puts the line at y = 2.
                // The pen is created per paint and disposed by the using block.
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }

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

        internal static ColorHLine OrderIdentifier;

        internal static void CompareIdentifier()
        {
        }

        internal static bool ViewIdentifier()
        {
            return true;
        }

        internal static ColorHLine FindIdentifier()
        {
            return null;
        }

        internal static object PublishIdentifier(int length_param)
        {
            return null;
        }

        internal static void WriteIdentifier()
        {
        }
    }
}
