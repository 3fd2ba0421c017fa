using System.Data.OleDb;
using System.Runtime.CompilerServices;
using alvonor.Items;

namespace alvonor
{
    public class Base_X_BLL
    { 
        private SHeaderCookies _Expression;
        /// <summary>
        /// The getter always returns null and the setter discards the value, so a value assigned
        /// here cannot be read back. The _Expression field is never read or written in this class.
        /// </summary>
        public SHeaderCookies HeaderCookies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Always returns true for any argument, including null. It is virtual so that derived
        /// classes can supply their own cookie handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SetHeadCookies(SHeaderCookies init)
        {
            return true;
        }
        
        /// <summary>
        /// Has no effect on HeaderCookies, which already always reads as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearHeaderCookies()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Base_X_BLL()
        {
        }
        
        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnableProxy()
        {
        return true;

            }

        static Base_X_BLL ValidateProxy;

        /// <summary>
        /// Always returns null, whatever ValidateProxy holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static Base_X_BLL RestartProxy()
        {
        
            return null;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void ResetProxy(object b)
        {
        
            return;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void ConcatProxy()
        {
        
            return;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void CompareProxy()
        {
        
            return;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void PrintProxy()
        {
        
            return;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void GetProxy()
        {
        
            return;
        
            }
    }
    
}
