/*
 * Colour and image helpers for DevExpress layout elements: both SetBackColorEx overloads set only
 * the caption appearance back colour of one item, and SetBackImage sets the background image of
 * the whole LayoutControl.
 */
using System.Drawing;
using DevExpress.XtraLayout;

namespace dalmetia
{
    public static class LayoutExtensions_ItemBackColor
    {
        public static void SetBackColorEx(this EmptySpaceItem instance, Color color) //设置layoutitem/部分中间控件的背景色
        {
            // Only AppearanceItemCaption is changed, so the colour applies to the item's caption
            // area.
            instance.AppearanceItemCaption.BackColor = color;
        }
        public static void SetBackColorEx(this LayoutControlItem instance, Color color) //设置layoutitem/部分中间控件的背景色
        {
            instance.AppearanceItemCaption.BackColor = color;
        }

        /// <summary>
        /// -设置layoutcontrol背景色
        /// -这个要求LayoutControl的OptionsView.UseDefaultDragAndDropRendering=false
        /// 但是某些容器的子的Layout不能用这个背景设置
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="image"></param>
        public static void SetBackImage(this LayoutControl instance, Image image) //设置控件container内的背景图片
        {
            instance.BackgroundImage = image;
        }
    }
}
