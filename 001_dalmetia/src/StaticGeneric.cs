/*
 * Runs States.WrapperThreadStatus.InsertParam, then DisableParam through CollectIndexer, when
 * StaticGeneric is first used.
 */
using dalmetia;
using System.Runtime.CompilerServices;

internal class StaticGeneric
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    static StaticGeneric()
    {
        dalmetia.States.WrapperThreadStatus.InsertParam();
        CollectIndexer();
    }

    /// <summary>
    /// Calling this first runs the static constructor, so DisableParam then runs twice.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CollectIndexer()
    {
        dalmetia.States.WrapperThreadStatus.DisableParam();
    }
}
