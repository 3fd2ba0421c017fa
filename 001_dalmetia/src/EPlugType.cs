namespace dalmetia
{
    /// <summary>
    /// 输入控件类型
    /// </summary>
    public enum EPlugType
    {
        /// <summary>
        /// 金额控件
        /// </summary>
        eMoneyPlug = 1,
        /// <summary>
        /// 整数控件
        /// </summary>
        eIntPlug = 2,
        /// <summary>
        /// 小数控件
        /// </summary>
        eDecimalPlug = 3,
        /// <summary>
        /// 无类型的字符控件
        /// </summary>
        eStringPlug = 4
    }
}
