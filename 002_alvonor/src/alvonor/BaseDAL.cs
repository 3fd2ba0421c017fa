using System.Data.SqlClient;
using System.Collections.Generic;
using alvonor.Items;
using alvonor.Common;

using System.Runtime.CompilerServices;

namespace alvonor
{
    /// <summary>
    /// T is limited to reference types. Because this is a generic class, each closed type such as
    /// BaseDAL&lt;A&gt; has its own static fields and its own static constructor run.
    /// </summary>
    public class BaseDAL<T> : BQuery<T> where T : class 
    {
        internal static object SortProxy;

        /// <summary>
        /// Always returns 0 for any record and any ERetunType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(T asset, string cfg, ERetunType third = ERetunType.ReturnNormal)
        {
            return 0 ;
        }


        /// <summary>
        /// M is not constrained to T, so any type can be passed. The result is always 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add<M>(M task, string col, ERetunType field = ERetunType.ReturnNormal)
        {
            return 0;
        }

        /// <summary>
        /// Returns true even for a null or empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddList(List<T> init, string second)
        {
                return true;
        }

        #region IBaseDAL 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T first, string ord)
        {

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M item, string pred)
        {
            return true;
        }

        /// <summary>
        /// Returns true without using the parameters array, and the array may be empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(T init, string pol, string state, params SqlParameter[] paras)
        {

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update<M>(M setup, string caller, string util, params SqlParameter[] paras)
        {
           
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateList(List<T> def, string ord)
        {


            return true;
        }

        /// <summary>
        /// The delete type defaults to LogicalDelete. The result is true for any id, including zero
        /// or negative ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(int task_size, EDeleteType cfg = EDeleteType.LogicalDelete)
        {
            return true;
        }

        /// <summary>
        /// The delete type defaults to LogicalDelete here too. The condition string and parameters
        /// are not examined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(string setup, SqlParameter[] cfg, EDeleteType dic = EDeleteType.LogicalDelete)
        {
            return true;
        }
        

        /// <summary>
        /// Returns true for empty, duplicate or null id lists, and ord has no default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteList(List<int> v, EDeleteType ord)
        {
            

            return true;
        }



        /// <summary>
        /// Returns true for any record and any idxpred value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetRecordActive(T config, int idxpred)
        {
            return true;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDAL()
        {
        }
        
        /// <summary>
        /// Runs once for each distinct T before that type's first use, in the order VisitFilter,
        /// CallFilter, DefineFilter, PublishInfo.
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
        return true;

            }

        /// <summary>
        /// Always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryProxy()
        {
        
            return null;
        

}
    }
}
