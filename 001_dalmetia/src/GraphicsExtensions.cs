/*
 * Switches a Graphics object to anti-aliased shapes and ClearType grid-fitted text before drawing.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace dalmetia
{
    public static class GraphicsExtensions
    {
        /// <summary>
        /// 设置绘图模式为高平滑、质量处理模式
        /// </summary>
        /// <param name="graphics"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGDIHigh2(this Graphics graphics)
        {
            
            // Both settings last only for this Graphics instance, so call this on each new one,
            // for example in every Paint handler.
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }
    }
}
