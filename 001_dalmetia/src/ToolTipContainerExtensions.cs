using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Extension that shows a hint pop-up through a DevExpress ToolTipController.
    /// </summary>
    public static class ToolTipContainerExtensions
    {
        /// <summary>
        /// title is the hint's title and is optional, so every call that passes only text gets the same
        /// fixed default for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHintEx(this DevExpress.Utils.ToolTipController _this, string text, string title = "温馨提示")
        {
            _this.ShowHint(text, title);
        }

        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReflectDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutDescriptor()
        {
        }
        #endregion
    }
}
