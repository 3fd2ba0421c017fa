// Stand-in for DevExpress WinForms (LookAndFeel, Skins, UserSkins): only what this project's code calls; not DevExpress code.
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings: they only keep their values (no skin engine).</summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);
        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public UserLookAndFeel(object owner) { Owner = owner; }

        public object Owner { get; private set; }
        public event EventHandler StyleChanged;

        bool useDefault = true;
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { useDefault = value; OnStyleChanged(); } }
        public bool UseLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        string skinName = "DevExpress Style";
        public string SkinName { get { return useDefault && this != defaultLookAndFeel ? defaultLookAndFeel.SkinName : skinName; } set { skinName = value; OnStyleChanged(); } }
        /// <summary>The skin name these settings resolve to (the default one's while UseDefaultLookAndFeel).</summary>
        public string ActiveSkinName { get { return SkinName; } }

        public void SetSkinStyle(string skinName)
        {
            Style = LookAndFeelStyle.Skin;
            this.skinName = skinName;
            if (this != defaultLookAndFeel) useDefault = false;
            OnStyleChanged();
        }

        public void Assign(UserLookAndFeel src)
        {
            useDefault = src.useDefault; UseLookAndFeel = src.UseLookAndFeel; UseWindowsXPTheme = src.UseWindowsXPTheme;
            Style = src.Style; skinName = src.skinName;
        }

        void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { FormSkinsEnabled = true; }
        public static bool FormSkinsEnabled { get; private set; }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { Registered = true; }
        public static bool Registered { get; private set; }
    }
}
