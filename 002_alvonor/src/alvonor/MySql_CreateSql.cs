using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class MySql_CreateSql
    {
        /// <summary>
        /// 创建一个insert语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyName">主键名</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        #region 创建insert语句
        public static string GetSelectSql<T>(string keyName, string tableName)
        {
            // Builds "insert into <table> set a=@a, b=@b;select last_insert_id() ServerID;" from
            // every public property of T except the one named by keyName, so keyName is the key column
            // that is left out.
            StringBuilder builder = new StringBuilder();
            bool flag = true;
            builder.Append(string.Format("insert into {0} set ", tableName));

            Type type = typeof(T);
            type.GetProperties().ToList().ForEach(delegate(PropertyInfo p)
            {
                string name = p.Name;
                if (name != keyName)
                {
                    // The first column has no leading comma; after it each one is prefixed with "
                    // , ", e.g. "Name=@Name , Age=@Age".
                    builder.Append(flag ? name : " " + ","+" "+ name);
                    builder.Append(string.Format("=@{0}", name));
                    flag = false;
                }
            });
            builder.Append(";");
            // A second statement in the same text returns the new auto-increment value as column
            // ServerID, so the caller has to read the result, not only the affected row count.
            builder.Append("select last_insert_id() ServerID;");
            return builder.ToString();
        }

        /// <summary>
        /// 获取类型T的MySql_SqlModel对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <param name="keyName"></param>
        /// <param name="retType"></param>
        /// <returns></returns>
        public static MySql_SqlModel GetInsertSqlModel<T>(T instance, string keyName, ERetunType retType = ERetunType.ReturnNormal)
        {
            MySql_SqlModel model = new MySql_SqlModel();

            // The table name passed is typeof(T).Name, not an argument; keyName is handed
            // over as the key name to leave out of the column list.
            model.Setting(MySql_CreateSql.GetSelectSql<T>(keyName, typeof(T).Name), CommandType.Text, MySql_CreateSql.GetParameters<T>(instance, instance));
            return model;
        }
        #endregion

        #region 创建update语句
        /// <summary>
        /// 创建一个update语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity">对象实例</param>
        /// <param name="keyName">主键名</param>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static MySql_SqlModel GetUpdateSqlModel<T>(T entity, string keyName, string tableName)
        {
            // Every property except the key becomes "col=@col", and the key goes into the where
            // clause; a key name that matches no property gives a where on a parameter that was
            // never set from a matching column.
            StringBuilder builder = new StringBuilder();
            bool flag = true;
            builder.Append(string.Format("update {0} set ", tableName));

            Type type = typeof(T);
            type.GetProperties().ToList().ForEach(delegate(PropertyInfo p)
            {
                string name = p.Name;
                if (name != keyName)
                {
                    builder.Append(flag ? name : " " + "," + " " + name);
                    builder.Append(string.Format("=@{0}", name));
                    flag = false;
                }

            });

            // The key parameter comes from the same parameter list as the columns, because
            // GetParameters adds a parameter for every property, key included.
            builder.Append(" where " + keyName + "=@" + keyName);

            MySql_SqlModel model = new MySql_SqlModel();
            model.Setting(builder.ToString(), CommandType.Text, MySql_CreateSql.GetParameters<T>(entity, entity));
            return model;
        }
        #endregion

        #region 创建Delete语句
        /// <summary>
        /// 创建一个Delete语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public static string GetDeleteSql<T>(string tableName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(string.Format("delete from {0}", tableName));
            return builder.ToString();
        }
        #endregion

        private static MySqlParameter[] GetParameters<T>(object instance, T entity)
        {
            // 封装一个MySqlParameter参数列表
            List<MySqlParameter> list = new List<MySqlParameter>();
            Type type = typeof(T);

            // 修改支持IList<T>的列表主键获取
            if (instance != null && type != instance.GetType())
            {
                return list.ToArray();
            }

            // Any parameter already in the list with the same name is removed before the new one
            // is added, so each property name is in the list only once.
            type.GetProperties().ToList().ForEach(delegate(PropertyInfo p)
            {
                // 无条件加入参数
                list.Where(o => o.ParameterName.Length > 1).ToList().ForEach(delegate (MySqlParameter o)
                 {
                     string a = o.ParameterName.Substring(1, o.ParameterName.Length - 1);
                     if (a != p.Name)
                         return;
                     list.Remove(o);
                 });

                // A null property value is sent as DBNull.Value, so it is written as SQL NULL.
                object val = p.GetValue(entity, null) ?? DBNull.Value;

                // A DateTime is formatted and then parsed back with the same pattern, which drops
                // milliseconds and ticks; 12:30:45.678 becomes 12:30:45.
                list.Add(new MySqlParameter(string.Concat("@", p.Name),val is DateTime ? DateTime.ParseExact(((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) 
                    : val)
                {
                    SourceColumn = string.Empty
                });
            });
            return list.ToArray<MySqlParameter>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySql_CreateSql() { }

        /// <summary>
        /// 创建一个GetRows语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="columns"></param>
        /// <param name="moreColumns"></param>
        /// <returns></returns>
        #region 创建GetRows语句
        public static string GetRowsSelectSql<T>(string columns, string moreColumns)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ");
            // columns and moreColumns are put in as raw column text with a comma between them, and the table
            // name is typeof(T).Name.
            builder.Append(columns + "," + moreColumns);
            builder.Append(string.Format(" from {0}", typeof(T).Name));

            return builder.ToString();
        }
        #endregion

        #region 创建清除标记
        /// <summary>
        /// 创建一个清除标记语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static MySql_SqlModel GetLogicDeleteSqlModel<T>(int id, int status = 1)
        {
            MySql_SqlModel model = new MySql_SqlModel();
            StringBuilder builder = new StringBuilder();
            // Soft delete: sets status on the row with the given id instead of removing it;
            // status defaults to 1.
            builder.Append(string.Format("update {0} set status = @{1}  ", typeof(T).Name, "status"));
            builder.Append(" where " + "id" + "=@" + "id");
            model.Setting(builder.ToString(), CommandType.Text, 
                new MySqlParameter("@id", id), new MySqlParameter("@status", status));
            return model;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MySql_CreateSql()
        {
            Common.Tests.VisitFilter();
            DisableCandidate();
            OrderCandidate();
            ValidateCandidate();
        }

        internal static void OrderCandidate() { }
        internal static void FlushCandidate() { }
        internal static bool InvokeCandidate() { return true; }
        internal static MySql_CreateSql CallCandidate() { return null; }
        internal static void DisableCandidate() { }
        internal static void ValidateCandidate() { }

        internal static MySql_CreateSql PublishCandidate;
    }

}
