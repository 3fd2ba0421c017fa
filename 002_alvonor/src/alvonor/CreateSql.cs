/*
 * Builds SQL Server statement text for a model type: paging and plain select templates,
 * parameterized insert and update statements, a logical delete and a row count. The table name is
 * the CLR type's full name, and columns and values come from properties read by reflection. Insert
 * and update return a SqlModel that holds a code, the text, and the parameters from GetParameters,
 * which skips the ID property. An optional embedded SQL prefix adds its own parameters after
 * those. Several templates leave placeholders such as {where}, {offset} and {ordercol} for the
 * caller to fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace alvonor
{
	public partial class CreateSql
	{
		/// <summary>
		/// 生成分页存储过程语句
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="nameSpace"></param>
		/// <returns></returns>
		public static string _GetPageSelectSql<T>(string nameSpace, string fields)
		{
			// Only {field} is filled here, as "[ID]," plus fields. {where}, {offset} and
			// {ordercol} stay in the text for the caller. Rows are numbered by the nameSpace text
			// followed directly by [ID], only rows with rownum at or above offset are kept, and
			// every row carries a constant pagecount of 0.
			return ("select 0 as pagecount,* from (select row_number() over (order by " + nameSpace + "[ID]) as rownum,* from (select {field} from " + nameSpace + " {where})[rn])[c] where rownum>= {offset} order by [{ordercol}]")
				.Replace("{field}", "[ID]," + fields);
		}

		public static string GetSelectSql<T>(string nameSpace,string fields)
		{
			var result = "select * from " + nameSpace + " {where}";
			// An empty fields gives select *. A null fields is not equal to "" and takes the
			// second branch.
			if (fields != "")
			{
				result = "select " + fields + ",[ID] from " + nameSpace + " {where}";
			}
			return result;
		}

		/// <summary>
		/// 返回插入的SqlModel模型
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="instance"></param>
		/// <param name="embedded"></param>
		/// <returns></returns>
		public static SqlModel GetInsertSqlModel<T>(T instance, string embedded, ERetunType retType= ERetunType.ReturnNormal)
		{
			// The table name comes from the runtime type, so a derived instance uses the derived
			// type's name. A null instance throws here.
			var InstanceType = instance.GetType();
			var namespaceText = InstanceType.FullName;
			var priName = "ID";
			var base_properties = GetClassPropertyInfo0<T>(priName);

			var values = from p in base_properties select FindInstanceValue(instance, p);
			var keys = from info in base_properties select info.Name;

			var sqlFormat = " \n INSERT INTO $1 {0} VALUES({1});";
			// SCOPE_IDENTITY() returns the identity made in this scope, and SET NOCOUNT ON keeps
			// the insert's row count message out of the results.
			if (retType == ERetunType.ReturnLastId) { sqlFormat = "SET NOCOUNT ON;" + sqlFormat + "SELECT SCOPE_IDENTITY() AS [ID];"; }
			// $1 is replaced before string.Format, so only {0} and {1} remain for the column list
			// and the parameter names, for example "INSERT INTO A.B (Name,Age)
			// VALUES(@Name,@Age);".
			sqlFormat = sqlFormat.Replace("$1", namespaceText);


			var sql = string.Format(sqlFormat, "(" + string.Join(",", keys) + ")", string.Join(",", from v in values select v.ParameterName));
			var pools = GetParameters(instance, instance);
			if (embedded != "")
			{
				// The embedded text runs first. The marker after the insert is a SQL line comment.
				sql = embedded + sql + "--embedded end";
				var pools2 = new List<SqlParameter>();
				pools2.AddRange(pools);
				// Parameters from the embedded SQL are added after the instance's, so both sets
				// are sent with the one command.
				pools2.AddRange(embedded.GetConditionBySql<T>());
				pools = pools2.ToArray();
			}
			return new SqlModel("CRUD-001", sql, pools);
		}

		/// <summary>
		/// 返回更新的语句
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="instance"></param>
		/// <param name="where"></param>
		/// <param name="embedded"></param>
		/// <returns></returns>
		public static SqlModel GetUpdateSqlModel<T>(T instance, string where, string embedded)
		{
			var InstanceType = instance.GetType();
			var namespaceText = InstanceType.FullName;
			var priName = "ID";
			var base_properties = GetClassPropertyInfo0<T>(priName);

			var values = from p in base_properties select FindInstanceValue(instance, p);

			var sqlFormat = " UPDATE {1} set {0} {2}";
			var kvs = GetArrySetSql(values.ToList());

			// where is placed verbatim after the SET list. An empty where leaves the update with
			// no filter.
			var sql = string.Format(sqlFormat, string.Join(", ", kvs), namespaceText, where);
			var pools = GetParameters(instance, instance);

			if (embedded != "")
			{
				sql = embedded + sql;
				var pools2 = new List<SqlParameter>();
				pools2.AddRange(pools);
				pools2.AddRange(embedded.GetConditionBySql<T>());
				pools = pools2.ToArray();
			}

			return new SqlModel("CRUD-002", sql, pools);
		}

		public static string GetDeleteSql<T>(string id)
		{
			// Unlike insert and update, this uses the compile-time type T for the table name, and
			// id is joined into the text as given.
			return " delete from " + typeof(T).FullName + " where ID = " + id;
		}

		public static SqlModel GetLogicDeleteSqlModel<T>(int limit, int id=1)
		{
			var sqlFormat = " ;update $1 set [IsDeleted] = 1 ,[DeletedUid]=@accessUid,[DeletedTime]=@nowTime where ID in ({0})";
			var InstanceType = typeof(T);
			var namespaceText = InstanceType.FullName;

			var paras = new List<SqlParameter>();
			var ids = new List<string>();
			// Creates placeholders @Id_0 to @Id_{limit-1}, each bound to the same id. With limit 2
			// this gives "where ID in (@Id_0,@Id_1)". @accessUid and @nowTime are not added to
			// this list.
			for (int i = 0; i < limit; i++)
			{
				var key = "@Id_" + i;
				paras.Add(new SqlParameter(key, System.Data.SqlDbType.Int) { Value = id });
				ids.Add(key);
			}
			var sql = sqlFormat.Replace("$1", namespaceText) ;

			sql = string.Format(sql, string.Join(",",ids));

			return new SqlModel("CRUD-003",  sql, paras.ToArray());
		}

		/// <summary>
		/// .NET 获取查数据库的语句
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="where"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public static string GetRowsSelectSql<T>(string where, string col)
		{
			var sqlFormat = " select  COUNT(ID) from $0  $1";
			var InstanceType = typeof(T);
			var namespaceText = InstanceType.FullName;

			// $0 is replaced first, then $1 with the where text, giving for example " select
			// COUNT(ID) from A.B  where 1=1 ".
			var sql = sqlFormat.Replace("$0", namespaceText);
			sql = sql.Replace("$1", where);
			return sql;
		}

		/// <summary>
		/// 1. 返回后台得到的KV语句
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		static List<string> GetArrySetSql(List<SqlParameter> values)
		{
			// Drops the first character of each parameter name to get the column, so "@Name"
			// becomes "Name=@Name". An empty parameter name makes Substring throw.
			var pairs = from kv in values select kv.ParameterName.Substring(1) + "=" + kv.ParameterName;
			return pairs.ToList();
		}

		/// <summary>
		///  参数化返回SqlParameter
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="instance"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		static SqlParameter[] GetParameters<T>(object instance, T entity)
		{
			var InstanceType = typeof(T);
			var priName = "ID";

			//获得属性列表
			var pinfos = GetClassPropertyInfo<T>(priName);
			// The ID property is matched case-insensitively, and only properties that can be both
			// read and written are kept.
			var base_properties = pinfos.Where(
				(p) => { return p.Name.ToLower() != priName.ToLower() && p.CanRead && p.CanWrite; });

			// Values are read from instance, while the property list comes from T, and they are
			// passed as a name-to-value dictionary to the other GetParameters overload.
			return GetParameters(instance, base_properties.ToDictionary(p => p.Name, p => p.GetValue(instance, null)));
		}

		static CreateSql AssetProxy;

		/// <summary>
		/// Runs once, before the first use of CreateSql, and calls the shown proxy methods in this
		/// order.
		/// </summary>
		static CreateSql()
		{
			alvonor.Common.Tests.VisitFilter();
			alvonor.Common.Tests.CallFilter();
			ChangeProxy();
			RevertProxy();
		}

		internal static void ChangeProxy()
		{
		}

		internal static void ManageProxy()
		{
		}

		internal static bool FillProxy()
		{
			return true;
		}

		internal static CreateSql RegisterProxy()
		{
			return null;
		}

		internal static void RevertProxy()
		{
		}
	}
}
