using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace alvonor
{
	public partial class CreateSql
	{
		/// <summary>
		/// T的公共属性,不含主键
		/// </summary>
		public static List<PropertyInfo> GetClassPropertyInfo0<T>(string keyName)
		{
			return GetClassPropertyInfo<T>(keyName).Where(p => p.Name.ToLower() != keyName.ToLower()).ToList();
		}

		/// <summary>
		/// T的公共属性
		/// </summary>
		public static List<PropertyInfo> GetClassPropertyInfo<T>(string keyName)
		{
			return typeof(T).GetProperties().ToList();
		}

		/// <summary>
		/// 属性的参数 @名称,null为DBNull
		/// </summary>
		public static SqlParameter FindInstanceValue(object instance, PropertyInfo p)
		{
			return new SqlParameter("@" + p.Name, p.GetValue(instance, null) ?? DBNull.Value);
		}

		static SqlParameter[] GetParameters(object instance, Dictionary<string, object> values)
		{
			return values.Select(kv => new SqlParameter("@" + kv.Key, kv.Value ?? DBNull.Value)).ToArray();
		}

		/// <summary>
		/// 脚本中存储过程(T为int)或函数(其它)的纯文本: 从CREATE/ALTER到GO行或结尾
		/// </summary>
		public static string SqlResplitPureText<T>(string script)
		{
			var kind = typeof(T) == typeof(int) ? "PROC(EDURE)?" : "FUNCTION";
			var m = Regex.Match(script, @"\b(CREATE|ALTER)\s+" + kind + @"\b.*?(?=^\s*GO\s*$|\z)",
				RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
			return m.Success ? m.Value.Trim() : "";
		}
	}

	public static class CreateSqlExtensions
	{
		/// <summary>
		/// 嵌入语句用到的@参数中,T的非主键属性不提供、语句里也没有DECLARE的那些;值为DBNull,由调用方填写
		/// </summary>
		public static SqlParameter[] GetConditionBySql<T>(this string sql)
		{
			var known = CreateSql.GetClassPropertyInfo0<T>("ID").Select(p => "@" + p.Name)
				.Concat(Regex.Matches(sql, @"declare\s+(@\w+)", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value));
			return Regex.Matches(sql, @"(?<![@\w])@\w+").Cast<Match>().Select(m => m.Value).Distinct(StringComparer.OrdinalIgnoreCase)
				.Where(n => !known.Contains(n, StringComparer.OrdinalIgnoreCase))
				.Select(n => new SqlParameter(n, DBNull.Value)).ToArray();
		}
	}
}
