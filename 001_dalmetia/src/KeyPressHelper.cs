using System;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 窗体按键/事件的注册：Keys 指定要响应的按键或窗体事件，处理方法为 (object, KeyPressEventArgs) 或 (object, EventArgs)
    /// </summary>
    public class KeyPressHelper
    {
        public enum Keys
        {
            Enter,
            PageUp,
            PageDown,
            Escape,
            /// <summary>
            /// Enter、Escape 以外的字符键
            /// </summary>
            VirtualKeyCode,
            Shown,
            Activated
        }

        private readonly Keys m_Key;
        private readonly Delegate m_Handler;

        /// <summary>
        /// The handler needs two parameters that match the registered event's arguments.
        /// DynamicInvoke checks them only when the event fires.
        /// </summary>
        public KeyPressHelper(Keys key, Delegate handler)
        {
            m_Key = key;
            m_Handler = handler;
        }

        /// <summary>
        /// 把处理方法挂到窗体上：按键经 KeyPreview 在窗体上处理，PageUp/PageDown 没有字符，按其按键码传入
        /// </summary>
        public static void RegisterFormHost(Form form, KeyPressHelper helper)
        {
            // KeyPreview lets the form see keys before the focused child does. It is set on every
            // registration, including Shown and Activated.
            form.KeyPreview = true;
            switch (helper.m_Key)
            {
                case Keys.Shown:
                    form.Shown += (s, e) => helper.m_Handler.DynamicInvoke(s, e);
                    break;
                case Keys.Activated:
                    form.Activated += (s, e) => helper.m_Handler.DynamicInvoke(s, e);
                    break;
                case Keys.PageUp:
                case Keys.PageDown:
                    var code = helper.m_Key == Keys.PageUp ? System.Windows.Forms.Keys.PageUp : System.Windows.Forms.Keys.PageDown;
                    // PageUp and PageDown raise no KeyPress, so KeyDown is used. The key value is
                    // passed on as the KeyPressEventArgs character.
                    form.KeyDown += (s, e) => { if (e.KeyCode == code) helper.m_Handler.DynamicInvoke(s, new KeyPressEventArgs((char)e.KeyValue)); };
                    break;
                default:
                    form.KeyPress += (s, e) =>
                    {
                        bool enter = e.KeyChar == '\r', esc = e.KeyChar == '\u001b';
                        // Enter and Escape match only their own character. Any other key kind here
                        // matches every character except those two.
                        if (helper.m_Key == Keys.Enter ? enter : helper.m_Key == Keys.Escape ? esc : !enter && !esc)
                            helper.m_Handler.DynamicInvoke(s, e);
                    };
                    break;
            }
        }
    }
}
