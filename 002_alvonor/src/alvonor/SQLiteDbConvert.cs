using System.Data.SQLite;
using System.Collections.Generic;
using System.Data;
using alvonor.Exceptions;
using alvonor.Common;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class SQLiteDbConvert
    {
        internal static SQLiteDbConvert ReflectProxy;

        /// <summary>
        /// Returns default(T), which is null for reference types, for any row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow first, string vis)
        {
            return default(T);
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must guard against null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable item, string col)
        {
            return null;
        }

        /// <summary>
        /// The reader is not read from; the result is always default(T).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SQLiteDataReaderToModel<T>(SQLiteDataReader res, string cfg)
        {
            return default(T);
        }

        /// <summary>
        /// Returns null, and the reader's position is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> SQLiteDataReaderToList<T>(SQLiteDataReader last, string connection)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RestartPool<T>(T var, object col, object ref_param)
        {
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
