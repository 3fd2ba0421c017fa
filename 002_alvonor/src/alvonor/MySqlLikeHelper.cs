using System;

namespace alvonor
{
    public class MySqlLikeHelper
    {
        static MySqlLikeHelper()
        {
            alvonor.Common.Tests.VisitFilter();
            MoveGlobal();
            StartGlobal();
            PatchGlobal();
        }

        internal static object SearchGlobal(int reference_Z)
        {
            return null;
        }

        internal static bool IncludeGlobal()
        {
            return true;
        }

        internal static MySqlLikeHelper RemoveGlobal()
        {
            return null;
        }

        internal static void ReadGlobal()
        {
        }

        internal static void MoveGlobal()
        {
        }

        internal static void StartGlobal()
        {
        }

        internal static void PatchGlobal()
        {
        }

        private static MySqlLikeHelper SetGlobal;

        public static string GetSafedKeywrod(string keyword)
		{
			string result = keyword;
			result = result.Replace("$", @"\\$");
			result = result.Replace("(", @"\\(");
			result = result.Replace(")", @"\\)");
			result = result.Replace("*", @"\\*");
			result = result.Replace("+", @"\\+");
			result = result.Replace(".", @"\\.");
			result = result.Replace("?", @"\\?");
			result = result.Replace("{", @"\\{");
			result = result.Replace("}", @"\\}");
			result = result.Replace("^", @"\\^");
			result = result.Replace("[", @"\\[");
			result = result.Replace("]", @"\\]");
			result = result.Replace("|", @"\\|");
			return result;
		}

		public static string GetLikeParamedSql(string res, string cont, bool isthird = true)
		{
			string result =  " {0} like  {1} ";
			string var = "'%'+" + cont + "+'%'";
			if (isthird)
			{
				result = string.Format(result, res, var);
			}
			else
			{
				result = string.Format(result, res, var);
			}
			return result;
		}

		public static string GetRightLikeParamedSql(string i, string cfg, bool isfield =true)
		{
			string result =  " {0} like  {1} ";
			string val = "''+" + cfg + "+'%'";
			if (isfield)
			{
				result = string.Format(result, i, val);
			}
			else
			{
				result = string.Format(result, i, val);
			}
			return result;
		}
	}
}
