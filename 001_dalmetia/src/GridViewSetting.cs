/*
 * Applies a shared look to DevExpress grid views: fixed column order, and fonts and colors for
 * rows, the focused row and the header, all taken from PickStatus.Profile, followed by optional
 * even-row shading and common draw and copy event handlers. SettingBigLong adds a wide-table
 * layout and an optional checkbox selector column on top of that base setup, and BindEvent_Comm
 * can also be called on its own.
 */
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
        /// <summary>
        /// Both flags default to true, so a bare Setting(view) call gives the full look; passing
        /// false skips the even-row color or the event binding for that view.
        /// </summary>
        public static void Setting(GridView view, bool colorEvenRows = true, bool bindCommonEvents = true)
        {
            //列の並べ替えなし
            view.OptionsCustomization.AllowColumnMoving = false;
            //セル:フォント・文字色
            view.Appearance.Row.Font = PickStatus.Profile.m_BrivonorGridViewCellFont;
            view.Appearance.Row.ForeColor = PickStatus.Profile.m_BrivonorGridViewCellColorDefault;
            view.Appearance.Row.Options.UseFont = true;
            view.Appearance.Row.Options.UseForeColor = true;
            //選択行
            view.Appearance.FocusedRow.BackColor = PickStatus.Profile.m_BrivonorActiveRowColorDefault;
            view.Appearance.FocusedRow.ForeColor = PickStatus.Profile.m_BrivonorActiveRowFontColorDefault;
            view.Appearance.FocusedRow.Options.UseBackColor = true;
            view.Appearance.FocusedRow.Options.UseForeColor = true;
            //ヘッダー:フォント・文字色
            view.Appearance.HeaderPanel.Font = PickStatus.Profile.m_BrivonorGridViewLabelFont;
            view.Appearance.HeaderPanel.ForeColor = PickStatus.Profile.m_BrivonorGridViewLabelColorDefault;
            view.Appearance.HeaderPanel.Options.UseFont = true;
            view.Appearance.HeaderPanel.Options.UseForeColor = true;
            //偶数行の色
            if (colorEvenRows) SetEvenRowColor(view);
            //行番号・空データ・フッター・コピー
            if (bindCommonEvents) BindEvent_Comm(view);
        }

        public static void SettingBigLong(GridView instance, bool showCheckboxSelector)
        {
            // Base styling runs first with both defaults on, then the wide layout and the selector
            // column are added.
            Setting(instance);
            instance.SetWideTable();
            if (showCheckboxSelector) instance.SetXPCheckboxSelectorColumn();
        }

        public static void BindEvent_Comm(GridView instance)
        {
            instance.BindEvent_CustomDrawRowIndicator();
            instance.BindEvent_CustomDrawEmptyForeground();
            instance.BindEvent_CustomDrawFooterCell();
            instance.BindEvent_CopyCellContent();
        }

        private static void SetEvenRowColor(object gridView, int rgb = 16777185)
        {
            // rgb is an RGB value without alpha: 16777185 is (255, 255, 225).
            var view = (GridView)gridView;
            view.OptionsView.EnableAppearanceEvenRow = true;
            // Color.FromArgb(int) reads alpha from the high byte, which is zero here, so the outer
            // call sets alpha to 255 to make the shade opaque.
            view.Appearance.EvenRow.BackColor = Color.FromArgb(255, Color.FromArgb(rgb));
            view.Appearance.EvenRow.Options.UseBackColor = true;
        }
    }
}
