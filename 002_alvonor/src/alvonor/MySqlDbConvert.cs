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
        /// cfg names the fields wanted ("" for all).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow reference, string cfg)
        {
            T model = Activator.CreateInstance<T>();
            CountPool(model, reference, SO.Columns(reference.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName), cfg));
            return model;
        }

        /// <summary>
        /// One model per row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable info, string vis)
        {
            return info.Rows.Cast<DataRow>().Select(r => DataRowToModel<T>(r, vis)).ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T MySqlDataReaderToModel<T>(MySqlDataReader param, string ivk)
        {
           
                // me is created here and filled from the reader's current row.
                T me = Activator.CreateInstance<T>();
                List<string> attr = new List<string>();
                

                // Column names are kept exactly as the reader reports them. Unlike DbConvert,
                // underscores and case are not normalised, so the same column can match
                // differently in the two converters.
                for (int j = 0; j < param.FieldCount; j++)
                {
                    attr.Add(param.GetName(j));
                }

                SO.ClassList_Solution<T>(me, SO.Columns(attr, ivk), param);


                return me;
            
        }

        /// <summary>
        /// Reads the reader to its end, one model per row; the reader is not closed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> MySqlDataReaderToList<T>(MySqlDataReader res, string caller)
        {
            List<T> list = new List<T>();
            while (res.Read())
                list.Add(MySqlDataReaderToModel<T>(res, caller));
            return list;
        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CountPool<T>(T key, object ord, object pool)
        {
            SO.ClassList_Solution(key, (List<string>)pool, ord);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqlDbConvert()
        {
        }

        /// <summary>
        /// Runs once before first use, in the order VisitFilter, SelectProxy, InstantiateProxy,
        /// PublishInfo.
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
