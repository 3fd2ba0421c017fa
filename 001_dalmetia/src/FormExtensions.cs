/*
 * Extension methods that hook callbacks onto a form's key, activation and first-show events, and
 * that size and centre the form. SetRecommendSize takes optional /width= and /height= values from
 * the process command line. Without them, it derives the size from the primary screen's working
 * area. SaveRecommendSize writes the current size to a text file beside the executable. The
 * methods share no state, and each call adds another handler or sets properties on the given form.
 */
using System;
using System.Windows.Forms;
using static System.Runtime.CompilerServices.MethodImplOptions;
using System.Runtime.CompilerServices;
using System.IO;


namespace dalmetia
{
    public static class FormExtensions
    {
        /// <summary>
        /// 改变窗体响应Enter键事件:移动到下一个控件
        /// </summary>
        /// <param name="form"></param>
        /// <param name="myAction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SettingEnterAction(this Form form, Action myAction)
        {
            //改变默认的按键类型为KeyEvent
            form.KeyPreview = true;

            form.KeyDown += (sender, e) =>
            {
                //如果只执行自定义创建的函数，则将e.Handled设置成true
                //如果还想执行窗体原生的处理函数，则把e.Handled设置成false
                if (e.KeyData == Keys.Enter)
                {
                    myAction();
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// 窗体出现后的回调事件
        /// </summary>
        /// <param name="form"></param>
        /// <param name="myAction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ActivatedAction(this Form form, Action myAction)
        {
            // Activated fires every time the form is reactivated, and each call adds another
            // handler, so calling this twice runs the action twice on each activation.
            form.Activated += delegate
            {
                myAction();
            };
        }


        /// <summary>
        /// Show方法执行完成后的回调事件（回调事件在消息队列里）
        /// </summary>
        /// <param name="form"></param>
        /// <param name="myAction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FirstShownAction(this Form form, Action myAction)
        {
            form.Shown += delegate
            {
                // Shown fires once per form; BeginInvoke only queues the action on the message
                // loop, so it runs after the Shown handlers have returned.
                form.BeginInvoke(myAction);
            };
        }




        #region 设定适当的窗口大小

        /// <summary>
        /// 设置Form窗体的高宽,高宽的值是根据参考值增大后的值
        /// </summary>
        /// <param name="form"></param>
        /// <param name="widthIncrement">增值量宽度基准</param>
        /// <param name="heightIncrement">增值量高度基准</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFormSize(this Form form, int widthIncrement = 50, int heightIncrement = 50)
        {
            // Bounds covers the whole primary screen, taskbar included, whichever monitor the form
            // is actually on.
            int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // widthIncrement enlarges the width and heightIncrement the height. For example, an 800-wide
            // form gets 850, and on a 1920-wide screen Left becomes (1920 - 850) / 2 = 535.
            int formWidth = widthIncrement + form.Width;
            int formHeight = heightIncrement + form.Height;

            form.Width = formWidth;
            form.Left = (screenWidth - formWidth) / 2;

            form.Height = formHeight;
            form.Top = (screenHeight - formHeight) / 2;
        }
        

        /// <summary>
        /// 设置窗口为推荐的大小
        /// </summary>
        /// <param name="form"></param>
        /// <param name="title"></param>
        /// <param name="widthRatio"></param>
        /// <param name="heightRatio"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRecommendSize(this Form form, string title, double widthRatio = 0.8, double heightRatio = 0.88)
        {
            var cmdline = System.Environment.CommandLine;

            int startIndex = cmdline.IndexOf("/width=");

            // Without the switch, cmdline stays the full command line, which fails TryParse below
            // and so selects the screen-based size.
            if (startIndex > 0)
            {
                cmdline = cmdline.Substring(startIndex + "/width=".Length);
                if (cmdline.IndexOf(" ") > 0)
                {
                    // The value ends at the next space, e.g. "/width=1200 /height=900" leaves
                    // "1200".
                    cmdline = cmdline.Substring(0, cmdline.IndexOf(" "));
                }
            }

            int c = 0;


            // Widths outside 800 to 5000, or non-numeric values, use the screen-based size
            // instead.
            if (int.TryParse(cmdline, out c) && c >= 800 && c <= 5000)
            {
                form.Width = c;
            }
            else
            {
                // Both sizes come from the working-area width: at 1920 pixels, Width = (int)(1920
                // × 0.8) = 1536 and Height = (int)(1536 × 0.88) = 1351, truncated rather than
                // rounded.
                form.Width = (int)(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * widthRatio);
                form.Height = (int)(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * widthRatio * heightRatio);
            }


            // Re-read the command line, since cmdline was cut down while the width was being
            // found.
            cmdline = System.Environment.CommandLine;
            startIndex = cmdline.IndexOf("/height=");

            if (startIndex > 0)
            {
                cmdline = cmdline.Substring(startIndex + "/height=".Length);
                if (cmdline.IndexOf(" ") > 0)
                {
                    cmdline = cmdline.Substring(0, cmdline.IndexOf(" "));
                }
            }



            // Heights outside 600 to 5000 are ignored, and the height falls back to the computed
            // value; the width set above stays.
            if (int.TryParse(cmdline, out c) && c >= 600 && c <= 5000)
            {
                form.Height = c;
            }
            else
            {
                form.Height = (int)(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * widthRatio * heightRatio);
            }




            // CenterScreen acts only when the form is first shown, so this method must be called
            // before Show.
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = title;
        }

        /// <summary>
        /// 保存尺寸到文件便于下次打开直接的读取
        /// </summary>
        /// <param name="form"></param>
        /// <param name="nameFlag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveRecommendSize(this Form form, string nameFlag)
        {
            var fname = Path.Combine(System.Windows.Forms.Application.StartupPath, nameFlag + ".txt");
            // The single element already holds \r\n breaks; WriteAllLines overwrites any existing
            // file and appends one more newline at the end.
            File.WriteAllLines(fname, new string[]{
                $"推荐的打开窗体尺寸:\r\n" +
                $"宽度设置(数值类型,区间值为800~5000,保存的是原始打开宽度的值,不是修改后的值):\r\n" +
                $"form.Width = 假如宽度为:{form.Width};\r\n" +
                $"高度设置:(数值类型,区间值为600~5000,保存的是原始打开高度的值,不是修改后的值):\r\n" +
                $"height.Height = 假如高度为:{form.Height};\r\n"
            });
        }

        #endregion
    }
}
