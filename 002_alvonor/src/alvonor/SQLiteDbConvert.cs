using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using alvonor.Common;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class SQLiteDbConvert
    {
        internal static SQLiteDbConvert ReflectProxy;

        /// <summary>
        /// vis names the fields wanted ("" for all).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow first, string vis)
        {
            T model = Activator.CreateInstance<T>();
            RestartPool(model, first, SO.Columns(first.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), vis));
            return model;
        }

        /// <summary>
        /// One model per row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable item, string col)
        {
            return item.Rows.Cast<DataRow>().Select(r => DataRowToModel<T>(r, col)).ToList();
        }

        /// <summary>
        /// Builds the model from the reader's current row; the reader is not advanced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SQLiteDataReaderToModel<T>(SQLiteDataReader res, string cfg)
        {
            T model = Activator.CreateInstance<T>();
            RestartPool(model, res, SO.Columns(Enumerable.Range(0, res.FieldCount).Select(res.GetName), cfg));
            return model;
        }

        /// <summary>
        /// Reads the reader to its end, one model per row; the reader is not closed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> SQLiteDataReaderToList<T>(SQLiteDataReader last, string connection)
        {
            List<T> list = new List<T>();
            while (last.Read())
                list.Add(SQLiteDataReaderToModel<T>(last, connection));
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RestartPool<T>(T var, object col, object ref_param)
        {
            SO.ClassList_Solution(var, (List<string>)ref_param, col);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLiteDbConvert()
        {
        }

        /// <summary>
        /// Runs once before first use, in the order VisitFilter, CallFilter, ListProxy,
        /// ExcludeProxy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SQLiteDbConvert()
        {
            Tests.VisitFilter();
            Tests.CallFilter();
            ListProxy();
            ExcludeProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ListProxy()
        {
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteProxy()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLiteDbConvert VisitProxy()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeProxy()
        {
        }
    }
}
