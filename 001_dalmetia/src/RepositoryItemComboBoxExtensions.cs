using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Extension methods that fill a RepositoryItemComboBox's drop-down list from names, typed
    /// lists, JSON arrays or prepared item lists.
    /// </summary>
    public static class RepositoryItemComboBoxExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddNames(this RepositoryItemComboBox _this, List<string> cont)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems<T>(this RepositoryItemComboBox _this, List<T> cont)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyComboItem AddItem(this RepositoryItemComboBox _this, string fieldname, object value)
        {
            return null;
        }

        /// <summary>
        /// filter_max is optional and defaults to 0 when a caller passes only the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems(this RepositoryItemComboBox _this, JArray arr, int filter_max = 0)
        {
        }

        /// <summary>
        /// The two SetDataSourceEx overloads differ only in element type; the compiler picks one
        /// from the argument's declared type, so a list declared as IList&lt;MyComboColorItem&gt;
        /// goes to the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox _this, IList<MyComboItem> src)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox _this, IList<MyComboColorItem> value)
        {
        }

        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteDescriptor()
        {
        }

        private sealed class dg
        {
            public RepositoryItemComboBox m_ItemThread;

            internal static dg InvokeSerializer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public dg()
            {
            }

            /// <summary>
            /// Has the (object sender, ListBoxDrawItemEventArgs e) shape of a DevExpress list-box
            /// draw-item handler.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void CancelInvocation(object sender, ListBoxDrawItemEventArgs e)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FillSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ValidateSerializer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static dg PushSerializer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object NewSerializer(object a)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RestartSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReadSerializer()
            {
            }
        }
        #endregion
    }

}
