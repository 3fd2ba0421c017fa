/*
 * Holds one row of a checked combo grid: display text, a value of any type, and a check state.
 * ToString gives the display text in the current language. Text that already equals the localized
 * text for true or false is returned unchanged, and any other text is passed through LangText. A
 * null sText makes ToString return null.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;

namespace dalmetia
{
    /// <summary>
    /// チェックコンボボックスグリッドの各行データ
    /// </summary>
    public class MyCheckedComboItem
    {
        //メンバ
        private object m_obj;         //値
        private bool m_bCheck;        //選択状態

        internal static MyCheckedComboItem RunConnection;
        /// <summary>
        /// This runs once, before the first instance is created or a static member is used.
        /// </summary>
        static MyCheckedComboItem()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            PostConnection();
            SortConnection();
            dalmetia.States.StatusThreadStatus.NewGetter();
        }

        //テキスト
        public string sText
        {
            get;
            set;
        }

        //値
        public object Value
        {
            get { return m_obj; }
            set { m_obj = value; }
        }

        //選択状態
        public bool bChecked
        {
            get { return m_bCheck; }
            set { m_bCheck = value; }
        }

        /// <summary>
        /// Leaves sText and Value null and bChecked false until the caller sets them.
        /// </summary>
        public MyCheckedComboItem()
        {
        }

        /// <summary>
        /// isChecked is the item's starting check state.
        /// </summary>
        public MyCheckedComboItem(string text, object value, bool isChecked)
        {
            sText = text;
            Value = value;
            bChecked = isChecked;
        }
        /// <summary>
        /// The true and false texts are compared first, so text that is already localized is not
        /// translated a second time. The null-conditional operator gives null when sText is null.
        /// </summary>
        public override string ToString() { return string.Equals(sText, true.LangText()) || string.Equals(sText, false.LangText()) ? sText : sText?.LangText(); }
        internal static bool CalcConnection() => true;
        internal static MyCheckedComboItem ResolveConnection() => null;
        internal static void SortConnection() { }
        internal static void CloneConnection() { }
        internal static void PostConnection() { }
    }
}
