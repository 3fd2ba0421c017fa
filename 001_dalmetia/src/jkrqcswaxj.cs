using System.Runtime.CompilerServices;

namespace dalmetia
{
    internal class jkrqcswaxj
    {
        /// <summary>
        /// Stands where the code hides its own strings: it decodes nothing and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string xefdfqdzwu(string length_param)
        {
            return null;
        }
    }
}
