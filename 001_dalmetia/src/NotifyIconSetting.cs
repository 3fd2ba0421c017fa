using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace dalmetia
{
    public class NotifyIconSetting
    {
        /// <summary>
        /// Double-clicking the icon only shows the form again; closing a balloon tip quits the app.
        /// </summary>
        public static void Setting(NotifyIcon instance, Form caller, string comp)
        {
            instance.MouseDoubleClick +=
                delegate (object sender, MouseEventArgs e)
                {
                    caller.Show();
                };

            void _Handler(object sender, EventArgs e)
            {
                caller.Close();
                // The icon is cleared and hidden before the process exits so it does not linger in
                // the tray.
                instance.Icon = null;
                instance.Visible = false;
                instance.Dispose();
                System.Environment.Exit(0);
            }
            instance.BalloonTipClosed += _Handler;
        }
    }
}
