using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;

namespace dalmetia
{
    /// <summary>
    /// 和控件对象相关的助手
    /// </summary>
    public class MyControlHelper
    {
        #region ComboBox
        /// <summary>
        /// 设置下拉框数据源
        /// </summary>
        /// <param name="init"></param>
        /// <param name="second"></param>
        public static void SetDataSource(ComboBox init, System.Collections.Generic.IList<MyComboItem> second)
        {
            // "Value" and "Text" must match the MyComboItem property names, or binding fails.
            init.DataSource = second;
            init.ValueMember = "Value";
            init.DisplayMember = "Text";
            // A null or empty list clears the text and leaves nothing selected. Otherwise the
            // first item is selected.
            if (second == null || second.Count == 0)
            {
                init.Text = null;
                return;
            }

            init.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置下拉框数据源
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="cust"></param>
        public static void SetDataSource(DevExpress.XtraEditors.ComboBoxEdit spec, System.Collections.Generic.IList<MyComboItem> cust)
        {
            // Items are cleared first, so repeated calls replace the list instead of appending to
            // it.
            spec.Properties.Items.Clear();
            if (cust != null)
            {
                foreach (var _item in cust)
                    spec.Properties.Items.Add(_item);
            }
            // Enter closes the open drop-down.
            spec.Properties.CloseUpKey = new KeyShortcut(Keys.Enter);
            if (cust == null || cust.Count == 0)
            {
                spec.Text = null;
                return;
            }

            spec.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置下拉框数据源
        /// </summary>
        /// <param name="info"></param>
        /// <param name="attr"></param>
        public static void SetDataSource(DevExpress.XtraEditors.ListBoxControl info, IList<MyComboItem> attr)
        {
            // Unlike the combo overloads, this one does not reset the text or selection.
            info.DataSource = attr;
            info.ValueMember = "Value";
            info.DisplayMember = "Text";
        }
        #endregion

        #region Misc
        /// <summary>
        /// 放弃所有当前线程上积压的消息，专门用于处理GUI程序
        /// </summary>
        public static void DoEventsSafe()
        {
            // Forms without a window handle are skipped. The others are repainted before pending
            // messages are processed.
            foreach (Form _item in Application.OpenForms)
            {
                if (_item.IsHandleCreated)
                    _item.Refresh();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// 等待一下且不挂起GUI窗口
        /// </summary>
        /// <param name="paramcount"></param>
        public static void Wait(int paramcount)
        {
            DateTime _time = DateTime.Now;
            // This is a busy loop measured in whole seconds. Zero or a negative value returns at
            // once. Because messages are pumped, user input and other event handlers can run
            // during the wait.
            while (DateTime.Now.Subtract(_time).TotalSeconds < paramcount)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 计算字符串需要的字号，String.Lenth当中中文占2个字长
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static Size MeasureText(System.String first, System.Drawing.Font second)
        {
            // TextRenderer measures with GDI, so the result can differ from Graphics.MeasureString
            // for the same text and font.
            System.Drawing.Size _size = System.Windows.Forms.TextRenderer.MeasureText(first, second);
            return _size;
        }
        #endregion
    }
}
