/*
 * Maps SQLite results to new model instances, from DataRows or from a SQLiteDataReader. Both paths
 * collect the column names, let SO.Columns choose among them using the fields text, and copy
 * values through FillModel into an instance created with Activator. SQLiteDataReaderToList calls
 * Read before building each model, and the single-row method relies on the reader already being on
 * a row.
 */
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
        /// fields names the fields wanted ("" for all).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow row, string fields)
        {
            T model = Activator.CreateInstance<T>();
            // The table's column names are passed unchanged, with no normalization.
            FillModel(model, row, SO.Columns(row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), fields));
            return model;
        }

        /// <summary>
        /// One model per row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable table, string fields)
        {
            // Keeps row order, and an empty table gives an empty list.
            return table.Rows.Cast<DataRow>().Select(r => DataRowToModel<T>(r, fields)).ToList();
        }

        /// <summary>
        /// Builds the model from the reader's current row; the reader is not advanced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SQLiteDataReaderToModel<T>(SQLiteDataReader reader, string fields)
        {
            T model = Activator.CreateInstance<T>();
            // Range(0, FieldCount) yields 0 to FieldCount - 1 and GetName maps each index to a
            // name, so three fields give the names at 0, 1 and 2.
            FillModel(model, reader, SO.Columns(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName), fields));
            return model;
        }

        /// <summary>
        /// Reads the reader to its end, one model per row; the reader is not closed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> SQLiteDataReaderToList<T>(SQLiteDataReader reader, string fields)
        {
            List<T> list = new List<T>();
            // The loop stops when Read returns false, so an empty result gives an empty list. The
            // reader stays open.
            while (reader.Read())
                list.Add(SQLiteDataReaderToModel<T>(reader, fields));
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillModel<T>(T model, object source, object columns)
        {
            // The cast requires SO.Columns to have returned a List<string>.
            SO.ClassList_Solution(model, (List<string>)columns, source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SQLiteDbConvert()
        {
        }

        /// <summary>
        /// Runs once before the first use of the type, calling these in this order.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteProxy()
        {
            // Returns the constant true and does no other work.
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
