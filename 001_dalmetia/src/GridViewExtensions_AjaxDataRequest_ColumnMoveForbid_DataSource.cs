using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using dalmetia.States;

namespace dalmetia
{
    /// <summary>
    /// Lets a GridView call back for more rows as the user scrolls.
    /// </summary>
    public static class GridViewExtensions_BindEvent_AjaxDataRequest
    {
        /// <summary>
        /// loadMoreRows takes no arguments, so it must reach any grid state it needs itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_AjaxDataRequest(this GridView view,
            Action loadMoreRows)
        {
            view.TopRowChanged += new AjaxDataRequestHandler { m_View = view, m_LoadMoreRows = loadMoreRows }.OnTopRowChanged;
        }

        /// <summary>
        /// Stores the GridView with the callback, so one handler belongs to one grid.
        /// </summary>
        private sealed class AjaxDataRequestHandler
        {
            public GridView m_View;
            public Action m_LoadMoreRows;

            /// <summary>
            /// Matches the EventHandler signature, so it fits any plain event of the view.
            /// Bound to TopRowChanged: once the last row is scrolled into view, asks for more.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnTopRowChanged(object sender, EventArgs e)
            {
                if (m_View.IsRowVisible(m_View.RowCount - 1) == RowVisibleState.Visible)
                {
                    m_LoadMoreRows();
                }
            }
            private static AjaxDataRequestHandler RemoveRule;

            /// <summary>
            /// Runs once. InsertParam precedes DisableParam, and both come before NewRule and
            /// RestartRule.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static AjaxDataRequestHandler()
            {
                WrapperThreadStatus.InsertParam();
                WrapperThreadStatus.DisableParam();
                NewRule();
                RestartRule();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PushRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool InvokeRule()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static AjaxDataRequestHandler ValidateRule()
            {
                return default;
            }

            /// <summary>
            /// Takes an object state, the shape used by thread-pool and timer callbacks.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FillRule(object state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void NewRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RestartRule()
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_BindEvent_AjaxDataRequest()
        {
            WrapperThreadStatus.InsertParam();
            StopConnection();
            ManageConnection();
            ConnectConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PatchConnection()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectConnection()
        {
        }
    }

    /// <summary>
    /// Extension that stops a GridView's columns from being moved.
    /// </summary>
    public static class GridViewExtensions_ColumnMoveForbid
    {
        /// <summary>
        /// Returns true for every view passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ColumnMoveForbid(this GridView view)
        {
            view.OptionsCustomization.AllowColumnMoving = false;
            return true;
        }

        /// <summary>
        /// InvokeParam sits between ListConnection and VisitConnection. Keep it there when
        /// reordering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_ColumnMoveForbid()
        {
            WrapperThreadStatus.InsertParam();
            ListConnection();
            WrapperThreadStatus.InvokeParam();
            VisitConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetConnection()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ListConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitConnection()
        {
        }
    }

    /// <summary>
    /// Keeps a real and an empty data source for a grid, plus a refresh time, under string keys.
    /// </summary>
    public static class GridViewExtensions_DataSource
    {
        public const string _real_data_source = "_real_data_source";
        /// <summary>
        /// The value drops the underscore between data and source. Look it up only through this
        /// constant, never by retyping the name.
        /// </summary>
        public const string _empty_data_source = "_empty_datasource";
        public const string _refresh_time = "_refresh_time";

        private static readonly ConditionalWeakTable<GridView, Dictionary<string, object>> _Store = new ConditionalWeakTable<GridView, Dictionary<string, object>>();

        /// <summary>
        /// dataSource is the list kept as the real data source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_SetRealDataSourceObj<T>(this GridView view,
            List<T> dataSource)
        {
            _Store.GetOrCreateValue(view)[_real_data_source] = dataSource;
        }

        /// <summary>
        /// Shows the one record as a list.
        /// T needs a public parameterless constructor. onShown is optional and may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestShowRecord<T>(this GridView view,
            T record,
            XtraForm form, Action<int> onShown = null) where T : new()
        {
            view.XC_BestShowRecordList(new List<T> { record }, form, 1, onShown);
        }

        /// <summary>
        /// Keeps records as the real source and emptyRowCount blank rows as the empty one, then shows
        /// records. emptyRowCount defaults to 1 when omitted. onShown is optional and may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestShowRecordList<T>(this GridView view,
            List<T> records,
            XtraForm form, int emptyRowCount = 1, Action<int> onShown = null)
            where T : new()
        {
            var empty = new List<T>();
            for (int i = 0; i < emptyRowCount; i++) empty.Add(new T());
            _Store.GetOrCreateValue(view)[_empty_data_source] = empty;
            view.XC_SetRealDataSourceObj(records);
            view.XC_BestRefreshDataSource<T>(form);
            onShown?.Invoke(records.Count);
        }

        /// <summary>
        /// Rebinds the real source on the form's thread and records the time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_BestRefreshDataSource<T>(this GridView view, XtraForm form)
        {
            form.Invoke((Action)(() => view.BestRefreshDataSource(view.XC_GetRealDataSource<T>())));
            _Store.GetOrCreateValue(view)[_refresh_time] = DateTime.Now;
        }

        /// <summary>
        /// Shows the empty source while the real one is shown, and the real one otherwise.
        /// The new() constraint lets this method create T values without being handed any.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XC_SwitchDataSource<T>(this GridView view)
            where T : new()
        {
            var empty = view.XC_GetEmptyDataSource<T>();
            if (empty == null) _Store.GetOrCreateValue(view)[_empty_data_source] = empty = new List<T> { new T() };
            view.BestRefreshDataSource(view.GridControl.DataSource == empty ? view.XC_GetRealDataSource<T>() : empty);
        }

        /// <summary>
        /// Returns null until a real source is kept. Check the result before enumerating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> XC_GetRealDataSource<T>(this GridView view)
        {
            return _Store.GetOrCreateValue(view).TryGetValue(_real_data_source, out var o) ? o as List<T> : null;
        }

        /// <summary>
        /// Also returns null until an empty source is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> XC_GetEmptyDataSource<T>(this GridView view)
        {
            return _Store.GetOrCreateValue(view).TryGetValue(_empty_data_source, out var o) ? o as List<T> : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetConnection()
        {
            return true;
        }

        /// <summary>
        /// Runs once. InsertParam, DisableParam and InvokeParam go in that order, all before
        /// ComputeConnection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions_DataSource()
        {
            WrapperThreadStatus.InsertParam();
            WrapperThreadStatus.DisableParam();
            WrapperThreadStatus.InvokeParam();
            ComputeConnection();
        }
    }
}
