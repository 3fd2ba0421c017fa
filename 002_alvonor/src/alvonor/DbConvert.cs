using System.Data;
using System.Collections.Generic;
using System;
using alvonor.Exceptions;
using alvonor.Items;
using alvonor.Common;
using System.Data.SqlClient; 
using System.Runtime.CompilerServices;
 

namespace alvonor
{
    /// <summary>
    /// 数据库转换器类，提供对数据库的模型转换操作
    /// </summary>
    public class DbConvert
    {
        internal static DbConvert CheckProxy;

        #region SQL server

        /// <summary>
        /// Always returns null, never an empty list, so callers must check for null before
        /// iterating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable item, string pol, string template = "")
        {
            return null;
        }

        /// <summary>
        /// The selection and pool strings are joined into one state value. Pool defaults to empty,
        /// so the state is then just the selection: "A" + "" gives "A".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow last, string selection, string pool = "")
        {
 
            // This list is passed empty, with nothing added before the call.
            List<string> nsuArr = new List<string>();

            return EnablePool<T>(last, nsuArr, selection + pool);  
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T EnablePool<T>(object var1, List<string> pol, object state)
        {
            // The cast throws InvalidCastException if var1 is not a DataRow.
            DataRow values = (DataRow)var1;
       
            
            // key starts as default(T), which is null for reference types. CalculatePool receives
            // it by value and key is never reassigned, so this method returns default(T).
            T key = default(T);
            List<string> columns = new List<string>();


            // Column names are normalised by removing underscores and lowercasing with the current
            // culture. For example, "User_Name" becomes "username".
            for (int j = 0; j < values.Table.Columns.Count; j++)
            {
                columns.Add(values.Table.Columns[j].ColumnName.Replace("_", "").ToLower());
            }


            CalculatePool(key, pol, columns);
            return key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CalculatePool<T>(T var, object reference, object pool)
        {
        }
        
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbConvert()
        {
        }

        /// <summary>
        /// Runs once per process before first use, in the order VisitFilter, AddProxy,
        /// DefineFilter, DestroyProxy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DbConvert()
        {
            Tests.VisitFilter();
            AddProxy();
            Tests.DefineFilter();
            DestroyProxy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewProxy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeProxy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CustomizeProxy()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DbConvert MapProxy()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProxy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyProxy()
        {
        }
    }
}
