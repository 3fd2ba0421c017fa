/*
 * Converts raw database field values into strings and integers while treating null and DBNull
 * alike, forwards script text to CreateSql, and hashes text with MD5. The static constructor runs
 * before first use and calls the shown empty methods.
 */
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
		/// <param name="value"></param>
		/// <returns></returns>
		public static bool IsDBNull(object value)
		{
			// Both a C# null and DBNull.Value count as empty, so callers need only one check.
			return value == null || value is System.DBNull;
		}
		/// <summary>
		/// 是否不是空行
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static bool IsNotDBNull(object value )
		{
			return !IsDBNull(value);
		}

		/// <summary>
		/// 取得指定数据
		/// </summary>
		/// <param name="value"></param>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public static string GetStringField(object value, string defaultValue = "")
		{
			// Concatenating with "" uses the value's ToString, so 5 becomes "5".
			return IsDBNull(value) ? defaultValue : "" + value;
		}

		public static int GetInt32Field(object value, int defaultValue =0)
		{
			// Parses the value's string form. A long 10 gives 10, but "3.5" or a value outside the
			// int range throws instead of falling back to defaultValue.
			return IsDBNull(value) ? defaultValue : int.Parse("" + value);
		}

		public static string GetPureProcedureText(string script)
		{
			// The procedure and function variants differ only in the type argument passed to
			// SqlResplitPureText.
			return CreateSql.SqlResplitPureText<int>(script);
		}

		public static string GetPureFunctionText(string script)
		{
			return CreateSql.SqlResplitPureText<String>(script);
		}

		/// <summary>
		/// Md5哈希加密
		/// </summary>
		/// <param name="text"></param>
		/// <param name="upper">默认转换为大写</param>
		/// <returns></returns>
		public static string GetContentMd5(string text, bool upper = true)
		{
			// The hash string is upper-cased unless upper is false. ToUpper uses the current
			// culture.
			var hash = new MD5Service().ComputeHashToString(text);
			if (upper)
				return hash.ToUpper();

			return hash;
		}
	}
}
