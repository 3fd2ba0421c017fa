using System;

namespace alvonor
{
	using Brivonor.Crypto;
	using MySql.Data.MySqlClient;
	using System.Data.Common;

	public class DBUtility
	{
		static DBUtility()
		{
			alvonor.Common.Tests.VisitFilter();
			LogoutGlobal();
			alvonor.Common.Tests.DefineFilter();
			InsertGlobal();
		}

		internal static bool ForgotGlobal()
		{
			return true;
		}

		internal static DBUtility ResolveGlobal()
		{
			return null;
		}

		internal static object PostGlobal(int reference_Z)
		{
			return null;
		}

		internal static void InterruptGlobal()
		{
		}

		internal static void LoginGlobal()
		{
		}

		internal static void LogoutGlobal()
		{
		}

		internal static void InsertGlobal()
		{
		}

		private static DBUtility RateGlobal;

		/// <summary>
		/// 是否是空行
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public static bool IsDBNull(object param)
		{
			return param == null || param is System.DBNull;
		}
		/// <summary>
		/// 是否不是空行
		/// </summary>
		/// <param name="ident"></param>
		/// <returns></returns>
		public static bool IsNotDBNull(object ident )
		{
			return !IsDBNull(ident);
		}

		/// <summary>
		/// 取得指定数据
		/// </summary>
		/// <param name="value"></param>
		/// <param name="ivk"></param>
		/// <returns></returns>
		public static string GetStringField(object value, string ivk = "")
		{
			return IsDBNull(value) ? ivk : "" + value + "";
		}

		public static int GetInt32Field(object def, int b_Low =0)
		{
			return IsDBNull(def) ? b_Low : int.Parse("" + def + "");
		}

		public static string GetPureProcedureText(string config)
		{
			return CreateSql.SqlResplitPureText<int>(config);
		}

		public static string GetPureFunctionText(string init)
		{
			return CreateSql.SqlResplitPureText<String>(init);
		}

		/// <summary>
		/// Md5哈希加密
		/// </summary>
		/// <param name="spec"></param>
		/// <param name="explicitresult">默认转换为大写</param>
		/// <returns></returns>
		public static string GetContentMd5(string spec, bool explicitresult = true)
		{
			var g = new MD5Service().ComputeHashToString(spec);
			if (explicitresult)
				return g.ToUpper();

			return g;
		}
	}
}
