using DevExpress.XtraTab;
using System.Linq;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class XtraTabControlExtensions_IProc
    {
        /// <summary>
        /// The first control of type T placed directly on the page, or null; pageIndex is -1
        /// when omitted, which means the selected page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetIfc<T>(this XtraTabControl tabControl, int pageIndex = -1) where T : class
        {
            XtraTabPage page = pageIndex < 0 ? tabControl.SelectedTabPage : tabControl.TabPages[pageIndex];
            return page.Controls.OfType<T>().FirstOrDefault();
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
