using DevExpress.XtraLayout;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using ixnotia;

namespace dalmetia
{
    /// <summary>
    /// 设置LayoutControl控件的元素
    /// </summary>
    public class LayoutControlSetting 
    {
        /// <summary>
        /// 设置标签居中
        /// </summary>
        /// <param name="layoutControl"></param>
        public static void Setting(LayoutControl layoutControl, bool compareselection = false)
        {
            // The prefix stays null unless compareselection is set and a data source exists. A
            // null prefix formats as nothing, so the key is then just the item name.
            string _id = null;
            if (compareselection && layoutControl.DataSource != null)
            {
                _id = layoutControl.DataSource.GetPropertyValue<string>("Uid" + "");
            }
            var _focused = layoutControl.Focused;
            // Captions are only rewritten while the layout control has focus and a data source.
            // Otherwise this method changes nothing.
            if (_focused && layoutControl.DataSource != null)
            {
                foreach (BaseLayoutItem _item in layoutControl.Items)
                {
                    // The property key is prefix plus item name, so prefix "P" and item "Name"
                    // read property "PName".
                    var _text = layoutControl.DataSource.GetPropertyValue<string>(string.Format("{0}{1}", _id, _item.Name));
                    _item.SetPropertyValue("Text", _text);
                }
            }
        }

        /// <summary>
        /// 设置为只读
        /// </summary>
        /// <param name="ident"></param>
        /// <param name="isord"></param>
        public static void SettingReadOnly(LayoutControl ident, bool isord = true)
        {
            // This walks the child controls, not the layout items. Editor types not listed below
            // are left as they are.
            foreach (var _it in ident.Controls)
            {
                if (_it is LabelControl || _it is SimpleLabelItem) continue;

                // Both the editor and its Properties get the read-only flag, so the two stay in
                // step.
                if (_it is DateEdit)
                {
                    (_it as DateEdit).ReadOnly = isord;
                    (_it as DateEdit).Properties.ReadOnly = isord;
                    // Read-only editors get the system Control colour as a grey background.
                    // Editable ones go back to white.
                    if(isord)
                        (_it as DateEdit).Properties.AppearanceReadOnly.BackColor = Color.FromKnownColor(KnownColor.Control);
                    else
                        (_it as DateEdit).Properties.AppearanceReadOnly.BackColor = Color.White;
                }
                else if (_it is ButtonEdit)
                {
                    (_it as ButtonEdit).ReadOnly = isord;
                    (_it as ButtonEdit).Properties.ReadOnly = isord;
                    if (isord)
                        (_it as ButtonEdit).Properties.AppearanceReadOnly.BackColor = Color.FromKnownColor(KnownColor.Control);
                    else
                        (_it as ButtonEdit).Properties.AppearanceReadOnly.BackColor = Color.White;
                }
                else if (_it is CheckEdit)
                {
                    (_it as CheckEdit).ReadOnly = isord;
                    (_it as CheckEdit).Properties.ReadOnly = isord;
                }
                else if (_it is ComboBoxEdit)
                {
                    (_it as ComboBoxEdit).ReadOnly = isord;
                    (_it as ComboBoxEdit).Properties.ReadOnly = isord;
                    if (isord)
                        (_it as ComboBoxEdit).Properties.AppearanceReadOnly.BackColor = Color.FromKnownColor(KnownColor.Control);
                    else
                        (_it as ComboBoxEdit).Properties.AppearanceReadOnly.BackColor = Color.White;
                }

            }
        }
    }
}
