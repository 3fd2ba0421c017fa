namespace dalmetia
{
    /// <summary>
    /// GridView显示用途，只读显示，编辑显示
    /// </summary>
    public enum EGridViewRunAs
    {
        /// <summary>
        /// 只读显示
        /// </summary>
        RunAsReader = 0,

        /// <summary>
        /// 编辑显示
        /// </summary>
        RunAsEditor = 1
    }
}
