namespace dalmetia
{
    /// <summary>
    /// 对话框运行模式
    /// </summary>
    public enum EDialogRunMode
    {
        /// <summary>
        /// 新增模式
        /// </summary>
        eAddMode = 1,
        /// <summary>
        /// 复制新增模式
        /// </summary>
        eCopyAddModel = 2,
        /// <summary>
        /// 修改模式
        /// </summary>
        eMofifyMode = 3,
        /// <summary>
        /// 只读模式
        /// </summary>
        eReadOnlyMode = 4
    }
}
