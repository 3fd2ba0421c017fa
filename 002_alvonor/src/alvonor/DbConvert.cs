/*
 * Maps SQL Server result rows to new model instances. DataTableToList calls DataRowToModel for
 * each row, and DataRowToModel joins the field strings and calls CreateModel. CreateModel
 * normalizes the table's column names and the field text, selects columns through SO.Columns, then
 * has FillModel copy the row's values into the model through SO.ClassList_Solution.
 */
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
        public static List<T> DataTableToList<T>(DataTable table, string fields, string moreFields = "")
        {
            // Row order is kept, and an empty table gives an empty list. Each row gets its own new
            // model instance.
            return table.Rows.Cast<DataRow>().Select(r => DataRowToModel<T>(r, fields, moreFields)).ToList();
        }

        /// <summary>
        /// The fields and moreFields strings are joined into one value. moreFields defaults to empty,
        /// so the value is then just fields: "A" + "" gives "A".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow row, string fields, string moreFields = "")
        {
 
            List<string> nsuArr = new List<string>();

            // The strings are joined with no separator added, so moreFields must carry its own
            // leading separator when fields is not empty.
            return CreateModel<T>(row, nsuArr, fields + moreFields);  
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T CreateModel<T>(object row, List<string> pol, object fields)
        {
            // The cast throws InvalidCastException if row is not a DataRow.
            DataRow values = (DataRow)row;
       
            
            // model is created here and FillModel fills it from the row.
            T model = Activator.CreateInstance<T>();
            List<string> columns = new List<string>();


            for (int j = 0; j < values.Table.Columns.Count; j++)
            {
                // Column names are stored without underscores and in lower case, so "User_Name"
                // becomes "username".
                columns.Add(values.Table.Columns[j].ColumnName.Replace("_", "").ToLower());
            }


            // fields is cast to string and has its underscores removed, but it is not lower-cased:
            // "User_Name" becomes "UserName".
            FillModel(model, values, SO.Columns(columns, ((string)fields).Replace("_", "")));
            return model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillModel<T>(T model, object source, object columns)
        {
            // Passes true as an extra argument, unlike the MySQL and SQLite versions, which call
            // SO.ClassList_Solution without it. The cast needs SO.Columns to have returned a
            // List<string>.
            SO.ClassList_Solution(model, (List<string>)columns, source, true);
        }
        
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbConvert()
        {
        }

        /// <summary>
        /// Runs once before the first use of the type, calling these in this order.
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
            // Returns the constant true and does no other work.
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
