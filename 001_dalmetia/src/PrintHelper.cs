namespace dalmetia
{
    /// <summary>
    /// 打印尺寸换算常量：1英寸、1英寸内的0.01英寸单位数、每英寸像素数
    /// </summary>
    public class PrintHelper
    {
        public const int CUBICINCH2LONG = 1;
        /// <summary>
        /// Units are hundredths of an inch, so 1 inch is 100 units or 96 pixels.
        /// </summary>
        public const int CUBICINCH2Precision = 100;
        public const int PixelPerCUBICINCH = 96;
    }
}
