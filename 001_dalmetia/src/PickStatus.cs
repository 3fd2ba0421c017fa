using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// 画面共通のフォントと色 (DataGridViewSetting, DropDownButtonSetting, GridViewSetting が読む)
    /// </summary>
    public static class PickStatus
    {
        /// <summary>
        /// These fields are writable statics. Assigning one changes the look of every screen that
        /// reads it afterwards.
        /// </summary>
        public static class Profile
        {
            //一覧
            public static Color m_BrivonorReadOnlyCellBackGround = SystemColors.Control;
            /// <summary>
            /// Each Font instance is shared by every reader, so a reader must not dispose it.
            /// </summary>
            public static Font m_BrivonorGridViewCellFont = new Font("Microsoft YaHei", 9F);
            public static Color m_BrivonorGridViewCellColorDefault = SystemColors.WindowText;
            public static Color m_BrivonorActiveRowColorDefault = SystemColors.Highlight;
            public static Color m_BrivonorActiveRowFontColorDefault = SystemColors.HighlightText;
            public static Font m_BrivonorGridViewLabelFont = new Font("Microsoft YaHei", 9F, FontStyle.Bold);
            public static Color m_BrivonorGridViewLabelColorDefault = SystemColors.ControlText;
            //メニューボタン
            public static string m_BrivonorMenuQuickHelpKeyDown = "Ctrl+N";
            public static Font m_BrivonorMenuIconFont = new Font("Microsoft YaHei", 10F);
            public static Color m_BrivonorMenuIconFontColor = SystemColors.ControlText;
            public static Color m_BrivonorMenuIconMouseBorderColor = SystemColors.Highlight;
            public static Color m_BrivonorMenuIconPushColor = SystemColors.Control;
        }
    }
}
