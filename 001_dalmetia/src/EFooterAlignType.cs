namespace dalmetia
{
    /// <summary>
    /// 页脚统计文字对齐方式
    /// </summary>
    public enum EFooterAlignType
    {
        /// <summary>
        /// 统计文字靠左对齐
        /// </summary>
        eFooterAlignNear,

        /// <summary>
        /// 统计文字居中对齐
        /// </summary>
        eFooterAlignCener,

        /// <summary>
        /// 统计文字靠右对齐
        /// </summary>
        eFooterAlignFar,
        /// <summary>
        /// 统计文字和其列对齐
        /// </summary>
        eFooterAignSameColumn
    }
}
