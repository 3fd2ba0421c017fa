using System;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// 按屏幕DPI缩放像素值（96 DPI 为原值）
    /// </summary>
    public static class ScaleDpi
    {
        private static readonly float dpiX;
        private static readonly float dpiY;

        static ScaleDpi()
        {
            // The desktop DPI is read once, at type initialization. Later DPI changes are not
            // seen.
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
        }

        public static int ScaleWidth(int width)
        {
            // Example: 100 at 144 DPI gives 150. Math.Round rounds .5 to the nearest even number.
            return (int)Math.Round(width * dpiX / 96f);
        }

        public static int ScaleHeight(int height)
        {
            return (int)Math.Round(height * dpiY / 96f);
        }
    }
}
