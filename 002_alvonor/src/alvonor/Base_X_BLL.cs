/*
 * Keeps one set of request header cookies per instance. SetHeadCookies stores the cookies through
 * the property and reports success, and ClearHeaderCookies asks the stored value to clear its own
 * cookies. The static helpers take no part in this: they only return constants or return at once.
 */
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using alvonor.Items;

namespace alvonor
{
    public class Base_X_BLL
    { 
        /// <summary>
        /// Starts at the default value of SHeaderCookies. ClearHeaderCookies reads this field
        /// directly, so a value should be stored first.
        /// </summary>
        private SHeaderCookies _HeaderCookies;
        /// <summary>
        /// The request header cookies, kept in _HeaderCookies.
        /// </summary>
        public SHeaderCookies HeaderCookies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _HeaderCookies; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _HeaderCookies = value; }
        }

        /// <summary>
        /// Stores the cookies and returns true. It is virtual so that derived
        /// classes can supply their own cookie handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool SetHeadCookies(SHeaderCookies cookies)
        {
            // Always returns true, so a caller of this base version cannot detect a failure.
            HeaderCookies = cookies;
            return true;
        }
        
        /// <summary>
        /// Resets the values of the stored cookies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearHeaderCookies()
        {
            // Calls ClearCookies on the stored value itself, not on a copy returned by the
            // property getter.
            _HeaderCookies.ClearCookies();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Base_X_BLL()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnableProxy()
        {
        // Returns the constant true and does no other work.
        return true;

            }

        static Base_X_BLL ValidateProxy;

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static Base_X_BLL RestartProxy()
        {
        
            return null;
        
            }

        /// <summary>
        /// The argument b is ignored and the method returns at once.
        /// </summary>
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
