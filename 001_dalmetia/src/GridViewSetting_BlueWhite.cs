using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;

namespace dalmetia
{
    public static class GridViewSetting_BlueWhite
    {
        public static void UseBlueWhiteStyle(this GridView view, Func<bool> isEnabled)
        {
            // isEnabled is asked on every paint, so the style can be switched off and on.
            view.RowCellStyle += (sender, e) =>
            {
                if (e.RowHandle >= 0 && isEnabled())
                {
                    e.Appearance.BackColor = e.RowHandle % 2 == 0 ? Color.LightBlue : Color.White;
                }
            };
        }
    }
}
