/*
 * Fills the Items collection of a DevExpress RepositoryItemComboBox. Depending on the method,
 * entries are plain strings, objects of any type, the text of JSON tokens, or MyComboItem and
 * MyComboColorItem entries. Every method writes straight into the same Items collection, so calls
 * can be mixed and results pile up in call order until a SetDataSourceEx overload clears the list.
 * The colour overload also subscribes a DrawItemHandler instance. That instance holds the
 * repository item and paints a swatch for each MyComboColorItem row.
 */
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Extension methods that fill a RepositoryItemComboBox's drop-down list from names, typed
    /// lists, JSON arrays or prepared item lists. The Add methods append; SetDataSourceEx replaces.
    /// </summary>
    public static class RepositoryItemComboBoxExtensions
    {
        /// <summary>
        /// Strings go in exactly as given and in list order, duplicates included. A null list
        /// throws as soon as the foreach starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddNames(this RepositoryItemComboBox _this, List<string> names)
        {
            foreach (var name in names)
                _this.Items.Add(name);
        }

        /// <summary>
        /// Items go in as objects of T rather than being turned into text, unlike the JArray
        /// overload below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems<T>(this RepositoryItemComboBox _this, List<T> items)
        {
            foreach (var item in items)
                _this.Items.Add(item);
        }

        /// <summary>
        /// Returns the MyComboItem it creates, so the caller can keep the very entry that now sits
        /// in Items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyComboItem AddItem(this RepositoryItemComboBox _this, string text, object value)
        {
            var item = new MyComboItem(text, value);
            _this.Items.Add(item);
            return item;
        }

        /// <summary>
        /// maxCount is optional and defaults to 0 when a caller passes only the array. Each
        /// element is added as its text; a maxCount above 0 adds at most that many.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems(this RepositoryItemComboBox _this, JArray arr, int maxCount = 0)
        {
            // When maxCount is 0 or below, every element is added. For example, a 5-element array
            // with maxCount 3 adds indices 0, 1 and 2, while maxCount 0 or -1 adds all five.
            for (int i = 0; i < arr.Count && (maxCount <= 0 || i < maxCount); i++)
                _this.Items.Add(arr[i].ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox _this, IList<MyComboItem> src)
        {
            // The list is cleared first, so afterwards it holds exactly src in src's order.
            _this.Items.Clear();
            foreach (var item in src)
                _this.Items.Add(item);
        }

        /// <summary>
        /// The items are drawn with a swatch of their colour before the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox _this, IList<MyComboColorItem> src)
        {
            _this.Items.Clear();
            foreach (var item in src)
                _this.Items.Add(item);
            // Each call makes and subscribes its own handler object, and that object carries the
            // repository item in m_ComboBox.
            DrawItemHandler handler = new DrawItemHandler();
            handler.m_ComboBox = _this;
            _this.DrawItem += handler.OnDrawItem;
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

        /// <summary>
        /// The instance's OnDrawItem is the DrawItem target, and m_ComboBox is the repository item
        /// it was created for.
        /// </summary>
        private sealed class DrawItemHandler
        {
            public RepositoryItemComboBox m_ComboBox;

            internal static DrawItemHandler InvokeSerializer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DrawItemHandler()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDrawItem(object sender, ListBoxDrawItemEventArgs e)
            {
                // Rows that are not MyComboColorItem return with Handled still false, so the
                // editor draws them its usual way.
                MyComboColorItem item = e.Item as MyComboColorItem;
                if (item == null)
                    return;
                // The whole row is painted in the appearance's back colour first, so the swatch
                // and text sit on a clean background.
                using (SolidBrush brush = new SolidBrush(e.Appearance.BackColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // The swatch is a square inset 2 px on every side. For example, bounds at X=10,
                // Y=20 with height 18 give a swatch at (12, 22), 14 by 14.
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Height - 4, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(item.ColorObj))
                    e.Graphics.FillRectangle(brush, swatch);
                // The text starts 4 px right of the swatch, 1 px below the row top. Continuing the
                // example, that is x = 12 + 14 + 4 = 30 and y = 21.
                using (SolidBrush brush = new SolidBrush(e.Appearance.ForeColor))
                    e.Graphics.DrawString(item.ToString(), e.Appearance.Font, brush, swatch.Right + 4, e.Bounds.Y + 1);
                // Setting Handled stops the default drawing from painting over this row.
                e.Handled = true;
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
            internal static DrawItemHandler PushSerializer()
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
