/*
 * Turns on node check boxes bound to a "Checked" field that stores 1 or 0, and draws each box from
 * that field's value rather than the default check logic.
 */
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using dalmetia;

namespace dalmetia {
	public static class TreeListExtensions_CheckboxSelectorColumn {
		/// <summary>
		/// 設定checkbox容器。
		/// TreeList 配置成支援checkbox，或是設定此CheckBoxSelectorColumn
		/// 請在TreeListExtensions.SetDataTreeList 之後執行
		/// </summary>
		public static void SetXPCheckboxSelectorColumn(this TreeList t) {
			t.CheckBoxFieldName = "Checked";
			RepositoryItemCheckEdit checkBox = new RepositoryItemCheckEdit();
			checkBox.ValueChecked = 1;
			checkBox.ValueUnchecked = 0;
			checkBox.AutoHeight = false;
			t.RepositoryItems.Add(checkBox);
			// 讓勾選的判定是依照 checkBox 的 ValueChecked
			t.CustomDrawNodeCheckBox += new CustomDrawNodeCheckBoxEventHandler((_, e) => {
				// Equals compares boxed values, so only a stored int 1 draws as checked; null, 0,
				// or a 1 of another numeric type such as long draws as unchecked.
				var state = Equals(e.Node.GetValue("Checked"), checkBox.ValueChecked) ? CheckState.Checked : CheckState.Unchecked;
				((CheckObjectInfoArgs)e.ObjectArgs).CheckState = state;
			});
		}
	}

}
