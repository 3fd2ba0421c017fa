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
		public static string _GetPageSelectSql<T>(string nameSpace, string counter)
		{
			return ("select 0 as pagecount,* from (select row_number() over (order by " + nameSpace + "[ID]) as rownum,* from (select {field} from " + nameSpace + " {where})[rn])[c] where rownum>= {offset} order by [{ordercol}]")
				.Replace("{field}", "[ID]," + counter);
		}

		public static string GetSelectSql<T>(string nameSpace,string cfg)
		{
			var result = "select * from " + nameSpace + " {where}";
			if (cfg != "")
			{
				result = "select " + cfg + ",[ID] from " + nameSpace + " {where}";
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
			var InstanceType = instance.GetType();
			var namespaceText = InstanceType.FullName;
			var factorDbname = namespaceText;
			var priName = "ID";
			var base_properties = GetClassPropertyInfo0<T>(priName);

			var values = from p in base_properties select FindInstanceValue(instance, p);
			var keys = from info in base_properties select info.Name;

			var factorVcode = " \n INSERT INTO $1 {0} VALUES({1});";
			if (retType == ERetunType.ReturnLastId) { factorVcode = "SET NOCOUNT ON;" + factorVcode + "SELECT SCOPE_IDENTITY() AS [ID];"; }
			factorVcode = factorVcode.Replace("$1", factorDbname);


			var _code_fomatter = factorVcode;
			var sql = string.Format(_code_fomatter, "(" + string.Join(",", keys) + ")", string.Join(",", from v in values select "" + v.ParameterName + ""));
			var pools = FindPool(instance, instance);
			if (embedded != "")
			{
				sql = embedded + "" + sql + "--embedded end";
				var pools2 = new List<SqlParameter>();
				pools2.AddRange(pools);
				pools2.AddRange(embedded.GetConditionBySql<T>());
				pools = pools2.ToArray();
			}
			SqlModel result = new SqlModel("CRUD-001", sql, pools);
			return result;
		}

		/// <summary>
		/// 返回更新的语句
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="setup"></param>
		/// <param name="pred"></param>
		/// <param name="consumer"></param>
		/// <returns></returns>
		public static SqlModel GetUpdateSqlModel<T>(T setup, string pred, string consumer)
		{
			var InstanceType = setup.GetType();
			var namespaceText = InstanceType.FullName;
			var factorDbname = namespaceText;
			var priName = "ID";
			var base_properties = GetClassPropertyInfo0<T>(priName);

			var values = from p in base_properties select FindInstanceValue(setup, p);

			var factorVcode = " UPDATE {1} set {0} {2}";
			var kvs = GetArrySetSql(values.ToList());

			var _8o = string.Format(factorVcode, string.Join(", ", kvs), factorDbname, pred);
			var pools = FindPool(setup, setup);

			if (consumer != "")
			{
				_8o = consumer + "" + _8o;
				var pools2 = new List<SqlParameter>();
				pools2.AddRange(pools);
				pools2.AddRange(consumer.GetConditionBySql<T>());
				pools = pools2.ToArray();
			}

			var result = new SqlModel("CRUD-002", _8o, pools);
			return result;
		}

		public static string GetDeleteSql<T>(string sql)
		{
			var result = " delete from " + typeof(T).FullName + " where ID = " + sql;
			return result;
		}

		public static SqlModel GetLogicDeleteSqlModel<T>(int limit, int condition=1)
		{
			var t_7 = " ;update $1 set [IsDeleted] = 1 ,[DeletedUid]=@accessUid,[DeletedTime]=@nowTime where ID in ({0})";
			var InstanceType = typeof(T);
			var namespaceText = InstanceType.FullName;

			var next = new List<SqlParameter>();
			var ids = new List<string>();
			for (int i = 0; i < limit; i++)
			{
				var key = "@Id_" + i;
				next.Add(new SqlParameter(key, System.Data.SqlDbType.Int) { Value = condition });
				ids.Add(key);
			}
			var sql = t_7.Replace("$1", namespaceText) ;

			sql = string.Format(sql, string.Join(",",ids));

			return new SqlModel("CRUD-003",  sql, next.ToArray());
		}

		/// <summary>
		/// .NET 获取查数据库的语句
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="pre"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public static string GetRowsSelectSql<T>(string pre, string col)
		{
			var t_7 = " select  COUNT(ID) from $0  $1";
			var InstanceType = typeof(T);
			var namespaceText = InstanceType.FullName;

			var sql = t_7.Replace("$0", namespaceText);
			sql = sql.Replace("$1", pre);
			return sql;
		}

		/// <summary>
		/// 1. 返回后台得到的KV语句
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		static List<string> GetArrySetSql(List<SqlParameter> values)
		{
			var pires = from kv in values select kv.ParameterName.Substring(1) + "=" + kv.ParameterName;
			return pires.ToList();
		}

		/// <summary>
		///  参数化返回SqlParameter
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="value"></param>
		/// <param name="attr"></param>
		/// <returns></returns>
		static SqlParameter[] FindPool<T>(object value, T attr)
		{
			var InstanceType = typeof(T);
			var priName = "ID";

			//获得属性列表
			var pinfos = GetClassPropertyInfo<T>(priName);
			var base_properties = pinfos.Where(
				(p) => { return p.Name.ToLower() != priName.ToLower() && p.CanRead && p.CanWrite; });

			var result = FindPool(value, base_properties.ToDictionary(p => p.Name, p => p.GetValue(value, null)));
			return result;
		}

		static CreateSql AssetProxy;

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
