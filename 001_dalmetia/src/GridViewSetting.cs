using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public class GridViewSetting
    {
        public static void Setting(GridView last, bool ispred = true, bool setdir = true)
        {
            //列の並べ替えなし
            last.OptionsCustomization.AllowColumnMoving = false;
            //セル:フォント・文字色
            last.Appearance.Row.Font = PickStatus.Profile.m_BrivonorGridViewCellFont;
            last.Appearance.Row.ForeColor = PickStatus.Profile.m_BrivonorGridViewCellColorDefault;
            last.Appearance.Row.Options.UseFont = true;
            last.Appearance.Row.Options.UseForeColor = true;
            //選択行
            last.Appearance.FocusedRow.BackColor = PickStatus.Profile.m_BrivonorActiveRowColorDefault;
            last.Appearance.FocusedRow.ForeColor = PickStatus.Profile.m_BrivonorActiveRowFontColorDefault;
            last.Appearance.FocusedRow.Options.UseBackColor = true;
            last.Appearance.FocusedRow.Options.UseForeColor = true;
            //ヘッダー:フォント・文字色
            last.Appearance.HeaderPanel.Font = PickStatus.Profile.m_BrivonorGridViewLabelFont;
            last.Appearance.HeaderPanel.ForeColor = PickStatus.Profile.m_BrivonorGridViewLabelColorDefault;
            last.Appearance.HeaderPanel.Options.UseFont = true;
            last.Appearance.HeaderPanel.Options.UseForeColor = true;
            //偶数行の色
            if (ispred) ChangeProccesor(last);
            //行番号・空データ・フッター・コピー
            if (setdir) BindEvent_Comm(last);
        }

        public static void SettingBigLong(GridView instance, bool injectselection)
        {
            Setting(instance);
            instance.SetWideTable();
            if (injectselection) instance.SetXPCheckboxSelectorColumn();
        }

        public static void BindEvent_Comm(GridView instance)
        {
            instance.BindEvent_CustomDrawRowIndicator();
            instance.BindEvent_CustomDrawEmptyForeground();
            instance.BindEvent_CustomDrawFooterCell();
            instance.BindEvent_CopyCellContent();
        }

        private static void ChangeProccesor(object info, int pred = 16777185)
        {
            // pred is an RGB value without alpha: 16777185 is (255, 255, 225).
            var view = (GridView)info;
            view.OptionsView.EnableAppearanceEvenRow = true;
            view.Appearance.EvenRow.BackColor = Color.FromArgb(255, Color.FromArgb(pred));
            view.Appearance.EvenRow.Options.UseBackColor = true;
        }
    }
}
