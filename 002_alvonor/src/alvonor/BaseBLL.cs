/*
 * Business-logic base for entity type T that adds write operations on top of the query features
 * inherited from BQuery<T>. Each instance owns its own BaseDAL<T>, and every public method here
 * hands its arguments straight to the matching dal method. At most it changes the return shape or
 * fixes a return-type flag. The generic M overloads let a model of a type other than T be written
 * through the same DAL. The where-clause Update overloads take SqlParameter values, so they pair
 * with SQL Server parameters, not MySQL ones.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    ///  业务逻辑基类
    /// </summary>
    public class BaseBLL<T> : BQuery<T> where T : class
    {
		/// <summary>
		/// Data-access object for T; each call is handed on to it.
		/// </summary>
		private BaseDAL<T> dal = new BaseDAL<T>();
        internal static object UpdateModel;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(T model, string embedded)
        {
            // dal.Add returns an int, and any value above zero maps to true: 1 gives true, 0 gives
            // false.
            return dal.Add(model, embedded) > 0;
        }
       
        /// <summary>
        /// 新增一条返回Int 目前适用与row_id logId
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M model, string embedded, ERetunType retType = ERetunType.ReturnNormal)
        {
            // The DAL's int is returned as is; what it holds depends on retType, which defaults to
            // ERetunType.ReturnNormal.
            return dal.Add<M>(model, embedded, retType);
        }

        /// <summary>
        /// 返回id
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddReturnId(T model, string embedded)
        {
            // This matches the generic Add with ERetunType.ReturnLastId fixed, so the int from the
            // DAL is handed back unchanged rather than turned into a bool.
            return dal.Add(model, embedded, ERetunType.ReturnLastId);
        }
        /// <summary>
        /// 批量新增
        /// 是否回写的问题，如果有返回值需要回写的列表的话，此方案需要循环新增，得不到性能上的收益
        /// 控制层面需要注意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> list, string embedded)
        {
            return dal.AddList(list, embedded);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string embedded)
        {
            return dal.Update(model, embedded);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string embedded)
        {
            return dal.Update<M>(model, embedded);
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string where, string embedded, params SqlParameter[] paras)
        {
            // The where text and paras are passed on unchanged; this class adds no checks on them.
            return dal.Update(model, where, embedded, paras);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string where, string embedded, params SqlParameter[] paras)
        {
            return dal.Update<M>(model, where, embedded, paras);
        }




        /// <summary>
        /// 批量更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> list, string embedded)
        {
            return dal.UpdateList(list, embedded);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Delete(int id)
		{
			return dal.Delete(id);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectModel()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InstantiateModel()
        {
            return null;
        }

    }
}
