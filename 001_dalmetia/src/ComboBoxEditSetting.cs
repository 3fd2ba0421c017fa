/*
 * Applies the shared look to DevExpress ComboBoxEdit controls. It switches on the appearance's own
 * back and fore colors and sets the drop-down height from the count it is given. A count of 50 or
 * more gives 40 visible rows, and anything lower, including the default of 20, gives 29. The
 * static constructor runs once before the class is first used.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    //ComboBoxEditの共通デザイン設定クラス
    public class ComboBoxEditSetting
    {
        internal static ComboBoxEditSetting AddStruct;

        static ComboBoxEditSetting()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            RateStruct();
            dalmetia.States.WrapperThreadStatus.InvokeParam();
            UpdateStruct();
        }

        //CmBoxにデザイン設定をする. iscust: custステータスからだったかどうか. num_dic: 辞書の数(ドロップダウンの高さ制御用)
        public static void Setting(DevExpress.XtraEditors.ComboBoxEdit comboBox, bool iscust = true, int num_dic = 20)
        {
            //デザイン設定
            comboBox.Properties.Appearance.Options.UseBackColor = true;
            // This works like the flag above it: it makes the appearance's fore color apply
            // instead of the skin's color.
            comboBox.Properties.Appearance.Options.UseForeColor = true;
            //ドロップダウンの高さを調整
            if (num_dic >= 50) { comboBox.Properties.DropDownRows = 40; } else { comboBox.Properties.DropDownRows = 29; }
        }

        internal static bool InitStruct() => true;
        internal static ComboBoxEditSetting PrepareStruct() => null;
        internal static void ConcatStruct() { }
        internal static void MoveStruct() { }
        internal static void RateStruct() { }
        internal static void UpdateStruct() { }
    }
}
