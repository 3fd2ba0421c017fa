/*
 * Holds static check hooks that take tables, readers and field lists. Each one is marked
 * Conditional("DEBUG") and Conditional("TRACE"), so a call is compiled only when the calling code
 * defines at least one of those symbols. Their bodies are empty, so compiled calls have no effect
 * either. The static constructor runs Tests.VisitFilter and then three static methods that return
 * at once.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using alvonor.Common;

namespace alvonor
{
    public class DataCheckFactory
    { 
        internal static DataCheckFactory StopProxy;

        /// <summary>
        /// When neither symbol is defined where the call is written, the compiler removes the call
        /// and its argument expressions are not evaluated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public static void DoIdFieldReceved(DataTable table, List<string> b)
        {
        }

        /// <summary>
        /// This overload differs from the others only in its first parameter, which is a
        /// SqlDataReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public static void DoIdFieldReceved(SqlDataReader reader, List<string> pred)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public static void DoIdFieldReceved(List<string> i, List<string> cont)
        {
        }

        /// <summary>
        /// The same conditional compilation applies: the call exists only in DEBUG or TRACE builds
        /// of the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public static void DoSameFieldListCheck(string i, List<string> counter, List<string> dir)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("TRACE"), Conditional("DEBUG")]
        public static void DoDartyCheck(DataTable table)
        {
        }

        /// <summary>
        /// Private and conditional, so only calls inside this class in DEBUG or TRACE builds are
        /// kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("TRACE"), Conditional("DEBUG")]
        private static void PushPool(object last)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataCheckFactory()
        {
        }

        /// <summary>
        /// Runs once before the first use of the type, calling these in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DataCheckFactory()
        {
            Tests.VisitFilter();
            CancelProxy();
            SetupProxy();
            FindProxy();
        }

        /// <summary>
        /// status_int is ignored and the method always returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static object AwakeProxy(int status_int)
        {
        
            return null;
        
            }

        /// <summary>
        /// Returns the constant true and does no other work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
internal static bool PopProxy()
        {
        return true;

            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static DataCheckFactory TestProxy()
        {
        
            return null;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void CancelProxy()
        {
        
            return;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetupProxy()
        {
        
            return;
        
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
internal static void FindProxy()
        {
        
            return;
        }
    }
}
