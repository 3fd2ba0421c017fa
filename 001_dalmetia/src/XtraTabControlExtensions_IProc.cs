using DevExpress.XtraTab;
using System.Linq;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class XtraTabControlExtensions_IProc
    {
        /// <summary>
        /// The first control of type T placed directly on the page, or null; num_counter is -1
        /// when omitted, which means the selected page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetIfc<T>(this XtraTabControl setup, int num_counter = -1) where T : class
        {
            XtraTabPage page = num_counter < 0 ? setup.SelectedTabPage : setup.TabPages[num_counter];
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
