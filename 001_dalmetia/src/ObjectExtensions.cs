using System;

namespace dalmetia
{
    /// <summary>
    /// セル値・ノード値の変換
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// null は 0
        /// </summary>
        public static int ToInt32(this object o)
        {
            return Convert.ToInt32(o);
        }

        /// <summary>
        /// null は空文字
        /// </summary>
        public static string ConvertToString(this object o)
        {
            return o == null ? string.Empty : o.ToString();
        }
    }
}
