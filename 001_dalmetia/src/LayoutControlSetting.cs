/*
 * Adjusts the contents of a DevExpress LayoutControl in two independent ways. Setting reads a
 * caption for each layout item from the control's data source, looking it up by property name with
 * an optional prefix taken from the source's Uid value, and writes that caption into the item's
 * Text. SettingReadOnly walks the child controls and switches editors between read-only and
 * editable, repainting their read-only background to match.
 */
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
        public static void Setting(LayoutControl layoutControl, bool useUidPrefix = false)
        {
            // The prefix stays null unless useUidPrefix is set and a data source exists. A
            // null prefix formats as nothing, so the key is then just the item name.
            string _id = null;
            if (useUidPrefix && layoutControl.DataSource != null)
            {
                _id = layoutControl.DataSource.GetPropertyValue<string>("Uid");
            }
            // Captions are rewritten only while the layout control has focus and has a data
            // source; otherwise the call changes nothing. Example: with the prefix "A7" and an
            // item named "itemName", the property read is "A7itemName"; without the prefix it is
            // "itemName".
            if (layoutControl.Focused && layoutControl.DataSource != null)
            {
                foreach (BaseLayoutItem _item in layoutControl.Items)
                {
                    var _text = layoutControl.DataSource.GetPropertyValue<string>(string.Format("{0}{1}", _id, _item.Name));
                    _item.SetPropertyValue("Text", _text);
                }
            }
        }

        /// <summary>
        /// 设置为只读
        /// </summary>
        /// <param name="layoutControl"></param>
        /// <param name="isReadOnly"></param>
        public static void SettingReadOnly(LayoutControl layoutControl, bool isReadOnly = true)
        {
            // Only the controls held directly in layoutControl.Controls are visited, so editors
            // nested inside other containers are left as they are.
            foreach (var _it in layoutControl.Controls)
            {
                if (_it is LabelControl || _it is SimpleLabelItem) continue;

                // DateEdit derives from ButtonEdit and would also match the broader test below;
                // both branches set the same state.
                if (_it is DateEdit)
                {
                    (_it as DateEdit).ReadOnly = isReadOnly;
                    (_it as DateEdit).Properties.ReadOnly = isReadOnly;
                    // A read-only editor gets the system Control colour as its read-only
                    // background, and an editable one gets white, so the AppearanceReadOnly colour
                    // is reset each time the state flips.
                    if(isReadOnly)
                        (_it as DateEdit).Properties.AppearanceReadOnly.BackColor = Color.FromKnownColor(KnownColor.Control);
                    else
                        (_it as DateEdit).Properties.AppearanceReadOnly.BackColor = Color.White;
                }
                else if (_it is ButtonEdit)
                {
                    (_it as ButtonEdit).ReadOnly = isReadOnly;
                    (_it as ButtonEdit).Properties.ReadOnly = isReadOnly;
                    if (isReadOnly)
                        (_it as ButtonEdit).Properties.AppearanceReadOnly.BackColor = Color.FromKnownColor(KnownColor.Control);
                    else
                        (_it as ButtonEdit).Properties.AppearanceReadOnly.BackColor = Color.White;
                }
                else if (_it is CheckEdit)
                {
                    (_it as CheckEdit).ReadOnly = isReadOnly;
                    (_it as CheckEdit).Properties.ReadOnly = isReadOnly;
                }
                else if (_it is ComboBoxEdit)
                {
                    (_it as ComboBoxEdit).ReadOnly = isReadOnly;
                    (_it as ComboBoxEdit).Properties.ReadOnly = isReadOnly;
                    if (isReadOnly)
                        (_it as ComboBoxEdit).Properties.AppearanceReadOnly.BackColor = Color.FromKnownColor(KnownColor.Control);
                    else
                        (_it as ComboBoxEdit).Properties.AppearanceReadOnly.BackColor = Color.White;
                }

            }
        }
    }
}
