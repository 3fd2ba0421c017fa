/*
 * Maps the three-state ShowTabHeader of an XtraTabControl onto a plain bool in both directions.
 * Set(false) followed by Get gives false, and Set(true) followed by Get gives true.
 */
using DevExpress.Utils;
using DevExpress.XtraTab;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class XtraTabControlExtensions_Base
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTabHeaderVisibleEx(this XtraTabControl tabControl, bool visible)
        {
            // Never writes Default, so after any call the header state no longer follows the
            // control's default.
            tabControl.ShowTabHeader = visible ? DefaultBoolean.True : DefaultBoolean.False;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetTabHeaderVisibleEx(this XtraTabControl tabControl)
        {
            // Default counts as shown.
            return tabControl.ShowTabHeader != DefaultBoolean.False;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XtraTabControlExtensions_Base()
        {
            // The three hooks after InsertParam have empty bodies.
            States.WrapperThreadStatus.InsertParam();
            PublishList();
            WriteList();
            CreateList();
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FindList()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateList()
        {
        }
    }
}
