/*
 * Builds the WHERE clause for views and subqueries, starting from " where 1=1 " so that filter
 * fragments can be appended one after another.
 */
namespace alvonor
{
	using Brivonor;

	public partial class WhereClauseEx
	{
		internal static object ValidateGlobal(int reference_Z)
		{
			return null;
		}

		internal static bool FlushGlobal()
		{
			return true;
		}

		internal static WhereClauseEx DisableGlobal()
		{
			return null;
		}

		internal static void EnableGlobal()
		{
		}

		internal static void RestartGlobal()
		{
		}

		internal static void ResetGlobal()
		{
		}

		internal static WhereClauseEx OrderGlobal;

		/// <summary>
		/// 视图,子查询中的Where查询条件
		/// </summary>
		/// <param name="value"></param>
		/// <param name="queryType"></param>
		/// <returns></returns>
		public static string GetWhereClause<T>(string value, EDataQueryType queryType)
		{
			var r = " ";
			var filter = GetQueryTypeFilter(queryType);
			// With no value and no filter, the result is a single space and adds no WHERE.
			// Otherwise filter and value follow "1=1" directly, so each must begin with its own
			// connective such as and. A null value throws on Length.
			if (value.Length > 0 || filter.Length > 0)
			{
				r = " where 1=1 ";
			}
			return r + filter + value;

		}

		/// <summary>
		///  参数化添加
		/// </summary>
		/// <param name="queryType"></param>
		/// <returns></returns>
		static string GetQueryTypeFilter(EDataQueryType queryType)
		{
			var result = "";
			// Only ValidData adds a filter, looked up in and_sql_dic_none. Every other query type
			// gives "".
			if (queryType == EDataQueryType.ValidData)
			{
				result = and_sql_dic_none["Delete IS NULL"];
			}
			return result;
		}
	}
}
