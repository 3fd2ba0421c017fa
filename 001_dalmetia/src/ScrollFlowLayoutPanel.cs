using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 自动出现滚动条的FlowLayoutPanel
    /// </summary>
    public class ScrollFlowLayoutPanel : FlowLayoutPanel
    {
        public ScrollFlowLayoutPanel()
        {
            // Scroll bars appear only when the flowed controls exceed the visible area.
            AutoScroll = true;
        }
    }
}
