using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// 画面共通のフォントと色 (DataGridViewSetting, DropDownButtonSetting, GridViewSetting が読む)
    /// </summary>
    public static class PickStatus
    {
        public static class Profile
        {
            //一覧
            public static Color m_BrivonorReadOnlyCellBackGround = Color.FromArgb(245, 245, 245);
            public static Font m_BrivonorGridViewCellFont = new Font("Microsoft YaHei", 9F);
            public static Color m_BrivonorGridViewCellColorDefault = Color.FromArgb(51, 51, 51);
            public static Color m_BrivonorActiveRowColorDefault = Color.FromArgb(204, 232, 255);
            public static Color m_BrivonorActiveRowFontColorDefault = Color.Black;
            public static Font m_BrivonorGridViewLabelFont = new Font("Microsoft YaHei", 9F, FontStyle.Bold);
            public static Color m_BrivonorGridViewLabelColorDefault = Color.FromArgb(31, 78, 121);
            //メニューボタン
            public static string m_BrivonorMenuQuickHelpKeyDown = "Ctrl+N";
            public static Font m_BrivonorMenuIconFont = new Font("Microsoft YaHei", 10F);
            public static Color m_BrivonorMenuIconFontColor = Color.White;
            public static Color m_BrivonorMenuIconMouseBorderColor = Color.FromArgb(0, 114, 198);
            public static Color m_BrivonorMenuIconPushColor = Color.FromArgb(43, 87, 154);
        }
    }
}
