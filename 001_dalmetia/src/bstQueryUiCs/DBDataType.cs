using System;
using System.Drawing;
using System.Linq;

namespace bstQueryUiCs
{
    public class DBDataType
    {
        /// <summary>
        /// 按文本长度估算显示区域：每字 fontSize 像素宽、每行 fontSize + lineSpace 像素高，四周各留 padding/2 个字
        /// </summary>
        public static Size GetHieghtByLengthDataEx(string text, int padding, int fontSize, int lineSpace)
        {
            // Null becomes one empty line, so Max always has a line to measure.
            var lines = (text ?? "").Split('\n');
            int maxLength = lines.Max(o => o.Length);
            // Example: "ab\ncde" with padding 2, fontSize 12 and lineSpace 4 gives width 60 and
            // height 56.
            return new Size((maxLength + padding) * fontSize, lines.Length * (fontSize + lineSpace) + padding * fontSize);
        }
    }
}
