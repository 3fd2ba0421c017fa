/*
 * Carries a statement's text, command type and parameters, as the MySql_CreateSql builders fill it
 * through Setting. ExecuteTransSimple creates an empty one and passes it to the caller's action
 * together with the command; if the action throws, Print traces the text and type before the
 * rollback, so whatever the action stored last is what appears in the trace.
 */
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace alvonor
{
    public class MySql_SqlModel
    {
        private string commandText;
        #region properites
        public string CommandText
        {
            get { return commandText; }
            set { commandText = value; }
        }
        private CommandType commandType;
        public CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }


        private MySqlParameter[] parameterArray;
        public MySqlParameter[] ParameterArray
        {
            get { return parameterArray; }
            set { parameterArray = value; }
        }
        #endregion
        #region Method


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setting(string cmdText, CommandType cmdType, params MySqlParameter[] vParams)
        {
            CommandText = cmdText;
            CommandType = cmdType;
            ParameterArray = vParams;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("DEBUG"), Conditional("TRACE")]
        public void Print()
        {
            Trace.WriteLine("==============================");
            Trace.WriteLine("CommandText:" + CommandText);
            Trace.WriteLine("CommandType:" + CommandType);

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySql_SqlModel() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MySql_SqlModel()
        {
            Common.Tests.VisitFilter();
            AddCandidate();
            DestroyCandidate();
            VerifyCandidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CustomizeCandidate() { return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MySql_SqlModel MapCandidate() { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewCandidate(int reference_Z) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeCandidate() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCandidate() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DestroyCandidate() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyCandidate() { }
        internal static MySql_SqlModel CheckCandidate;
    }
}
