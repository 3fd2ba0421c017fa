using System.Drawing;

namespace bstApiEntitys
{
    /// <summary>
    /// 窗体外观：当前皮肤的弹出菜单配色与皮肤名
    /// </summary>
    public class bstFormAppearance
    {
        /// <summary>
        /// A single shared instance. Changing currentSkinConfig affects every reader of this field.
        /// </summary>
        public static SkinConfigSet skinConfig = new SkinConfigSet();
    }

    public class SkinConfigSet
    {
        public SkinConfigItem currentSkinConfig = new SkinConfigItem();
    }

    public class SkinConfigItem
    {
        public Color PopupMenuBackColor = Color.FromArgb(64, 64, 64);
        public Color PopupMenuForeColor = Color.White;
        /// <summary>
        /// 皮肤名（LookAndFeel.SetSkinStyle）
        /// </summary>
        public string skinJsonString = "DevExpress Style";
    }
}
