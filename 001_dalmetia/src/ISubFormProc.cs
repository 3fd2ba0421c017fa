namespace dalmetia
{
    using System.Windows.Forms;

    /// <summary>
    /// 带有快捷键处理的子窗体处理接口
    /// </summary>
    public interface ISubFormProc
    {
        /// <summary>
        /// 执行快捷键相应处理程序
        /// </summary>
        void DoShortKeyProc(KeyEventArgs value);

        /// <summary>
        /// 终止当前输出的关键对象执行
        /// </summary>
        void DoStopAll();

        /// <summary>
        /// 被激活的刷新处理
        /// </summary>
        void DoActiveRefresh();
    }
}
