using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 标题标签
    /// </summary>
    public class BstCaptionLabel : Label
    {
        public BstCaptionLabel(string caption)
        {
            Text = caption;
            // Fills its cell, so the caption sits left-aligned and vertically centred.
            Dock = DockStyle.Fill;
            TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
