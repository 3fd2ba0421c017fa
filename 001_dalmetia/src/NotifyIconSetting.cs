/*
 * Wires a tray icon to a form: double-clicking the icon shows the form, and closing its balloon
 * tip closes the form, hides and disposes the icon, then ends the process.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace dalmetia
{
    public class NotifyIconSetting
    {
        public static void Setting(NotifyIcon notifyIcon, Form form, string comp)
        {
            notifyIcon.MouseDoubleClick +=
                delegate (object sender, MouseEventArgs e)
                {
                    form.Show();
                };

            void OnBalloonTipClosed(object sender, EventArgs e)
            {
                form.Close();
                notifyIcon.Icon = null;
                notifyIcon.Visible = false;
                notifyIcon.Dispose();
                // Exit(0) ends the whole process, not only this form.
                System.Environment.Exit(0);
            }
            notifyIcon.BalloonTipClosed += OnBalloonTipClosed;
        }
    }
}
