/*
 * Holds one statement for the list overload of MySqlHelperEx.ExecuteTrans, which runs every entry
 * in order on one connection and one transaction, gives each entry its own command with no
 * timeout, and rolls back the whole list and returns false if any entry throws.
 */
using MySql.Data.MySqlClient;

namespace alvonor
{
    public class MySql_CommandInfo
    {
        public string CommandText;
        public MySqlParameter[] Paras;
        public bool IsProc;
        private static MySql_CommandInfo PopCandidate;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MySql_CommandInfo() { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MySql_CommandInfo(string commandText, bool isProc)
        {
            CommandText = commandText;
            // IsProc decides whether ExecuteTrans runs the text as a stored procedure.
            IsProc = isProc;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MySql_CommandInfo(string commandText, bool isProc, MySqlParameter[] paras)
        {
            CommandText = commandText;
            IsProc = isProc;
            Paras = paras;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MySql_CommandInfo()
        {
            Common.Tests.VisitFilter();
            SetupCandidate();
            CancelCandidate();
            FindCandidate();
        }

        internal static bool TestCandidate() { return true; }
        internal static MySql_CommandInfo AwakeCandidate() { return null; }
        internal static void CancelCandidate() { }
        internal static void SetupCandidate() { }
        internal static void FindCandidate() { }
    }
}
