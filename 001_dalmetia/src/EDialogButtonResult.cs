namespace dalmetia
{
    /// <summary>
    /// 弹出对话框返回值
    /// </summary>
    public enum EDialogButtonResult
    {
        /// <summary>
        /// 确认按钮
        /// </summary>
        eConfirmButtonSelect = 1,
        /// <summary>
        /// 关闭按钮
        /// </summary>
        eCloseButtonSelect = 0
    }
}
