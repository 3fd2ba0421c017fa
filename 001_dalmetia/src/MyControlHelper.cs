/*
 * Fills list controls with MyComboItem entries and keeps the UI responsive during long work on the
 * UI thread. The ComboBox and ComboBoxEdit overloads select the first item when the list has any
 * and clear the shown text when it is null or empty. The ListBoxControl overload binds the list
 * without choosing a selection. DoEventsSafe and Wait both pump the message queue through
 * Application.DoEvents.
 */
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
        /// <param name="comboBox"></param>
        /// <param name="items"></param>
        public static void SetDataSource(ComboBox comboBox, System.Collections.Generic.IList<MyComboItem> items)
        {
            // ValueMember and DisplayMember name MyComboItem's Value and Text properties, so each
            // entry shows its Text and yields its Value as the selected value.
            comboBox.DataSource = items;
            comboBox.ValueMember = "Value";
            comboBox.DisplayMember = "Text";
            if (items == null || items.Count == 0)
            {
                comboBox.Text = null;
                return;
            }

            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置下拉框数据源
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="items"></param>
        public static void SetDataSource(DevExpress.XtraEditors.ComboBoxEdit comboBox, System.Collections.Generic.IList<MyComboItem> items)
        {
            // Items are added as objects, so the editor shows each one through
            // MyComboItem.ToString, which returns Text, and SelectedItem is the MyComboItem
            // itself.
            comboBox.Properties.Items.Clear();
            if (items != null)
            {
                foreach (var _item in items)
                    comboBox.Properties.Items.Add(_item);
            }
            // Enter becomes the key that closes the open dropdown.
            comboBox.Properties.CloseUpKey = new KeyShortcut(Keys.Enter);
            if (items == null || items.Count == 0)
            {
                comboBox.Text = null;
                return;
            }

            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置下拉框数据源
        /// </summary>
        /// <param name="listBox"></param>
        /// <param name="items"></param>
        public static void SetDataSource(DevExpress.XtraEditors.ListBoxControl listBox, IList<MyComboItem> items)
        {
            listBox.DataSource = items;
            listBox.ValueMember = "Value";
            listBox.DisplayMember = "Text";
        }
        #endregion

        #region Misc
        /// <summary>
        /// 放弃所有当前线程上积压的消息，专门用于处理GUI程序
        /// </summary>
        public static void DoEventsSafe()
        {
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
        /// <param name="seconds"></param>
        public static void Wait(int seconds)
        {
            DateTime _time = DateTime.Now;
            // The loop waits against the wall clock while pumping messages. A value of zero or
            // less for seconds returns at once; otherwise the loop exits at the first check after
            // that many seconds have passed.
            while (DateTime.Now.Subtract(_time).TotalSeconds < seconds)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 计算字符串需要的字号，String.Lenth当中中文占2个字长
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static Size MeasureText(System.String text, System.Drawing.Font font)
        {
            // Returns the pixel size that TextRenderer measures for the text drawn in the given
            // font.
            return System.Windows.Forms.TextRenderer.MeasureText(text, font);
        }
        #endregion
    }
}
