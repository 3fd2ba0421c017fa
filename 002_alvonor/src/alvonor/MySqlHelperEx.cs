using System;
using System.Data;
using MySql.Data.MySqlClient;
using alvonor;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class MySqlHelperEx
    {
        #region 连接字符串
        private static string connectStr;
        public static string ConnectStr
        {
            get { return connectStr; }
            set
            {
                connectStr = value;
            }
        }
        #endregion
        public static bool ExecuteTrans(List<string> commandTextList)
        {
            if (commandTextList.Count == 0)
                return false;
            using (MySqlConnection sqlcon = new MySqlConnection(ConnectStr))
            {
                sqlcon.Open();
                MySqlTransaction trans = sqlcon.BeginTransaction();
                MySqlCommand cmd = sqlcon.CreateCommand();
                cmd.Transaction = trans;
                try
                {
                    foreach (string s in commandTextList)
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = s;
                        cmd.ExecuteNonQuery();
                    }

                    trans.Commit();
                    return true;
                }
                catch
                {
                    trans.Rollback();
                    return false;
                }
                finally
                {
                    sqlcon.Close();
                }
            }
        }
        public static bool ExecuteTrans(List<MySql_CommandInfo> commandInfoList)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                using (MySqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (MySql_CommandInfo cmdent in commandInfoList)
                        {
                            MySqlCommand cmd = conn.CreateCommand();
                            cmd.Transaction = trans;
                            cmd.CommandTimeout = 0;
                            string strSql = cmdent.CommandText;
                            if (cmdent.Paras != null) cmd.Parameters.AddRange(cmdent.Paras);
                            cmd.CommandType = cmdent.IsProc ? CommandType.StoredProcedure : CommandType.Text;
                            cmd.CommandText = strSql;
                            cmd.ExecuteNonQuery();
                        }

                        trans.Commit();
                        return true;
                    }
                    catch(Exception ex)
                    {
                        trans.Rollback();
                        Trace.WriteLine(ex.Message);
                        return false;
                    }
                }
            }
        }

        public static T ExecuteTrans<T>(Func<IDbCommand, T> func) where T : class
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                MySqlCommand cmd = conn.CreateCommand();
                using (MySqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        T result = func(cmd);
                        trans.Commit();

                        return result;
                    }
                    catch(Exception ex)
                    {
                        trans.Rollback();
                        Trace.WriteLine(ex.Message);
                        return null;
                    }
                }
            }
        }

        public static bool ExecuteTransSimple(Action<IDbCommand, MySql_SqlModel> action, string selection = "")
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                MySqlCommand cmd = conn.CreateCommand();
                using (MySqlTransaction trans = conn.BeginTransaction())
                {
                    MySql_SqlModel msm = new MySql_SqlModel();

                    try
                    {
                        action(cmd, msm);
                        trans.Commit();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // 调整回滚
#if TRACE || DEBUG
                        msm.Print();
#endif
                        trans.Rollback();
                        Trace.WriteLine(ex.Message);
                        return false;
                    }
                }
            }
        }

        #region 万能运用查询SqlHelper
        public static bool TryConnect(string database, ref string connStr)
        {
            connStr = string.Format(connStr, database);
            try
            {
                using (MySqlConnection conn = new MySqlConnection(connStr))
                    conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 执行ExecuteNonQuery
        /// </summary>
        /// <param name="cmdText">商业SQL语句</param>
        /// <param name="cmdType">类型 例如Proc为存储过程模式</param>
        /// <param name="vparams">参数</param>
        /// <returns>查询结果 为所影响行数</returns>
        public static int ExecuteNonQuery(string cmdText, CommandType cmdType, params MySqlParameter[] vparams)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 0;
                cmd.CommandType = cmdType;
                cmd.CommandText = cmdText;
                cmd.Parameters.AddRange(vparams);
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string cmdText, CommandType cmdType, params MySqlParameter[] vparams) {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr)) {
                conn.Open();
                return PrepareCommand(conn, null, cmdType, cmdText, vparams).ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行带有“ExecuteReader”的SQL指令，并返回结果
        /// </summary>
        /// <param name="cmdText">商业SQL语句</param>
        /// <param name="cmdType">类型 例如Proc为存储过程模式</param>
        /// <param name="vparams">参数</param>
        /// <returns>MySqlDataReader对象</returns>
        public static MySqlDataReader ExecuteReader(string cmdText, CommandType cmdType, params MySqlParameter[] vparams) {
            MySqlConnection conn = new MySqlConnection(ConnectStr);
            try {
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandTimeout = 0;
                cmd.CommandType = cmdType;
                cmd.CommandText = cmdText;
                cmd.Parameters.AddRange(vparams);
                conn.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (MySql.Data.MySqlClient.MySqlException) {
                conn.Close();
                throw;
            }
        }

        public static DataTable GetDataTable(string cmdText, CommandType cmdType, params MySqlParameter[] vparams)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(cmdText, conn);

                cmd.CommandType = cmdType;
                cmd.Parameters.AddRange(vparams);

                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                DataTable table = new DataTable();
                adapter.Fill(table);


                return table;
            }
        }

        public static DataSet GetDataSet(string cmdText, CommandType cmdType, params MySqlParameter[] vParams)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmdText, conn);
                adapter.SelectCommand.CommandType = cmdType;
                adapter.SelectCommand.Parameters.AddRange(vParams);
                DataSet ds = new DataSet();

                adapter.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// SqlCommand执行
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private static MySqlCommand PrepareCommand(object conn, object trans, CommandType cmdType, object cmdText, params MySqlParameter[] cmdParms)
        {
            MySqlCommand cmd = new MySqlCommand();
            try
            {
                cmd.Connection = (MySqlConnection)conn;
                if (trans != null)
                    cmd.Transaction = (MySqlTransaction)trans;
                cmd.CommandText = (string)cmdText;
                cmd.CommandTimeout = 0;
                cmd.CommandType = cmdType;
                foreach (MySqlParameter parm in cmdParms)
                {
                    if (parm.Value == null) parm.Value = DBNull.Value;
                    cmd.Parameters.Add(parm);
                }

                return cmd;
            }
            catch (MySqlException)
            {
                throw;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySqlHelperEx() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MySqlHelperEx()
        {
            Common.Tests.VisitFilter();
            Common.Tests.CallFilter();
            PrintCandidate();
            StopCandidate();
        }

        #region >_<|||
        internal static bool RestartCandidate() { return true; }
        internal static MySqlHelperEx ResetCandidate() { return null; }
        internal static object ConcatCandidate() { return null; }
        internal static object CompareCandidate(int reference_Z) { return null; }
        internal static void PrintCandidate() { }
        internal static void GetCandidate() { }
        internal static void StopCandidate() { }

        internal static MySqlHelperEx EnableCandidate;
        #endregion
    }
}
