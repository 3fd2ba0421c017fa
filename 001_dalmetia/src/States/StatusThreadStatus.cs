using relation = System.Runtime.CompilerServices;

namespace dalmetia.States
{
    /// <summary>
    /// Static-constructor hook of the other classes; it does nothing.
    /// </summary>
    internal class StatusThreadStatus
    {
        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void NewGetter()
        {
        }
    }
}
