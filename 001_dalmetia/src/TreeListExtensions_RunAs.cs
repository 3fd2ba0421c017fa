using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using System.Runtime.CompilerServices;
namespace dalmetia
{
    /// <summary>
    /// Extension methods for switching a TreeList between read-only and editing modes, as set by an
    /// EGridViewRunAs value.
    /// </summary>
    public static class TreeListExtensions_RunAs
    {
        private static string _ClassStatus = "_read_column_list";

        private static string m_WriterStatus = "_edit_column_list";

        private static string m_ConfigurationStatus = "_run_as";

        private static readonly ConditionalWeakTable<TreeList, Dictionary<string, object>> _Store = new ConditionalWeakTable<TreeList, Dictionary<string, object>>();

        /// <summary>
        /// Every method in these classes is marked NoInlining, so the JIT always keeps each one as
        /// its own call with its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadColumnListProperty(this TreeList _this, List<string> col)
        {
            _Store.GetOrCreateValue(_this)[_ClassStatus] = col;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEditColumnListProperty(this TreeList _this, List<string> col)
        {
            _Store.GetOrCreateValue(_this)[m_WriterStatus] = col;
        }

        /// <summary>
        /// Empty when no read-column list is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetReadColumnListProperty(this TreeList _this)
        {
            return _Store.GetOrCreateValue(_this).TryGetValue(_ClassStatus, out var o) ? (List<string>)o : new List<string>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAsProperty(this TreeList _this, EGridViewRunAs em)
        {
            _Store.GetOrCreateValue(_this)[m_ConfigurationStatus] = em;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EGridViewRunAs GetRunAsProperty(this TreeList _this)
        {
            return _Store.GetOrCreateValue(_this).TryGetValue(m_ConfigurationStatus, out var o) ? (EGridViewRunAs)o : default(EGridViewRunAs);
        }

        /// <summary>
        /// Keeps em; with appendres (the default) the tree also switches to it now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAs(this TreeList _this, EGridViewRunAs em, bool appendres = true)
        {
            _this.SetRunAsProperty(em);
            if (!appendres) return;
            if (em == EGridViewRunAs.RunAsReader) _this.RunAsReader(); else _this.RunAsEditor();
        }

        /// <summary>
        /// No column can be edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsReader(this TreeList _this)
        {
            _this.SetRunAsProperty(EGridViewRunAs.RunAsReader);
            _this.OptionsBehavior.Editable = false;
            foreach (TreeListColumn column in _this.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// The edit columns (all columns when no list is kept) can be edited, except the read
        /// columns. caller is optional; when given, an editor opens only while it returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsEditor(this TreeList _this, Func<bool> caller = null)
        {
            _this.SetRunAsProperty(EGridViewRunAs.RunAsEditor);
            _this.OptionsBehavior.Editable = true;
            var edit = _Store.GetOrCreateValue(_this).TryGetValue(m_WriterStatus, out var o) ? (List<string>)o
                : _this.Columns.Cast<TreeListColumn>().Select(df._InterpreterThread ?? (df._InterpreterThread = df._GlobalThread.EnableThread)).ToList();
            var read = _this.GetReadColumnListProperty();
            foreach (TreeListColumn column in _this.Columns)
            {
                column.OptionsColumn.AllowEdit = edit.Contains(column.FieldName) && !read.Contains(column.FieldName);
                column.OptionsColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
            }
            if (caller != null)
            {
                _this.ShowingEditor += (sender, e) => e.Cancel = !caller();
            }
        }

        /// <summary>
        /// Reader through the editor: every column is put on the read list, so single fields can
        /// be opened later with SetCanEdit. Kept as RunAsReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiReader(this TreeList _this)
        {
            _this.SetReadColumnListProperty(_this.Columns.Cast<TreeListColumn>().Select(df.m_ManagerThread ?? (df.m_ManagerThread = df._GlobalThread.RevertThread)).ToList());
            _this.RunAsEditor();
            _this.SetRunAsProperty(EGridViewRunAs.RunAsReader);
        }

        /// <summary>
        /// Editor with the read list cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiEditor(this TreeList _this)
        {
            _this.SetReadColumnListProperty(new List<string>());
            _this.RunAsEditor();
        }

        /// <summary>
        /// Takes the field off the read list and lets its column be edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCanEdit(this TreeList _this, string attr)
        {
            _this.GetReadColumnListProperty().Remove(attr);
            var column = _this.Columns.ColumnByFieldName(attr);
            if (column == null) return;
            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.ReadOnly = false;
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
                return o.FieldName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string RevertThread(TreeListColumn o)
            {
                return o.FieldName;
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
