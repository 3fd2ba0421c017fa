/*
 * Styles a DevExpress DropDownButton. It builds a tooltip with a fixed title and help text from
 * PickStatus.Profile. It also takes the font, text color, border color and back color from that
 * profile and applies the Office 2013 skin. The Use flags at the end make the appearance's font,
 * fore color and border color apply over the skin's defaults.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class DropDownButtonSetting
    {
        internal static DropDownButtonSetting CollectStruct;

        static DropDownButtonSetting()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            VisitStruct();
            ListStruct();
            EnableStruct();
        }

        public static void Setting(DropDownButton button)
        {
            //ツールチップ
            button.SuperTip = new DevExpress.Utils.SuperToolTip();
            // A new SuperToolTip is created above, so each call replaces any earlier tooltip
            // rather than adding to it.
            button.SuperTip.Items.AddTitle("新 規");
            button.SuperTip.Items.Add(PickStatus.Profile.m_BrivonorMenuQuickHelpKeyDown);
            //フォント
            button.Appearance.Font = PickStatus.Profile.m_BrivonorMenuIconFont;
            //ボタン内文字色
            button.Appearance.ForeColor = PickStatus.Profile.m_BrivonorMenuIconFontColor;
            //枠線色
            button.Appearance.BorderColor = PickStatus.Profile.m_BrivonorMenuIconMouseBorderColor;
            // The skin is set by name. Appearance values only override it where the matching Use
            // flag is on, which the last three lines arrange.
            button.LookAndFeel.SetSkinStyle("Office 2013");
            //背景色
            button.Appearance.BackColor = PickStatus.Profile.m_BrivonorMenuIconPushColor;

            button.Appearance.Options.UseFont = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.Options.UseBorderColor = true;
        }

        internal static bool GetStruct() => true;
        internal static DropDownButtonSetting InsertStruct() => null;
        internal static void ListStruct() { }
        internal static void VisitStruct() { }
        internal static void EnableStruct() { }
    }
}
