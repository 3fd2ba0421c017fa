using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 底部一条线的文本块（透明线时作占位用）
    /// </summary>
    public class BstLineView : Control
    {
        private Color lineColor;

        public BstLineView() : this(Color.FromArgb(216, 216, 216))
        {
        }

        public BstLineView(Color lineColor)
        {
            this.lineColor = lineColor;
            // SupportsTransparentBackColor must be enabled before BackColor is set to Transparent.
            // ResizeRedraw repaints on resize, so the line moves to the new bottom edge.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
            Height = 2;
        }

        public string StringDef
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            using (var pen = new Pen(lineColor))
            {
                // The line goes on the last pixel row, Height - 1, because a line at Height would
                // fall outside the client area.
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
        }
    }
}
