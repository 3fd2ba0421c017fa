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
        public bool Add(T model, string token)
        {
            return dal.Add(model, token) > 0;
        }
       
        /// <summary>
        /// 新增一条返回Int 目前适用与row_id logId
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M model, string token, ERetunType pred = ERetunType.ReturnNormal)
        {
            return dal.Add<M>(model, token, pred);
        }

        /// <summary>
        /// 返回id
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddReturnId(T model, string token)
        {
            return dal.Add(model, token, ERetunType.ReturnLastId);
        }
        /// <summary>
        /// 批量新增
        /// 是否回写的问题，如果有返回值需要回写的列表的话，此方案需要循环新增，得不到性能上的收益
        /// 控制层面需要注意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> list, string token)
        {
            return dal.AddList(list, token);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string token)
        {
            return dal.Update(model, token);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string token)
        {
            return dal.Update<M>(model, token);
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T model, string token, string err_token, params SqlParameter[] paras)
        {
            return dal.Update(model, token, err_token, paras);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M model, string token, string err_token, params SqlParameter[] paras)
        {
            return dal.Update<M>(model, token, err_token, paras);
        }




        /// <summary>
        /// 批量更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> list, string token)
        {
            return dal.UpdateList(list, token);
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
