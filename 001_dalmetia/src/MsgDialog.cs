using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace dalmetia
{
    /// <summary>
    /// Thin wrappers over XtraMessageBox, and every caption defaults to "提示".
    /// </summary>
    public class MsgDialog
    {
        public static DialogResult Succeed(string def, string token = "提示")
        {
            DialogResult result = XtraMessageBox.Show(def, token, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return result;
        }
        public static DialogResult Information(string info, string pred = "提示")
        {
            DialogResult result = XtraMessageBox.Show(info, pred, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return result;
        }
        public static DialogResult Question(string param, string ord = "提示")
        {
            // Returns OK or Cancel depending on the button pressed.
            DialogResult result = XtraMessageBox.Show(param, ord, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            return result;
        }
        public static DialogResult Warning(string ident, string second = "提示")
        {
            DialogResult result = XtraMessageBox.Show(ident, second, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }
        public static DialogResult Error(string init, string selection = "提示")
        {
            DialogResult result = XtraMessageBox.Show(init, selection, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return result;
        }

        /// <summary>
        /// Shows def in a modal box that closes itself after visitorPtr seconds.
        /// </summary>
        public static void DisplayShortTime(string def, int visitorPtr = 1)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = "提示";
            args.Text = def;
            args.AutoCloseOptions.Delay = visitorPtr * 1000;
            XtraMessageBox.Show(args);
        }
        public static DialogResult RichDialog(string task, string connection, string dir, int max_setup2 = 65535)
        {
            // task becomes the caption and connection the message body.
            return XtraMessageBox.Show(connection, task, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        public static string GetInputText(string init, string second, string util= "")
        {
            // init is the prompt, second the caption and util the preset text.
            return XtraInputBox.Show(init, second, util);
        }
    }
}
