using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public static class SplitContainerControlExtensions
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setting(this SplitContainerControl _Value)
        {
        }
        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FillDescriptor()
        {
            return true;
        }

        #endregion
    }
}
