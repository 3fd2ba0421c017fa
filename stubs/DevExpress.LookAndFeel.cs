// Stand-in for DevExpress WinForms (LookAndFeel, Skins, UserSkins): only what this project's code calls; not DevExpress code.

namespace DevExpress.LookAndFeel
{
    /// <summary>Look-and-feel settings: they only keep their values (no skin engine).</summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);

        /// <summary>The owner (the control or item these settings are for) is not kept: nothing here reads it.</summary>
        public UserLookAndFeel(object owner) { }

        bool useDefault = true;
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { useDefault = value; } }
        public bool UseLookAndFeel { get; set; } = true;
        string skinName = "DevExpress Style";
        public string SkinName { get { return useDefault && this != defaultLookAndFeel ? defaultLookAndFeel.SkinName : skinName; } set { skinName = value; } }

        public void SetSkinStyle(string skinName)
        {
            this.skinName = skinName;
            if (this != defaultLookAndFeel) useDefault = false;
        }

        public void Assign(UserLookAndFeel src)
        {
            useDefault = src.useDefault; UseLookAndFeel = src.UseLookAndFeel; skinName = src.skinName;
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>Skin registration (named by a using only).</summary>
    public static class SkinManager { }
}

namespace DevExpress.UserSkins
{
    /// <summary>Extra skins (named by a using only).</summary>
    public static class BonusSkins { }
}
