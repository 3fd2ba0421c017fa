/*
 * Generic data access for the model type T, built on BQuery<T>. Each operation builds SqlModel
 * objects (a code, SQL text and parameters), either through CreateSql or from inline SQL text, and
 * passes them in a list to Execute. Add, Update, Delete and SetRecordActive send a single model
 * and turn Execute's result into an int or a "more than zero" bool. AddList, UpdateList and
 * DeleteList go through Trans, which sends all models in one Execute call and maps a SqlException
 * to false. IdParam reads each item's ID by reflection, and Stamp appends the audit parameters
 * that logical deletes need.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using alvonor.Items;
using alvonor.Common;

using System.Runtime.CompilerServices;

namespace alvonor
{
    public class BaseDAL<T> : BQuery<T> where T : class 
    {
        internal static object SortProxy;

        /// <summary>
        /// embedded is the embedded prefix; returns the success count, or the new id for ReturnLastId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(T model, string embedded, ERetunType retType = ERetunType.ReturnNormal)
        {
            // Forwards with M bound to T, so typed and untyped inserts share one code path.
            return Add<T>(model, embedded, retType);
        }


        /// <summary>
        /// M is not constrained to T, so any type can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M model, string embedded, ERetunType retType = ERetunType.ReturnNormal)
        {
            SqlModel m = CreateSql.GetInsertSqlModel<M>(model, embedded, retType);
            // Execute is told to return the last id only when retType is ReturnLastId. With any
            // other value the converted result is whatever Execute reports for the single
            // statement.
            return Convert.ToInt32(Execute(new List<SqlModel> { m }, retType == ERetunType.ReturnLastId));
        }

        /// <summary>
        /// All inserts in one transaction; false (rolled back) when one fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> list, string embedded)
        {
            // Select is lazy: the insert models are only built when Trans calls ToList inside its
            // try block. A null list throws ArgumentNullException here, before Trans runs.
            return Trans(list.Select(t => CreateSql.GetInsertSqlModel<T>(t, embedded)));
        }

        #region IBaseDAL 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string embedded)
        {
            // Same forwarding as Add: M is bound to T.
            return Update<T>(model, embedded);
        }

        /// <summary>
        /// The item's type needs a public instance property whose name matches "ID" in any case
        /// ("Id" and "id" also match). Without one, IdParam fails with a NullReferenceException. If
        /// two properties match, it fails with an AmbiguousMatchException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M item, string embedded)
        {
            // 按主键ID更新,embedded为嵌入前缀
            return Update<M>(item, " where ID=@ID", embedded, IdParam(item));
        }

        /// <summary>
        /// where is the where text, embedded the embedded prefix, paras the parameters they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string where, string embedded, params SqlParameter[] paras)
        {
            return Update<T>(model, where, embedded, paras);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string where, string embedded, params SqlParameter[] paras)
        {
            // True only when Execute reports more than zero, so a result of 0 gives false and a
            // result of 3 gives true.
            return Convert.ToInt32(Execute(new List<SqlModel> { UpdateModel(model, where, embedded, paras) }, false)) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> list, string embedded)
        {
            // Each item gets its own @ID parameter. UpdateModel's merge lets that @ID replace any
            // @ID that CreateSql generated.
            return Trans(list.Select(t => UpdateModel(t, " where ID=@ID", embedded, new[] { IdParam(t) })));
        }

        /// <summary>
        /// The delete type defaults to LogicalDelete. True when a row was deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int id, EDeleteType deleteType = EDeleteType.LogicalDelete)
        {
            // A logical delete takes CreateSql's model for this one id and adds the audit
            // parameters through Stamp. A real delete builds its own delete with a single @ID
            // parameter.
            SqlModel m = deleteType == EDeleteType.LogicalDelete ? Stamp(CreateSql.GetLogicDeleteSqlModel<T>(1, id))
                : new SqlModel("CRUD-004", CreateSql.GetDeleteSql<T>("@ID"), new[] { new SqlParameter("@ID", id) });
            return Convert.ToInt32(Execute(new List<SqlModel> { m }, false)) > 0;
        }

        /// <summary>
        /// The delete type defaults to LogicalDelete here too. where is the where text, paras its
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(string where, SqlParameter[] paras, EDeleteType deleteType = EDeleteType.LogicalDelete)
        {
            // The table text is the type's full name, namespace included. The where text is
            // appended verbatim after a space, so it must start with "where" or be empty, and an
            // empty where reaches every row of the table.
            string table = typeof(T).FullName;
            // The update sets DeletedUid and DeletedTime from @accessUid and @nowTime, which Stamp
            // appends after the caller's paras.
            SqlModel m = deleteType == EDeleteType.LogicalDelete ? Stamp(new SqlModel("CRUD-003", " ;update " + table + " set [IsDeleted] = 1 ,[DeletedUid]=@accessUid,[DeletedTime]=@nowTime " + where, paras))
                : new SqlModel("CRUD-004", " delete from " + table + " " + where, paras);
            return Convert.ToInt32(Execute(new List<SqlModel> { m }, false)) > 0;
        }
        

        /// <summary>
        /// One transaction; deleteType has no default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteList(List<int> ids, EDeleteType deleteType)
        {
            // A real delete sends one separate delete model per id to Trans.
            if (deleteType == EDeleteType.RealDelete)
                return Trans(ids.Select(id => new SqlModel("CRUD-004", CreateSql.GetDeleteSql<T>("@ID"), new[] { new SqlParameter("@ID", id) })));
            // A logical delete uses a single model built for ids.Count values. The loop writes the
            // ids into the first Count parameters in order, so ids [4, 9] set parameter 0 to 4 and
            // parameter 1 to 9.
            SqlModel m = CreateSql.GetLogicDeleteSqlModel<T>(ids.Count);
            for (int i = 0; i < ids.Count; i++)
                m.ParameterArray[i].Value = ids[i];
            return Trans(new[] { Stamp(m) });
        }



        /// <summary>
        /// active 0 marks the record logically deleted, any other value active again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetRecordActive(T model, int active)
        {
            // @IsDeleted is true only when active is exactly 0, so 1 and -1 both give false. Only
            // IsDeleted is written here, with no deleter or time stamp.
            SqlParameter[] ps = { IdParam(model), new SqlParameter("@IsDeleted", active == 0) };
            return Convert.ToInt32(Execute(new List<SqlModel> { new SqlModel("CRUD-005", " update " + typeof(T).FullName + " set [IsDeleted]=@IsDeleted where ID=@ID", ps) }, false)) > 0;
        }

        SqlModel UpdateModel<M>(M item, string where, string embedded, SqlParameter[] paras)
        {
            // Generated parameters whose name also appears in paras are dropped, and paras are
            // appended at the end. For example, generated [@ID, @Name] plus paras [@ID] gives
            // [@Name, @ID from paras]. Names are compared case-sensitively, and a null paras
            // throws in Any.
            SqlModel m = CreateSql.GetUpdateSqlModel<M>(item, where, embedded);
            // 同名参数以paras为准
            m.ParameterArray = m.ParameterArray.Where(p => !paras.Any(x => x.ParameterName == p.ParameterName)).Concat(paras).ToArray();
            return m;
        }

        static SqlParameter IdParam(object item)
        {
            // The property lookup ignores case and takes only public instance properties. The
            // value is passed as it is read, without conversion.
            return new SqlParameter("@ID", item.GetType().GetProperty("ID", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).GetValue(item, null));
        }

        /// <summary>
        /// 逻辑删除的删除人(不知道时为DBNull)与删除时间
        /// </summary>
        static SqlModel Stamp(SqlModel m)
        {
            // The array is replaced by a new one with the two audit parameters appended. The same
            // SqlModel instance is changed and returned, so earlier parameter indexes stay valid.
            // DateTime.Now is the local time.
            m.ParameterArray = m.ParameterArray.Concat(new[] { new SqlParameter("@accessUid", DBNull.Value), new SqlParameter("@nowTime", DateTime.Now) }).ToArray();
            return m;
        }

        bool Trans(IEnumerable<SqlModel> models)
        {
            // ToList runs inside the try, so the models are built here. Only a SqlException
            // becomes false; every other exception reaches the caller.
            try
            {
                Execute(models.ToList(), false);
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDAL()
        {
        }
        
        /// <summary>
        /// A static constructor runs once for each closed generic type, so BaseDAL&lt;A&gt; and
        /// BaseDAL&lt;B&gt; each run these four calls, in this order, before their first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BaseDAL()
        {
            Tests.VisitFilter();
            Tests.CallFilter();
            Tests.DefineFilter();
            ManagerFilterItem.PublishInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalculateProxy()
        {
        // Returns the constant true and does no other work.
        return true;

            }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryProxy()
        {
        
            // Returns null and does no other work.
            return null;
        

}
    }
}
