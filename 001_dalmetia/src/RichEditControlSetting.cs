using System.Windows.Forms;               
using DevExpress.XtraRichEdit;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public  class RichEditControlSetting
    {
        /// <summary>
        /// Static, so one value is shared by every RichEditControl, not held per control.
        /// </summary>
        private static RichEditControlSetting ReadConnection;

        /// <summary>
        /// Shows the text in the simple view, without page layout. Returns true for any control
        /// passed, so callers cannot use the result to tell one control from another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Setting(RichEditControl control)
        {
            control.ActiveViewType = RichEditViewType.Simple;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InstantiateConnection()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RichEditControlSetting SearchConnection()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelConnection()
        {
        }
    }
}
