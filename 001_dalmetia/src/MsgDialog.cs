using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace dalmetia
{
    /// <summary>
    /// Thin wrappers over XtraMessageBox, and every caption defaults to "提示".
    /// </summary>
    public class MsgDialog
    {
        public static DialogResult Succeed(string text, string caption = "提示")
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static DialogResult Information(string text, string caption = "提示")
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static DialogResult Question(string text, string caption = "提示")
        {
            // Returns OK or Cancel depending on the button pressed.
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
        public static DialogResult Warning(string text, string caption = "提示")
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static DialogResult Error(string text, string caption = "提示")
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows text in a modal box that closes itself after the given number of seconds.
        /// </summary>
        public static void DisplayShortTime(string text, int seconds = 1)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = "提示";
            args.Text = text;
            args.AutoCloseOptions.Delay = seconds * 1000;
            XtraMessageBox.Show(args);
        }
        public static DialogResult RichDialog(string caption, string text, string dir, int max_setup2 = 65535)
        {
            // caption, given first, becomes the caption and text the message body.
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        public static string GetInputText(string prompt, string caption, string defaultText= "")
        {
            // prompt is the prompt, caption the caption and defaultText the preset text.
            return XtraInputBox.Show(prompt, caption, defaultText);
        }
    }
}
