using System.Data.SqlClient;

namespace alvonor
{
	/// <summary>
	/// 一条SQL Server语句: 编号、文本和参数
	/// </summary>
	public class SqlModel
	{
		public string Code { get; set; }
		public string CommandText { get; set; }
		public SqlParameter[] ParameterArray { get; set; }

		public SqlModel(string code, string sql, SqlParameter[] paras)
		{
			Code = code;
			CommandText = sql;
			ParameterArray = paras;
		}
	}
}
