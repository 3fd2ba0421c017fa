using System;

namespace dalmetia
{
    /// <summary>
    /// 扩展的用于判断节点放置位置
    /// </summary>
    public enum EMoveTypeEx
    {
        /// <summary>
        /// 单元格的上半部
        /// </summary>
        Half = -1,

        /// <summary>
        /// 单元格内
        /// </summary>
        Inside,

        /// <summary>
        /// 在单元格外
        /// </summary>
        Outside
    }
}
