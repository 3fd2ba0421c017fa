/*
 * Switches a WinForms TabControl between showing its tab headers and hiding them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class TabControlSetting
    {
        public static void ShowTabOption(TabControl tabControl)
        {
            tabControl.Appearance = TabAppearance.Normal;
            tabControl.ItemSize = Size.Empty;
            tabControl.SizeMode = TabSizeMode.Normal;
        }

        public static void HidTabOption(TabControl tabControl)
        {
            tabControl.Appearance = TabAppearance.FlatButtons;
            // Flat buttons with a fixed 0-by-1 item size collapse the header strip; ShowTabOption
            // resets these three properties.
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;
        }
    }
}
