using DevExpress.XtraTab;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class XtraTabControlExtensions_IProc
    {
        /// <summary>
        /// T must be a reference type, so null is a possible result; num_counter is -1 when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetIfc<T>(this XtraTabControl setup, int num_counter = -1) where T : class
        {
            return null;
        }

        /// <summary>
        /// Runs once before first use, with DisableParam straight after InsertParam.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XtraTabControlExtensions_IProc()
        {
            States.WrapperThreadStatus.InsertParam();
            States.WrapperThreadStatus.DisableParam();
            PushList();
            States.StatusThreadStatus.NewGetter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeList()
        {
            return true;
        }
    }
}
