using DevExpress.Utils;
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

        }

        public static void SettingBigLong(GridView instance, bool injectselection)
        {

        }

        public static void BindEvent_Comm(GridView instance)
        {

        }

        private static void ChangeProccesor(object info, int pred = 16777185)
        {

        }
    }
}
