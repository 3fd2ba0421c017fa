/*
 * Keeps per-TreeList settings in a ConditionalWeakTable keyed by the control: a read-column list,
 * an edit-column list and a run-as mode. The settings are kept without subclassing TreeList.
 * RunAsReader and RunAsEditor turn a mode into tree-level Editable and per-column AllowEdit and
 * ReadOnly flags. RunAsEditor reads both lists at the moment it runs, so the lists must be set
 * before it is called; setting them later changes nothing until it is called again. The Psi
 * variants rewrite the read list and then go through RunAsEditor. SetCanEdit reopens single fields
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using System.Runtime.CompilerServices;
namespace dalmetia
{
    public static class TreeListExtensions_RunAs
    {
        /// <summary>
        /// This key and the two below name the entries in each tree's dictionary; each entry is
        /// read back with a cast to the type its setter stores.
        /// </summary>
        private static string _ReadColumnListKey = "_read_column_list";

        private static string _EditColumnListKey = "_edit_column_list";

        private static string _RunAsKey = "_run_as";

        /// <summary>
        /// An entry lives only as long as its TreeList is otherwise reachable. GetOrCreateValue
        /// makes an empty dictionary the first time a tree is seen.
        /// </summary>
        private static readonly ConditionalWeakTable<TreeList, Dictionary<string, object>> _Store = new ConditionalWeakTable<TreeList, Dictionary<string, object>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadColumnListProperty(this TreeList _this, List<string> fieldNames)
        {
            // The list object itself is stored, not a copy, so later changes to the caller's list
            // show up in RunAsEditor and SetCanEdit. A null list is stored as null too.
            _Store.GetOrCreateValue(_this)[_ReadColumnListKey] = fieldNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEditColumnListProperty(this TreeList _this, List<string> fieldNames)
        {
            _Store.GetOrCreateValue(_this)[_EditColumnListKey] = fieldNames;
        }

        /// <summary>
        /// Empty when no read-column list is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetReadColumnListProperty(this TreeList _this)
        {
            // The empty list made when nothing is kept is not stored, so changes to it, such as
            // SetCanEdit's Remove, do not last.
            return _Store.GetOrCreateValue(_this).TryGetValue(_ReadColumnListKey, out var o) ? (List<string>)o : new List<string>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAsProperty(this TreeList _this, EGridViewRunAs em)
        {
            _Store.GetOrCreateValue(_this)[_RunAsKey] = em;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EGridViewRunAs GetRunAsProperty(this TreeList _this)
        {
            // With nothing kept, the result is the enum's zero value.
            return _Store.GetOrCreateValue(_this).TryGetValue(_RunAsKey, out var o) ? (EGridViewRunAs)o : default(EGridViewRunAs);
        }

        /// <summary>
        /// Keeps em; with applyNow (the default) the tree also switches to it now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAs(this TreeList _this, EGridViewRunAs em, bool applyNow = true)
        {
            _this.SetRunAsProperty(em);
            if (!applyNow) return;
            // Every value other than RunAsReader takes the editor path, with no canEdit callback.
            if (em == EGridViewRunAs.RunAsReader) _this.RunAsReader(); else _this.RunAsEditor();
        }

        /// <summary>
        /// No column can be edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsReader(this TreeList _this)
        {
            _this.SetRunAsProperty(EGridViewRunAs.RunAsReader);
            // The tree-level flag and every column's AllowEdit are turned off; ReadOnly on the
            // columns is left as it was.
            _this.OptionsBehavior.Editable = false;
            foreach (TreeListColumn column in _this.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// The edit columns (all columns when no list is kept) can be edited, except the read
        /// columns. canEdit is optional; when given, an editor opens only while it returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsEditor(this TreeList _this, Func<bool> canEdit = null)
        {
            _this.SetRunAsProperty(EGridViewRunAs.RunAsEditor);
            _this.OptionsBehavior.Editable = true;
            // When no edit list is kept, every column's field name is used. The selector delegate
            // is built once from the singleton's EditFieldName and then reused from the static
            // field.
            var edit = _Store.GetOrCreateValue(_this).TryGetValue(_EditColumnListKey, out var o) ? (List<string>)o
                : _this.Columns.Cast<TreeListColumn>().Select(ColumnSelectors._SelectEditFieldName ?? (ColumnSelectors._SelectEditFieldName = ColumnSelectors._Instance.EditFieldName)).ToList();
            var read = _this.GetReadColumnListProperty();
            foreach (TreeListColumn column in _this.Columns)
            {
                // A column is editable only if it is on the edit list and not on the read list.
                // For example, with columns A, B and C, edit list [A, B] and read list [B], only A
                // is editable, and ReadOnly is the inverse.
                column.OptionsColumn.AllowEdit = edit.Contains(column.FieldName) && !read.Contains(column.FieldName);
                column.OptionsColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
            }
            if (canEdit != null)
            {
                // A new ShowingEditor handler is added on each call that has canEdit, and none is
                // removed here. Each handler overwrites e.Cancel, so the one subscribed last
                // decides.
                _this.ShowingEditor += (sender, e) => e.Cancel = !canEdit();
            }
        }

        /// <summary>
        /// Reader through the editor: every column is put on the read list, so single fields can
        /// be opened later with SetCanEdit. Kept as RunAsReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiReader(this TreeList _this)
        {
            // Putting every field on the read list makes RunAsEditor leave all columns
            // non-editable, while tree-level Editable is true, so SetCanEdit can later open single
            // columns.
            _this.SetReadColumnListProperty(_this.Columns.Cast<TreeListColumn>().Select(ColumnSelectors._SelectReadFieldName ?? (ColumnSelectors._SelectReadFieldName = ColumnSelectors._Instance.ReadFieldName)).ToList());
            _this.RunAsEditor();
            // This must follow RunAsEditor, because RunAsEditor stores RunAsEditor as the mode.
            _this.SetRunAsProperty(EGridViewRunAs.RunAsReader);
        }

        /// <summary>
        /// Editor with the read list cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiEditor(this TreeList _this)
        {
            // A fresh empty list replaces any kept read list, so only the edit list, or all
            // columns when none is kept, decides what is editable.
            _this.SetReadColumnListProperty(new List<string>());
            _this.RunAsEditor();
        }

        /// <summary>
        /// Takes the field off the read list and lets its column be edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCanEdit(this TreeList _this, string fieldName)
        {
            // Remove takes off only the first occurrence. When no read list is kept, it acts on a
            // throwaway empty list.
            _this.GetReadColumnListProperty().Remove(fieldName);
            var column = _this.Columns.ColumnByFieldName(fieldName);
            // An unknown field leaves every column unchanged, but the read list has still been
            // updated.
            if (column == null) return;
            // These column flags do not override tree-level Editable, so after RunAsReader, which
            // sets Editable to false, the column still cannot be edited.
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
        private sealed class ColumnSelectors
        {
            /// <summary>
            /// The singleton is created when the type is initialised, and the delegate fields below
            /// are bound to its instance methods.
            /// </summary>
            public static readonly ColumnSelectors _Instance = new ColumnSelectors();

            /// <summary>
            /// Both delegate fields have the Func&lt;TreeListColumn, string&gt; shape, the same
            /// signature as EditFieldName and ReadFieldName, so those instance methods can be stored
            /// in them.
            /// </summary>
            public static Func<TreeListColumn, string> _SelectEditFieldName;

            /// <summary>
            /// This field is filled on first use in RunAsPsiReader from ReadFieldName, in the same
            /// way as _SelectEditFieldName.
            /// </summary>
            public static Func<TreeListColumn, string> _SelectReadFieldName;

            internal static ColumnSelectors FindSerializer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ColumnSelectors()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string EditFieldName(TreeListColumn o)
            {
                // EditFieldName and ReadFieldName both return the column's FieldName, so both
                // selectors produce the same list for the same columns.
                return o.FieldName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string ReadFieldName(TreeListColumn o)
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
            internal static ColumnSelectors PublishSerializer()
            {
                return null;
            }
        }
        #endregion
    }
}
