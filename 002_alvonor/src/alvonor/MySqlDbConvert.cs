/*
 * Maps MySQL results to new model instances, either from DataRows or from a MySqlDataReader. The
 * row paths pass the table's column names through SO.Columns unchanged, then copy values through
 * FillModel. The reader paths read the field names of the current result set and call
 * SO.ClassList_Solution directly with the reader. MySqlDataReaderToList advances the reader before
 * each model, while MySqlDataReaderToModel uses whatever row the reader is on.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using alvonor.Common;
using alvonor.Items;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class MySqlDbConvert
    {
        internal static MySqlDbConvert VerifyProxy;

        #region mysql数据读取

        /// <summary>
        /// fields names the fields wanted ("" for all).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow row, string fields)
        {
            T model = Activator.CreateInstance<T>();
            // Column names go to SO.Columns exactly as the table has them, with no underscore
            // removal or lower-casing. FillModel then casts the result to List<string>.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T MySqlDataReaderToModel<T>(MySqlDataReader reader, string fields)
        {
           
                // model is created here and filled from the reader's current row.
                T model = Activator.CreateInstance<T>();
                List<string> columns = new List<string>();
                

                // The field names are read again on every call, so a list read rebuilds the same
                // name list for each row. The reader must already be on a row.
                for (int j = 0; j < reader.FieldCount; j++)
                {
                    columns.Add(reader.GetName(j));
                }

                // The reader itself is the value source here, so values come from its current row.
                SO.ClassList_Solution<T>(model, SO.Columns(columns, fields), reader);


                return model;
            
        }

        /// <summary>
        /// Reads the reader to its end, one model per row; the reader is not closed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> MySqlDataReaderToList<T>(MySqlDataReader reader, string fields)
        {
            List<T> list = new List<T>();
            // Each Read moves to the next row before a model is built. The loop ends when Read
            // returns false, so an empty result gives an empty list. Closing the reader is left to
            // the caller.
            while (reader.Read())
                list.Add(MySqlDataReaderToModel<T>(reader, fields));
            return list;
        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillModel<T>(T model, object source, object columns)
        {
            // Uses the overload without DbConvert's extra true argument.
            SO.ClassList_Solution(model, (List<string>)columns, source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqlDbConvert()
        {
        }

        /// <summary>
        /// Runs once before the first use of the type, calling these in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MySqlDbConvert()
        {
            Tests.VisitFilter();
            SelectProxy();
            InstantiateProxy();
            ManagerFilterItem.PublishInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateProxy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConnectProxy()
        {
            // Returns the constant true and does no other work.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MySqlDbConvert CountProxy()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectProxy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateProxy()
        {
        }
    }
}
