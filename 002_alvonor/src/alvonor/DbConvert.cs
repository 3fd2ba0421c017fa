using System.Data;
using System.Collections.Generic;
using System;
using System.Linq;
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
        /// One model per row, built by DataRowToModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable item, string pol, string template = "")
        {
            return item.Rows.Cast<DataRow>().Select(r => DataRowToModel<T>(r, pol, template)).ToList();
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
       
            
            // key is created here and CalculatePool fills it from the row.
            T key = Activator.CreateInstance<T>();
            List<string> columns = new List<string>();


            // Column names are normalised by removing underscores and lowercasing with the current
            // culture. For example, "User_Name" becomes "username".
            for (int j = 0; j < values.Table.Columns.Count; j++)
            {
                columns.Add(values.Table.Columns[j].ColumnName.Replace("_", "").ToLower());
            }


            CalculatePool(key, values, SO.Columns(columns, ((string)state).Replace("_", "")));
            return key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CalculatePool<T>(T var, object reference, object pool)
        {
            SO.ClassList_Solution(var, (List<string>)pool, reference, true);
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
