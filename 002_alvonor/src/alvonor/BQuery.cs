using System.Collections.Generic;
using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
    /// 数据访问基类的查询部分: SQL Server连接语句和语句的执行
    /// </summary>
    public class BQuery<T> where T : class
    {
        /// <summary>
        /// 连接语句,BaseDAL&lt;T&gt;和BaseBLL&lt;T&gt;共用
        /// </summary>
        public static string ConnectStr { get; set; }

        /// <summary>
        /// 在一个事务中依次执行语句,全部成功才提交;返回最后一条的结果(scalar为真时取首行首列,否则为影响行数)
        /// </summary>
        protected virtual object Execute(List<SqlModel> models, bool scalar)
        {
            using (SqlConnection conn = new SqlConnection(ConnectStr))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    object result = null;
                    foreach (SqlModel m in models)
                    {
                        SqlCommand cmd = new SqlCommand(m.CommandText, conn, trans);
                        cmd.Parameters.AddRange(m.ParameterArray);
                        result = scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                    return result;
                }
            }
        }
    }
}
