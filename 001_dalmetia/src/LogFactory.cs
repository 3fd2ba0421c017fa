using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// Static logging hooks that mark the start and the end of a data request on the bottom bar
    /// (the BottomWidget built last); without one they write nothing.
    /// </summary>
    public class LogFactory
    {
        /// <summary>
        /// 添加日志‘数据请求中’
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddLog数据请求中2()
        {
            BottomWidget.Current?.SetLog("数据请求中", Color.Blue);
        }
        /// <summary>
        /// 添加日志 ‘数据加载完成’
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddLog数据加载完成()
        {
            BottomWidget.Current?.SetLog("数据加载完成", Color.Green);
        }
    }
}
