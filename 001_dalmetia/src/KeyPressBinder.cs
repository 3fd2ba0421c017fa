/*
 * Routes a form's keystrokes and activation events to actions supplied by the caller. The
 * constructor registers seven KeyPressHelper entries with the host form. Enter, PageUp, PageDown,
 * Escape and the general key-code entry all call OnKeyPress, while Shown and Activated both call
 * OnActivated. OnKeyPress sorts each event by the typed character into Esc, Enter or other. The
 * action properties are read only when an event fires, so they can be set or replaced at any time
 * after construction.
 */
using System;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 按键绑定
    /// </summary>
    public class KeyPressBinder
    {
        public Form FormHost { get; set; }

        /// <summary>
        /// 窗口激活后操作，如果文本框获取焦点，请通过文本框自身的GotFocu事件处理
        /// </summary>
        public Action ActivatedAction { get; set; }

        /// <summary>
        /// Enter按键操作
        /// </summary>
        public Action EnterAction { get; set; }

        /// <summary>
        /// Esc按键操作
        /// </summary>
        public Action EscAction { get; set; }

        /// <summary>
        /// 其他按键操作
        /// </summary>
        public Action<KeyPressEventArgs> OtherAction { get; set; }

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="form"></param>
        public KeyPressBinder(Form form)
        {
            FormHost = form;
            // Enter, PageUp, PageDown, Escape and the general key registration all go to
            // OnKeyPress. Shown and Activated go to OnActivated.
            var enter = new KeyPressHelper(KeyPressHelper.Keys.Enter, OnKeyPress);
            var pgup = new KeyPressHelper(KeyPressHelper.Keys.PageUp, OnKeyPress);
            var pgdn = new KeyPressHelper(KeyPressHelper.Keys.PageDown, OnKeyPress);
            var esc = new KeyPressHelper(KeyPressHelper.Keys.Escape, OnKeyPress);
            var keypress = new KeyPressHelper(KeyPressHelper.Keys.VirtualKeyCode, OnKeyPress);
            var shown = new KeyPressHelper(KeyPressHelper.Keys.Shown, OnActivated);
            var activated = new KeyPressHelper(KeyPressHelper.Keys.Activated, OnActivated);
            KeyPressHelper.RegisterFormHost(form, enter);
            KeyPressHelper.RegisterFormHost(form, pgup);
            KeyPressHelper.RegisterFormHost(form, pgdn);
            KeyPressHelper.RegisterFormHost(form, esc);
            KeyPressHelper.RegisterFormHost(form, keypress);
            KeyPressHelper.RegisterFormHost(form, shown);
            KeyPressHelper.RegisterFormHost(form, activated);
        }

        /// <summary>
        /// 回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001b')
            {
                // An action that is still null is skipped, so a key with no handler is simply
                // ignored.
                if (EscAction != null) EscAction();
            }
            else if (e.KeyChar == '\r')
            {
                if (EnterAction != null) 
                    EnterAction();
            }
            else
            {
                if(OtherAction!=null)
                    OtherAction(e);
            }
        }

        /// <summary>
        /// 窗体开启后自动激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnActivated(object sender, EventArgs e)
        {
            // Both Shown and Activated are wired to this method, so ActivatedAction can run more
            // than once: when the form is shown, and on each Activated event.
            if (ActivatedAction != null) ActivatedAction();
        }
    }
}
