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

        public static void Setting(DropDownButton asset)
        {
            //ツールチップ
            asset.SuperTip = new DevExpress.Utils.SuperToolTip();
            asset.SuperTip.Items.AddTitle("新 規");
            asset.SuperTip.Items.Add(PickStatus.Profile.m_BrivonorMenuQuickHelpKeyDown);
            //フォント
            asset.Appearance.Font = PickStatus.Profile.m_BrivonorMenuIconFont;
            //ボタン内文字色
            asset.Appearance.ForeColor = PickStatus.Profile.m_BrivonorMenuIconFontColor;
            //枠線色
            asset.Appearance.BorderColor = PickStatus.Profile.m_BrivonorMenuIconMouseBorderColor;
            asset.LookAndFeel.SetSkinStyle("Office 2013");
            //背景色
            asset.Appearance.BackColor = PickStatus.Profile.m_BrivonorMenuIconPushColor;

            // Without these flags the skin's font, text colour and border colour are drawn instead
            // of the values set above.
            asset.Appearance.Options.UseFont = true;
            asset.Appearance.Options.UseForeColor = true;
            asset.Appearance.Options.UseBorderColor = true;
        }

        internal static bool GetStruct() => true;
        internal static DropDownButtonSetting InsertStruct() => null;
        internal static void ListStruct() { }
        internal static void VisitStruct() { }
        internal static void EnableStruct() { }
    }
}
