/*
 * Hands iScan predicates on each node's _TaskID and Expanded state and an action that sets
 * Expanded to false. This collapses nodes other than the one matching _FirstID, and when
 * collapseDescendants is set, a nested scan repeats this relative to that node. The result is 1 in
 * every case.
 */
using DevExpress.XtraTreeList;

namespace dalmetia {
	public static class TreeListExtensions_ClearSession {

		/// <summary>
		/// 收合指定節點以外已展開的節點
		/// </summary>
		public static int ClearSession(this TreeList t, int _FirstID, bool collapseDescendants) {
			t.iScan(
				b => _FirstID != b.GetValue("_TaskID").ToInt32(), b => b.Expanded,
				b => b.Expanded = false);

			if (collapseDescendants) {
				t.iScan(
					b => true, b => _FirstID == b.GetValue("_TaskID").ToInt32(),
					b => t.iScan(
						b1 => true, c => c.Expanded && c.GetValue("_TaskID").ToInt32() != b.GetValue("_TaskID").ToInt32(),
						c => c.Expanded = false));
			}
			return 1;
		}
	}
}
