/*
 * Shows and hides a DevExpress wait form over a parent form. WaitLoading creates a
 * SplashScreenManager for WaitForm1, sets its caption and description, shows it and returns the
 * manager. The caller passes that same manager to CloseWaitForm, which closes the form and
 * disposes the manager and ignores null.
 */
using System;
using DevExpress.XtraSplashScreen;
using System.Windows.Forms;

namespace dalmetia
{
    public class  LoadingExtensions
    {
        #region LoadingForm
        /// <summary>
        /// 开启加载界面，默认为等待对话
        /// </summary>
        /// <returns></returns>
        public static SplashScreenManager WaitLoading(Form form, string caption = "请等待", string description = "加载中...")
        {
            SplashScreenManager _screen = new SplashScreenManager(form, typeof(WaitForm1), true, true);
            _screen.Text = description;
            _screen.Caption = caption;
            _screen.ShowWaitForm();
            return _screen;
        }

        /// <summary>
        /// 关闭加载的窗体
        /// </summary>
        /// <param name="manager"></param>
        public static void CloseWaitForm(SplashScreenManager manager)//关闭窗口
        {
            if (manager == null)
                return;
            manager.CloseWaitForm();
            manager.Dispose();
        }
        #endregion
    }
}
