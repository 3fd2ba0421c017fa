using relation = System.Runtime.CompilerServices;

namespace dalmetia.States
{
    /// <summary>
    /// Static-constructor hooks of the other classes; they do nothing.
    /// </summary>
    internal class WrapperThreadStatus
    {
        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void InsertParam()
        {
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void DisableParam()
        {
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void InvokeParam()
        {
        }

        /// <summary>
        /// Stands where the code hides its own strings: it decodes nothing and returns null.
        /// </summary>
        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static string RateParam(int length_param)
        {
            return null;
        }
    }
}
