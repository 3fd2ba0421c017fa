using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using alvonor;
using DataCollect.Conf;
using DataCollect.Models;
using MySql.Data.MySqlClient;
using Xunit;

/// <summary>
/// xUnit builds a new instance per test, so ConnectStr is set from BACKEND_MYSQL before every test.
/// Every test here therefore needs a MariaDB server.
/// </summary>
public class DataTests
{
    public DataTests()
    {
        MySqlHelperEx.ConnectStr = Environment.GetEnvironmentVariable("BACKEND_MYSQL")
            ?? throw new InvalidOperationException("BACKEND_MYSQL is not set: run the tests with bash test.sh");
    }

    /// <summary>
    /// The table name is concatenated straight into the SQL, so it is only ever passed fixed names.
    /// </summary>
    static int Count(string table) => Convert.ToInt32(MySqlHelperEx.ExecuteScalar("select count(*) from " + table, CommandType.Text));

    // A LoginLogModel table with a column per property, plus the status column MySql_CreateSql's logic delete sets.
    static void CreateLoginLogTable()
    {
        // Id becomes an auto-increment key so an insert yields a new id. int properties map to
        // SMALLINT and all others to VARCHAR(255).
        var cols = typeof(LoginLogModel).GetProperties().Select(p => p.Name == "Id" ? "Id BIGINT AUTO_INCREMENT PRIMARY KEY"
            : p.Name + (p.PropertyType == typeof(int) ? " SMALLINT" : " VARCHAR(255)"));
        // Dropping the table first keeps each test independent of rows left by earlier runs.
        MySqlHelperEx.ExecuteNonQuery("drop table if exists LoginLogModel", CommandType.Text);
        MySqlHelperEx.ExecuteNonQuery("create table LoginLogModel (" + string.Join(",", cols) + ", status INT DEFAULT 0)", CommandType.Text);
    }

    [Fact]
    public void BaderRuleHelper_GetType_names_each_rule()
    {
        Assert.Equal("numid", BaderRuleHelper.GetType(EBaderRuleType.eNumId));
        Assert.Equal("cname", BaderRuleHelper.GetType(EBaderRuleType.eCNameRule));
        Assert.Equal("lic", BaderRuleHelper.GetType(EBaderRuleType.eLicenseRule));
        Assert.Equal("macid", BaderRuleHelper.GetType(EBaderRuleType.eMacId));
        // A value outside the named rules gives an empty string.
        Assert.Equal("", BaderRuleHelper.GetType((EBaderRuleType)9));
    }

    [Fact]
    public void DBUtility_fields_md5_and_script_texts()
    {
        // The digest is upper-case hex by default; passing false gives lower case.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", DBUtility.GetContentMd5("abc"));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", DBUtility.GetContentMd5("abc", false));
        Assert.True(DBUtility.IsDBNull(DBNull.Value) && DBUtility.IsDBNull(null) && DBUtility.IsNotDBNull(0));
        Assert.Equal("x", DBUtility.GetStringField(null, "x"));
        Assert.Equal("x", DBUtility.GetStringField(DBNull.Value, "x"));
        Assert.Equal("5", DBUtility.GetStringField(5));
        Assert.Equal(7, DBUtility.GetInt32Field(DBNull.Value, 7));
        Assert.Equal(12, DBUtility.GetInt32Field("12"));
        // The script mixes \n and \r\n line endings and GO separators. Only the CREATE body must
        // come back, without the IF guard, the GO or the trailing line ending.
        var script = "IF OBJECT_ID('p') IS NOT NULL DROP PROCEDURE p\nGO\nCREATE PROCEDURE p AS\n SELECT 1\nGO\n"
            + "create function f() returns int as begin return 1 end\r\nGO\r\n";
        Assert.Equal("CREATE PROCEDURE p AS\n SELECT 1", DBUtility.GetPureProcedureText(script));
        Assert.Equal("create function f() returns int as begin return 1 end", DBUtility.GetPureFunctionText(script));
    }

    [Fact]
    public void MySqlHelperEx_runs_statements_on_MariaDB()
    {
        Assert.Equal(2L, Convert.ToInt64(MySqlHelperEx.ExecuteScalar("select 1+1", CommandType.Text)));
        MySqlHelperEx.ExecuteNonQuery("drop table if exists t_run", CommandType.Text);
        MySqlHelperEx.ExecuteNonQuery("create table t_run (n INT, s VARCHAR(20))", CommandType.Text);
        Assert.Equal(1, MySqlHelperEx.ExecuteNonQuery("insert into t_run values (@n, @s)", CommandType.Text,
            new MySqlParameter("@n", 1), new MySqlParameter("@s", "a")));
        Assert.True(MySqlHelperEx.ExecuteTrans(new List<string> { "insert into t_run values (2, 'b')", "insert into t_run values (3, 'c')" }));
        Assert.True(MySqlHelperEx.ExecuteTrans(new List<MySql_CommandInfo> {
            new MySql_CommandInfo("insert into t_run values (@n, 'd')", false, new[] { new MySqlParameter("@n", 4) }),
            new MySql_CommandInfo("update t_run set s = 'B' where n = 2", false) }));
        Assert.Equal("ok", MySqlHelperEx.ExecuteTrans(cmd => { cmd.CommandText = "insert into t_run values (5, 'e')"; cmd.ExecuteNonQuery(); return "ok"; }));
        Assert.True(MySqlHelperEx.ExecuteTransSimple((cmd, msm) => { msm.Setting("delete from t_run where n = 5", CommandType.Text); cmd.CommandText = msm.CommandText; cmd.ExecuteNonQuery(); }));
        // Of rows 1–5, row 5 was deleted, so n > 1 leaves 2, 3 and 4: three rows.
        Assert.Equal(3, MySqlHelperEx.GetDataTable("select * from t_run where n > @n", CommandType.Text, new MySqlParameter("@n", 1)).Rows.Count);
        Assert.Equal("B", MySqlHelperEx.GetDataSet("select s from t_run where n = 2", CommandType.Text).Tables[0].Rows[0][0]);
        using (var r = MySqlHelperEx.ExecuteReader("select s from t_run order by n", CommandType.Text))
        {
            var s = new List<string>();
            while (r.Read()) s.Add(r.GetString(0));
            Assert.Equal(new[] { "a", "B", "c", "d" }, s);
        }
        // TryConnect fills {0} with the database name. Port 1 refuses connections, Connect Timeout
        // 2 bounds the wait, and failure must come back as false rather than as an exception.
        var cs = MySqlHelperEx.ConnectStr.Replace("Database=backend_test", "Database={0}");
        Assert.True(MySqlHelperEx.TryConnect("backend_test", ref cs));
        cs = "Server=127.0.0.1;Port=1;Database={0};Connect Timeout=2";
        Assert.False(MySqlHelperEx.TryConnect("x", ref cs));
    }

    [Fact]
    public void MySqlHelperEx_ExecuteTrans_runs_a_stored_procedure()
    {
        MySqlHelperEx.ExecuteNonQuery("drop table if exists t_item", CommandType.Text);
        MySqlHelperEx.ExecuteNonQuery("create table t_item (n INT)", CommandType.Text);
        MySqlHelperEx.ExecuteNonQuery("drop procedure if exists p_add_item", CommandType.Text);
        MySqlHelperEx.ExecuteNonQuery("create procedure p_add_item(IN nItem INT) begin insert into t_item values (nItem); end", CommandType.Text);
        Assert.True(MySqlHelperEx.ExecuteTrans(new List<MySql_CommandInfo> {
            new MySql_CommandInfo("p_add_item", true, new[] { new MySqlParameter("@nItem", 6) }) }));
        Assert.Equal(6, Convert.ToInt32(MySqlHelperEx.ExecuteScalar("select n from t_item", CommandType.Text)));
    }

    [Fact]
    public void MySqlHelperEx_transactions_roll_back_when_a_statement_fails()
    {
        MySqlHelperEx.ExecuteNonQuery("drop table if exists t_trans", CommandType.Text);
        // InnoDB is needed because MyISAM tables ignore rollback.
        MySqlHelperEx.ExecuteNonQuery("create table t_trans (n INT PRIMARY KEY) ENGINE=InnoDB", CommandType.Text);
        // The duplicate key fails the second insert, and the first insert must be rolled back with
        // it.
        Assert.False(MySqlHelperEx.ExecuteTrans(new List<string> { "insert into t_trans values (1)", "insert into t_trans values (1)" }));
        Assert.False(MySqlHelperEx.ExecuteTrans(new List<MySql_CommandInfo> {
            new MySql_CommandInfo("insert into t_trans values (2)", false), new MySql_CommandInfo("insert into no_such_table values (2)", false) }));
        // The delegate form returns default, null for string, when the body throws.
        Assert.Null(MySqlHelperEx.ExecuteTrans<string>(cmd => { cmd.CommandText = "insert into t_trans values (3)"; cmd.ExecuteNonQuery(); throw new InvalidOperationException(); }));
        Assert.False(MySqlHelperEx.ExecuteTransSimple((cmd, msm) => { cmd.CommandText = "insert into t_trans values (4)"; cmd.ExecuteNonQuery(); cmd.CommandText = "bad sql"; cmd.ExecuteNonQuery(); }));
        // An empty batch returns false.
        Assert.False(MySqlHelperEx.ExecuteTrans(new List<string>()));
        // None of the values 1–4 may survive, which proves every failed transaction rolled back.
        Assert.Equal(0, Count("t_trans"));
    }

    [Fact]
    public void MySql_CreateSql_statements_run_on_a_LoginLogModel_table()
    {
        CreateLoginLogTable();
        var log = new LoginLogModel { nSoftId = 3, sAccount = "amy", sIp = "127.0.0.1" };
        var insert = MySql_CreateSql.GetInsertSqlModel(log, "Id");
        // The MySQL insert uses the "set col=@col" form, listing properties in declaration order.
        Assert.StartsWith("insert into LoginLogModel set nSoftId=@nSoftId , nProcessId=@nProcessId", insert.CommandText);
        // The insert's scalar result is the new auto-increment Id.
        log.Id = Convert.ToInt64(MySqlHelperEx.ExecuteScalar(insert.CommandText, insert.CommandType, insert.ParameterArray));
        Assert.True(log.Id > 0);

        log.sAccount = "bob";
        var update = MySql_CreateSql.GetUpdateSqlModel(log, "Id", "LoginLogModel");
        Assert.Equal(1, MySqlHelperEx.ExecuteNonQuery(update.CommandText, update.CommandType, update.ParameterArray));
        var rows = MySqlHelperEx.GetDataTable(MySql_CreateSql.GetRowsSelectSql<LoginLogModel>("Id", "sAccount"), CommandType.Text);
        Assert.Equal("bob", rows.Rows[0]["sAccount"]);

        var logic = MySql_CreateSql.GetLogicDeleteSqlModel<LoginLogModel>((int)log.Id, 9);
        MySqlHelperEx.ExecuteNonQuery(logic.CommandText, logic.CommandType, logic.ParameterArray);
        // The logic delete writes the given status, 9, into the status column for that Id.
        Assert.Equal(9, Convert.ToInt32(MySqlHelperEx.ExecuteScalar("select status from LoginLogModel", CommandType.Text)));
        MySqlHelperEx.ExecuteNonQuery(MySql_CreateSql.GetDeleteSql<LoginLogModel>("LoginLogModel"), CommandType.Text);
        Assert.Equal(0, Count("LoginLogModel"));
    }

    [Fact]
    public void MySqlDbConvert_reads_rows_into_models()
    {
        CreateLoginLogTable();
        foreach (var a in new[] { "amy", "bob" })
        {
            var m = MySql_CreateSql.GetInsertSqlModel(new LoginLogModel { nSoftId = 7, sAccount = a }, "Id");
            MySqlHelperEx.ExecuteScalar(m.CommandText, m.CommandType, m.ParameterArray);
        }
        // An empty field list maps every column.
        var list = MySqlDbConvert.DataTableToList<LoginLogModel>(MySqlHelperEx.GetDataTable("select * from LoginLogModel order by Id", CommandType.Text), "");
        Assert.Equal(new[] { "amy", "bob" }, list.Select(o => o.sAccount));
        Assert.Equal(7, list[1].nSoftId);
        using (var r = MySqlHelperEx.ExecuteReader("select * from LoginLogModel order by Id", CommandType.Text))
            Assert.Equal(list.Select(o => o.Id), MySqlDbConvert.MySqlDataReaderToList<LoginLogModel>(r, "").Select(o => o.Id));
        using (var r = MySqlHelperEx.ExecuteReader("select * from LoginLogModel order by Id desc", CommandType.Text))
        {
            r.Read();
            // Only Id and sAccount are read.
            var one = MySqlDbConvert.MySqlDataReaderToModel<LoginLogModel>(r, "Id,sAccount");
            Assert.Equal("bob", one.sAccount);
            Assert.Equal(0, one.nSoftId); // not among the fields wanted
        }
    }

    [Fact]
    public void Converters_keep_defaults_for_DBNull_and_missing_columns()
    {
        var table = new DataTable();
        table.Columns.Add("nSoftId", typeof(long));
        table.Columns.Add("sTryScheme", typeof(string));
        table.Columns.Add("Other", typeof(string));
        table.Rows.Add(5L, DBNull.Value, "x");
        // Each converter must put a long column into an int property, turn DBNull into "" for a
        // string, leave the missing nId at 0 and ignore the extra column.
        foreach (var m in new[] { MySqlDbConvert.DataRowToModel<ProductExtModel>(table.Rows[0], ""),
            SQLiteDbConvert.DataRowToModel<ProductExtModel>(table.Rows[0], ""), DbConvert.DataRowToModel<ProductExtModel>(table.Rows[0], "") })
        {
            Assert.Equal(5, m.nSoftId);
            Assert.Equal("", m.sTryScheme);
            Assert.Equal(0, m.nId);
        }
    }

    [Fact]
    public void DbConvert_reads_SQL_Server_rows_with_normalised_names()
    {
        var table = new DataTable();
        table.Columns.Add("n_id", typeof(int));
        table.Columns.Add("S_TRY_SCHEME", typeof(string));
        table.Rows.Add(1, "a");
        table.Rows.Add(2, "b");
        // Column names match properties regardless of underscores and case: n_id becomes nId and
        // S_TRY_SCHEME becomes sTryScheme.
        var list = DbConvert.DataTableToList<ProductExtModel>(table, "");
        Assert.Equal(new[] { 1, 2 }, list.Select(o => o.nId));
        Assert.Equal(new[] { "a", "b" }, list.Select(o => o.sTryScheme));
        // Limiting the fields to n_id leaves sTryScheme at its default "".
        Assert.Equal("", DbConvert.DataTableToList<ProductExtModel>(table, "n_id")[0].sTryScheme);
    }

    [Fact]
    public void SQLiteDbConvert_reads_an_in_memory_database()
    {
        using (var conn = new SQLiteConnection("Data Source=:memory:"))
        {
            conn.Open();
            new SQLiteCommand("create table ProductExtInfo (nId INTEGER, nSoftId INTEGER, sTryScheme TEXT);"
                + "insert into ProductExtInfo values (1, 10, 'trial'), (2, 20, NULL);", conn).ExecuteNonQuery();
            var cmd = new SQLiteCommand("select * from ProductExtInfo order by nId", conn);
            using (var r = cmd.ExecuteReader())
            {
                var list = SQLiteDbConvert.SQLiteDataReaderToList<ProductExtModel>(r, "");
                Assert.Equal(new[] { 10, 20 }, list.Select(o => o.nSoftId));
                Assert.Equal(new[] { "trial", "" }, list.Select(o => o.sTryScheme));
            }
            // A second reader is opened because the first was read to the end.
            using (var r = cmd.ExecuteReader())
            {
                r.Read();
                Assert.Equal("trial", SQLiteDbConvert.SQLiteDataReaderToModel<ProductExtModel>(r, "").sTryScheme);
            }
            var table = new DataTable();
            new SQLiteDataAdapter(cmd).Fill(table);
            Assert.Equal(new[] { 1, 2 }, SQLiteDbConvert.DataTableToList<ProductExtModel>(table, "").Select(o => o.nId));
        }
    }

    [Fact]
    public void CreateSql_builds_SQL_Server_statements()
    {
        var p = new ProductExtModel { nSoftId = 4, sTryScheme = "t", sInsertTime = "2026-01-02 03:04:05" };
        var insert = CreateSql.GetInsertSqlModel(p, "");
        // With no key excluded, every property is inserted, nId included. The table name is the
        // model's full type name.
        Assert.Equal(" \n INSERT INTO DataCollect.Models.ProductExtModel (nId,nSoftId,sTryScheme,sInsertTime) VALUES(@nId,@nSoftId,@sTryScheme,@sInsertTime);", insert.CommandText);
        Assert.Equal(4, insert.ParameterArray.Single(o => o.ParameterName == "@nSoftId").Value);
        // The prefix text stays in front. ReturnLastId adds SET NOCOUNT ON and the SCOPE_IDENTITY
        // select, and Id is left out. @nowTime, used only in the prefix, gets a DBNull parameter.
        var log = CreateSql.GetInsertSqlModel(new LoginLogModel { sAccount = "amy" }, "IF @nowTime IS NOT NULL ", ERetunType.ReturnLastId);
        Assert.StartsWith("IF @nowTime IS NOT NULL SET NOCOUNT ON; \n INSERT INTO DataCollect.Models.LoginLogModel (nSoftId,", log.CommandText);
        Assert.EndsWith(";SELECT SCOPE_IDENTITY() AS [ID];--embedded end", log.CommandText);
        Assert.DoesNotContain(log.ParameterArray, o => o.ParameterName == "@Id");
        Assert.Equal(DBNull.Value, log.ParameterArray.Single(o => o.ParameterName == "@nowTime").Value);

        var update = CreateSql.GetUpdateSqlModel(p, "where ID=@ID", "");
        Assert.Equal(" UPDATE DataCollect.Models.ProductExtModel set nId=@nId, nSoftId=@nSoftId, sTryScheme=@sTryScheme, sInsertTime=@sInsertTime where ID=@ID", update.CommandText);
        Assert.Equal(" delete from DataCollect.Models.ProductExtModel where ID = @ID", CreateSql.GetDeleteSql<ProductExtModel>("@ID"));
        var logic = CreateSql.GetLogicDeleteSqlModel<LoginLogModel>(2, 8);
        // For 2 and 8, the clause lists @Id_0 and @Id_1, and every parameter carries 8.
        Assert.EndsWith("where ID in (@Id_0,@Id_1)", logic.CommandText);
        Assert.All(logic.ParameterArray, o => Assert.Equal(8, o.Value));
        Assert.Equal(" select  COUNT(ID) from DataCollect.Models.LoginLogModel   where nSoftId=@s", CreateSql.GetRowsSelectSql<LoginLogModel>(" where nSoftId=@s", ""));
        // The {where} placeholder is left for the caller to replace, and [ID] is always selected.
        Assert.Equal("select sTryScheme,[ID] from ProductExtInfo {where}", CreateSql.GetSelectSql<ProductExtModel>("ProductExtInfo", "sTryScheme"));
        Assert.Contains("(select [ID],sTryScheme from ProductExtInfo {where})", CreateSql._GetPageSelectSql<ProductExtModel>("ProductExtInfo", "sTryScheme"));
    }

    [Fact]
    public void WhereClauseEx_adds_the_not_deleted_filter()
    {
        // ValidData starts with "where 1=1" and the not-deleted filter, then appends the caller's
        // clause. AllData gives a single space.
        Assert.Equal(" where 1=1  and ([IsDeleted] is null or [IsDeleted] = 0)  and nId=@nId", WhereClauseEx.GetWhereClause<ProductExtModel>(" and nId=@nId", EDataQueryType.ValidData));
        Assert.Equal(" where 1=1  and ([IsDeleted] is null or [IsDeleted] = 0) ", WhereClauseEx.GetWhereClause<ProductExtModel>("", EDataQueryType.ValidData));
        Assert.Equal(" ", WhereClauseEx.GetWhereClause<ProductExtModel>("", EDataQueryType.AllData));
    }

    [Fact]
    public void MySqlLikeHelper_builds_like_texts()
    {
        // Dots and parentheses are escaped with a doubled backslash.
        Assert.Equal(@"a\\.b\\(c\\)", MySqlLikeHelper.GetSafedKeywrod("a.b(c)"));
        Assert.Equal(" sAccount like  '%'+@kw+'%' ", MySqlLikeHelper.GetLikeParamedSql("sAccount", "@kw"));
        Assert.Equal(" sAccount like  ''+@kw+'%' ", MySqlLikeHelper.GetRightLikeParamedSql("sAccount", "@kw"));
        Assert.Equal(" t.sAccount like  '%'+@kw+'%' ", MySqlLikeHelper.GetLikeParamedSql("t.sAccount", "@kw"));
    }

    [Fact]
    public void MySql_parameter_readers_show_a_procedures_output()
    {
        MySqlHelperEx.ExecuteNonQuery("drop procedure if exists p_check", CommandType.Text);
        MySqlHelperEx.ExecuteNonQuery("create procedure p_check(IN nIn INT, OUT nReturn INT, OUT sError VARCHAR(50)) "
            + "begin set nReturn = nIn * 2; set sError = if(nIn < 0, 'negative', NULL); end", CommandType.Text);
        var ps = new[] { new MySqlParameter("@nIn", 21),
            new MySqlParameter("@nReturn", MySqlDbType.Int32) { Direction = ParameterDirection.Output },
            new MySqlParameter("@sError", MySqlDbType.VarChar, 50) { Direction = ParameterDirection.Output } };
        MySqlHelperEx.ExecuteNonQuery("p_check", CommandType.StoredProcedure, ps);
        Assert.Equal(42, ps.GetReturnInt("@nReturn"));
        Assert.True(ps.GetReturnBool());
        Assert.Equal("42", ps.GetReturnString("@nReturn"));
        // A NULL sError gives an empty error text, while GetStringParam falls back to its default.
        Assert.Equal("", ps.GetErrorInfo());
        Assert.Equal("none", ps.GetStringParam("@sError", "none"));
        Assert.Equal(42, ps.GetInt32Param("@nReturn"));
        ps[0].Value = -1;
        MySqlHelperEx.ExecuteNonQuery("p_check", CommandType.StoredProcedure, ps);
        Assert.Equal("negative", ps.GetErrorInfo());

        // Writes one name=value line per parameter to log/<procedure>.log under the base
        // directory.
        ps.PrintCallParams("p_check");
        Assert.Contains("@nIn=-1\n", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "p_check.log")));
    }

    [Fact]
    public void Parameter_readers_use_defaults_for_a_missing_parameter()
    {
        // A missing or DBNull int gives -1, a missing string gives the default, and GetParam gives
        // null. An empty MySQL array gives false, 0, -1 and "".
        var sql = new[] { new SqlParameter("@returnValue", 1), new SqlParameter("@ErrorInfo", "bad"), new SqlParameter("@n", DBNull.Value) };
        Assert.True(sql.GetReturnBool());
        Assert.Equal(1, sql.GetReturnInt());
        Assert.Equal("bad", sql.GetErrorInfo());
        Assert.Equal(-1, sql.GetInt32Param("@n"));
        Assert.Equal(-1, sql.GetInt32Param("@missing"));
        Assert.Equal("d", sql.GetStringParam("@missing", "d"));
        Assert.Null(sql.GetParam("@missing"));
        var my = new MySqlParameter[0];
        Assert.False(my.GetReturnBool());
        Assert.Equal(0, my.GetReturnInt("@nReturn"));
        Assert.Equal(-1, my.GetInt32Param("@nReturn"));
        Assert.Equal("", my.GetStringParam("@sError"));
    }

    /// <summary>
    /// Records the statements BaseDAL would run instead of touching a database. Result stands in
    /// for what the execution returns.
    /// </summary>
    class RecordingDAL : BaseDAL<LoginLogModel>
    {
        public List<SqlModel> Run;
        public bool Scalar;
        public object Result = 1;
        protected override object Execute(List<SqlModel> models, bool scalar)
        {
            Run = models;
            Scalar = scalar;
            return Result;
        }
    }

    [Fact]
    public void BaseDAL_hands_SQL_Server_the_statements_CreateSql_builds()
    {
        var dal = new RecordingDAL();
        var log = new LoginLogModel { Id = 6, sAccount = "amy" };
        Assert.Equal(1, dal.Add(log, ""));
        Assert.False(dal.Scalar);
        // A decimal is returned the way SCOPE_IDENTITY's numeric result would arrive, and Add must
        // turn 41m into 41.
        dal.Result = 41m;
        Assert.Equal(41, dal.Add(log, "", ERetunType.ReturnLastId));
        Assert.True(dal.Scalar && dal.Run[0].CommandText.Contains("SCOPE_IDENTITY()"));

        dal.Result = 1;
        Assert.True(dal.Update(log, "where sIp=@sIp and nSoftId=@n", "", new SqlParameter("@n", 3), new SqlParameter("@sIp", "::1")));
        Assert.EndsWith("where sIp=@sIp and nSoftId=@n", dal.Run[0].CommandText);
        Assert.Equal("::1", dal.Run[0].ParameterArray.Single(o => o.ParameterName == "@sIp").Value);
        Assert.True(dal.Update(log, ""));
        // Without a where clause, Update binds the model's Id (6L) to @ID.
        Assert.Equal(6L, dal.Run[0].ParameterArray.Single(o => o.ParameterName == "@ID").Value);

        // Delete defaults to a logical delete that sets IsDeleted to 1.
        Assert.True(dal.Delete(6));
        Assert.Contains("set [IsDeleted] = 1", dal.Run[0].CommandText);
        Assert.Equal(6, dal.Run[0].ParameterArray.Single(o => o.ParameterName == "@Id_0").Value);
        Assert.True(dal.Delete(6, EDeleteType.RealDelete));
        Assert.StartsWith(" delete from DataCollect.Models.LoginLogModel where ID = @ID", dal.Run[0].CommandText);
        Assert.True(dal.DeleteList(new List<int> { 6, 7 }, EDeleteType.LogicalDelete));
        Assert.Equal(new object[] { 6, 7 }, dal.Run[0].ParameterArray.Take(2).Select(o => o.Value));
        Assert.True(dal.AddList(new List<LoginLogModel> { log, log }, ""));
        // AddList builds one statement per item, so two items give two.
        Assert.Equal(2, dal.Run.Count);
    }

    [Fact]
    public void Base_X_BLL_keeps_and_clears_header_cookies()
    {
        var bll = new Base_X_BLL();
        var cookies = new SHeaderCookies { nCzyId = 3, sToken = "t", ConnectStr = "c", bRemoteHelp = true };
        Assert.True(bll.SetHeadCookies(cookies));
        Assert.Same(cookies, bll.HeaderCookies);
        // ClearHeaderCookies resets the fields of the very object passed in, so the caller's
        // instance is cleared too.
        bll.ClearHeaderCookies();
        Assert.Equal(0, cookies.nCzyId);
        Assert.Null(cookies.sToken);
        Assert.Null(cookies.ConnectStr);
        Assert.False(cookies.bRemoteHelp);
    }
}
