using System;
using System.Collections.Generic;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using dalmetia.PurviewAndAction;

using System.Runtime.CompilerServices;
namespace dalmetia
{
    /// <summary>
    /// Extension methods for switching a TreeList between read-only and editing modes, as set by an
    /// EGridViewRunAs value.
    /// </summary>
    public static class TreeListExtensions_RunAs
    {
        private static string _ClassStatus;

        private static string m_WriterStatus;

        private static string m_ConfigurationStatus;

        /// <summary>
        /// Every method in these classes is marked NoInlining, so the JIT always keeps each one as
        /// its own call with its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadColumnListProperty(this TreeList _this, List<string> col)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEditColumnListProperty(this TreeList _this, List<string> col)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetReadColumnListProperty(this TreeList _this)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAsProperty(this TreeList _this, EGridViewRunAs em)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EGridViewRunAs GetRunAsProperty(this TreeList _this)
        {
            return default(EGridViewRunAs);
        }

        /// <summary>
        /// appendres is optional and defaults to true, so callers that omit it get the true
        /// behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAs(this TreeList _this, EGridViewRunAs em, bool appendres = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsReader(this TreeList _this)
        {
        }

        /// <summary>
        /// caller is optional; omitting it passes null, so the method must handle a missing
        /// delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsEditor(this TreeList _this, Func<bool> caller = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiReader(this TreeList _this)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiEditor(this TreeList _this)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCanEdit(this TreeList _this, string attr)
        {
        }

        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SortDescriptor(object a, object b, object c)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalcDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneDescriptor(object a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostDescriptor(object a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeDescriptor(object a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryDescriptor(int length_param)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeDescriptor(object a, EGridViewRunAs reg)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisableDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ViewDescriptor()
        {
        }

        [Serializable]
        private sealed class df
        {
            /// <summary>
            /// One shared instance, created once when the type is first initialised; the CLR runs
            /// that initialiser only once even across threads.
            /// </summary>
            public static readonly df _GlobalThread = new df();

            /// <summary>
            /// Both delegate fields have the Func&lt;TreeListColumn, string&gt; shape, the same
            /// signature as EnableThread and RevertThread, so those instance methods can be stored
            /// in them.
            /// </summary>
            public static Func<TreeListColumn, string> _InterpreterThread;

            public static Func<TreeListColumn, string> m_ManagerThread;

            internal static df FindSerializer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public df()
            {
            }

            /// <summary>
            /// Takes a column and returns a string, matching the delegate fields above.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string EnableThread(TreeListColumn o)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string RevertThread(TreeListColumn o)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WriteSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CreateSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RemoveSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool CompareSerializer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static df PublishSerializer()
            {
                return null;
            }
        }
        #endregion
    }
}
