using DevExpress.XtraGrid.Views.Grid;
using System;

namespace dalmetia
{
    public static class GridViewSetting_BlueWhite
    {
        public static void UseBlueWhiteStyle(this GridView init, Func<bool> pol)
        {

        }
    }
}
