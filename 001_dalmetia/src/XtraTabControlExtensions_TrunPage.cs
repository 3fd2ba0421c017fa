using DevExpress.XtraTab;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Extension methods on XtraTabControl that move between pages and test the current position.
    /// </summary>
    public static class XtraTabControlExtensions_TrunPage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GotoPreviousPageEx(this XtraTabControl init)
        {
            // Stays on the first page and says false.
            if (init.SelectedTabPageIndex <= 0)
                return false;
            init.SelectedTabPageIndex--;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GotoNextPageEx(this XtraTabControl res)
        {
            if (res.SelectedTabPageIndex >= res.TabPages.Count - 1)
                return false;
            res.SelectedTabPageIndex++;
            return true;
        }

        /// <summary>
        /// IsFirstPageEx and IsLastPageEx take only the control and return a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFirstPageEx(this XtraTabControl instance)
        {
            return instance.SelectedTabPageIndex == 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLastPageEx(this XtraTabControl init)
        {
            return init.SelectedTabPageIndex == init.TabPages.Count - 1;
        }

        /// <summary>
        /// Runs once per AppDomain before any page method is used. InsertParam precedes ReadList,
        /// InstantiateList and SearchList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XtraTabControlExtensions_TrunPage()
        {
            States.WrapperThreadStatus.InsertParam();
            ReadList();
            InstantiateList();
            SearchList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NewList()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchList()
        {
        }
    }
}
