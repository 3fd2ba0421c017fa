/*
 * Returns the focused node's data record cast to T, or default(T) when no node has focus; a record
 * not of type T makes the cast throw.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using Newtonsoft.Json.Linq;
using DevExpress.XtraTreeList.Columns;
using dalmetia;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia {
	public static class TreeListExtensions_Models {
		/// <summary>
		/// 此項item的model
		/// </summary>
		public static T GetFocusedModelEx<T>(this TreeList t) {
			var current = t.FocusedNode;
			if (current == null) return default(T);
			return (T) t.GetDataRecordByNode(current);
		}
	}

}
