using System.Collections.Generic;

namespace alvonor
{
	public partial class WhereClauseEx
	{
		/// <summary>
		/// 按键取的AND条件: "Delete IS NULL" 为未被逻辑删除的行([IsDeleted]见CreateSql的逻辑删除)
		/// </summary>
		static readonly Dictionary<string, string> and_sql_dic_none = new Dictionary<string, string>
		{
			{ "Delete IS NULL", " and ([IsDeleted] is null or [IsDeleted] = 0) " },
		};
	}
}
