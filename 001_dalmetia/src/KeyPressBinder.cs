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
        /// <param name="value"></param>
        public KeyPressBinder(Form value)
        {
            // Every registration below is made in the constructor, so creating a second binder for
            // the same form registers a second set.
            FormHost = value;
            // Enter, PageUp, PageDown, Escape and the general key registration all go to
            // CallProccesor. Shown and Activated go to MoveProccesor.
            var enter = new KeyPressHelper(KeyPressHelper.Keys.Enter, CallProccesor);
            var pgup = new KeyPressHelper(KeyPressHelper.Keys.PageUp, CallProccesor);
            var pgdn = new KeyPressHelper(KeyPressHelper.Keys.PageDown, CallProccesor);
            var esc = new KeyPressHelper(KeyPressHelper.Keys.Escape, CallProccesor);
            var keypress = new KeyPressHelper(KeyPressHelper.Keys.VirtualKeyCode, CallProccesor);
            var shown = new KeyPressHelper(KeyPressHelper.Keys.Shown, MoveProccesor);
            var activated = new KeyPressHelper(KeyPressHelper.Keys.Activated, MoveProccesor);
            KeyPressHelper.RegisterFormHost(value, enter);
            KeyPressHelper.RegisterFormHost(value, pgup);
            KeyPressHelper.RegisterFormHost(value, pgdn);
            KeyPressHelper.RegisterFormHost(value, esc);
            KeyPressHelper.RegisterFormHost(value, keypress);
            KeyPressHelper.RegisterFormHost(value, shown);
            KeyPressHelper.RegisterFormHost(value, activated);
        }

        /// <summary>
        /// 回调方法
        /// </summary>
        /// <param name="asset"></param>
        /// <param name="ord"></param>
        private void CallProccesor(object asset, KeyPressEventArgs ord)
        {
            // Escape arrives as character 27 and Enter as carriage return 13. Any other character
            // goes to OtherAction with its event args.
            if (ord.KeyChar == '\u001b')
            {
                // Unset actions are skipped, so a key with no action does nothing.
                if (EscAction != null) EscAction();
            }
            else if (ord.KeyChar == '\u000d')
            {
                if (EnterAction != null) 
                    EnterAction();
            }
            else
            {
                if(OtherAction!=null)
                    OtherAction(ord);
            }
        }

        /// <summary>
        /// 窗体开启后自动激活
        /// </summary>
        /// <param name="ident"></param>
        /// <param name="col"></param>
        private void MoveProccesor(object ident, EventArgs col)
        {
            // Shown and Activated both land here, so ActivatedAction can run more than once for
            // one opening of the form.
            if (ActivatedAction != null) ActivatedAction();
        }
    }
}
