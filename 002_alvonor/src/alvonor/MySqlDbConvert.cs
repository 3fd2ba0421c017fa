using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using alvonor.Exceptions;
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
        /// Returns default(T), which is null for reference types, whatever row is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow reference, string cfg)
        {
            return default(T);
        }

        /// <summary>
        /// Returns null rather than an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable info, string vis)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T MySqlDataReaderToModel<T>(MySqlDataReader param, string ivk)
        {
           
                // me is never reassigned after the call, so this method returns default(T).
                T me = default(T);
                List<string> attr = new List<string>();
                

                // Column names are kept exactly as the reader reports them. Unlike DbConvert,
                // underscores and case are not normalised, so the same column can match
                // differently in the two converters.
                for (int j = 0; j < param.FieldCount; j++)
                {
                    attr.Add(param.GetName(j));
                }

                SO.ClassList_Solution<T>(me, attr, null);


                return me;
            
        }

        /// <summary>
        /// Returns null, and the reader is neither advanced nor closed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> MySqlDataReaderToList<T>(MySqlDataReader res, string caller)
        {
            return null;
        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CountPool<T>(T key, object ord, object pool)
        {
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
