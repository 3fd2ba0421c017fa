#if DEBUG
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 调试时显示参数说明的文本框
    /// </summary>
    public class BstRichTextBox : RichTextBox
    {
        public BstRichTextBox(string text)
        {
            Text = text;
            Dock = DockStyle.Fill;
        }

        public string StringDef
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ControlType
        {
            get { return GetType().Name; }
        }
    }
}
#endif
