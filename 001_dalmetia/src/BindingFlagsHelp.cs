/*
 * Supplies a single reflection flag set that matches public and non-public members, both instance
 * and static.
 */
using System.Reflection;

namespace dalmetia
{
    public class BindingFlagsHelp
    {
        /// <summary>
        /// 获取全部的绑定标志
        /// </summary>
        /// <returns></returns>
        public static BindingFlags GetAllBindingFlags()
        {
            return BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static;
        }
    }
}
