namespace dalmetia
{
    /// <summary>
    /// Static logging hooks that mark the start and the end of a data request.
    /// </summary>
    public class LogFactory
    {
        /// <summary>
        /// 添加日志‘数据请求中’
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddLog数据请求中2()
        {
        }
        /// <summary>
        /// 添加日志 ‘数据加载完成’
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddLog数据加载完成()
        {
        }
    }
}
