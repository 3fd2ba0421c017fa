/*
 * Converts lengths between pixels and a length unit using PrintHelper's constants, and measures
 * how large text renders on a form. LM2Pixel and Pixel2LM apply inverse scalings, so a round trip
 * returns roughly the original length. LM2Pixel is not exactly reversible, though: it truncates to
 * an int and raises results at or below zero to 1.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalmetia
{
    public class MeasureHelper
    {
        /// <summary> 
        /// 获取设备的指定能力值
        /// </summary> 
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int index);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SizeF MeasureString(Form form, string text, Font font)
        {
            // 计算文本在窗体上显示时的大小
            using (Graphics graphics = form.CreateGraphics())
            {
                // CreateGraphics uses the form's device, so the returned size is in pixels for the
                // form's DPI; the Graphics object is disposed right after measuring.
                return graphics.MeasureString(text, font);
            }
        }
        /// <summary>
        /// long 转换为 pixel 
        /// 注意：此处未对参数做有效性验证
        /// </summary>
        /// <param name="longMeasure">long数值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int LM2Pixel(double longMeasure)
        {
            // The value is multiplied by CUBICINCH2LONG, divided by CUBICINCH2Precision,
            // multiplied by PixelPerCUBICINCH and then doubled; the cast truncates toward zero.
            int rtn = (int)((longMeasure * PrintHelper.CUBICINCH2LONG) / PrintHelper.CUBICINCH2Precision
                    * PrintHelper.PixelPerCUBICINCH * 2);
            // A floor of 1 keeps a result drawable, so zero or negative input, or anything that
            // truncates below one pixel, returns 1.
            if (rtn <= 0)
            {
                rtn = 1;
            }
            return rtn;
        }
        /// <summary>
        /// pixel 转换为 long
        /// 注意：此处未对参数做有效性验证
        /// </summary>
        /// <param name="pixel">pixel数值</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double Pixel2LM(int pixel)
        {
            // Undoes each factor of LM2Pixel in reverse order, with the final halving cancelling
            // its doubling; the result is not truncated.
            return pixel * 1.0 / PrintHelper.PixelPerCUBICINCH * PrintHelper.CUBICINCH2Precision
                    / PrintHelper.CUBICINCH2LONG * 1.0/2;
        }
    }
}
