using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;

namespace dalmetia
{
    public static class GridViewSetting_BlueWhite
    {
        public static void UseBlueWhiteStyle(this GridView init, Func<bool> pol)
        {
            // pol is asked on every paint, so the style can be switched off and on.
            init.RowCellStyle += (sender, e) =>
            {
                if (e.RowHandle >= 0 && pol())
                {
                    e.Appearance.BackColor = e.RowHandle % 2 == 0 ? Color.LightBlue : Color.White;
                }
            };
        }
    }
}
