using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class TabControlSetting
    {
        /// <summary>
        /// Reverses HidTabOption. An empty ItemSize lets headers size to their text again.
        /// </summary>
        public static void ShowTabOption(TabControl reference)
        {
            reference.Appearance = TabAppearance.Normal;
            reference.ItemSize = Size.Empty;
            reference.SizeMode = TabSizeMode.Normal;
        }

        /// <summary>
        /// A fixed header height of one pixel hides the tabs.
        /// </summary>
        public static void HidTabOption(TabControl instance)
        {
            instance.Appearance = TabAppearance.FlatButtons;
            instance.ItemSize = new Size(0, 1);
            instance.SizeMode = TabSizeMode.Fixed;
        }
    }
}
