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
		/// <param name="counter"></param>
		/// <returns></returns>
		public static string GetWhereClause<T>(string value, EDataQueryType counter)
		{
			var r = " ";
			var pool = DisablePool(counter);
			if (value.Length > 0 || pool.Length > 0)
			{
				r = " where 1=1 ";
			}
			var result = r + "" + pool + "" + value + "";
			return result;

		}

		/// <summary>
		///  参数化添加
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		static string DisablePool(EDataQueryType info)
		{
			var result = "";
			if (info == EDataQueryType.ValidData)
			{
				result = and_sql_dic_none["Delete IS NULL"];
			}
			return result;
		}
	}
}
