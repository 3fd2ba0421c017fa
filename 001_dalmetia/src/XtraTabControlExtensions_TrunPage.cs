/*
 * Moves the selected page of an XtraTabControl one step back or forward and reports whether the
 * selection is on the first or last page. At either end the step methods return false and leave
 * the selection alone, so a caller can loop on them until they return false.
 */
using DevExpress.XtraTab;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class XtraTabControlExtensions_TrunPage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GotoPreviousPageEx(this XtraTabControl tabControl)
        {
            // Stays on the first page and says false.
            if (tabControl.SelectedTabPageIndex <= 0)
                return false;
            // Index 2 becomes 1 and the method returns true.
            tabControl.SelectedTabPageIndex--;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GotoNextPageEx(this XtraTabControl tabControl)
        {
            // With 4 pages the last index is 3, so a selected index of 3 returns false without
            // moving. With no pages the bound is -1, so any index of -1 or more also returns
            // false.
            if (tabControl.SelectedTabPageIndex >= tabControl.TabPages.Count - 1)
                return false;
            tabControl.SelectedTabPageIndex++;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFirstPageEx(this XtraTabControl tabControl)
        {
            return tabControl.SelectedTabPageIndex == 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLastPageEx(this XtraTabControl tabControl)
        {
            // With no pages, Count - 1 is -1, so this is true only when the selected index is -1.
            return tabControl.SelectedTabPageIndex == tabControl.TabPages.Count - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XtraTabControlExtensions_TrunPage()
        {
            // Runs InsertParam, then three hooks with empty bodies.
            States.WrapperThreadStatus.InsertParam();
            ReadList();
            InstantiateList();
            SearchList();
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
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
