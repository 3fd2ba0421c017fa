using DevExpress.XtraTreeList;

namespace dalmetia {
	public static class TreeListExtensions_ClearSession {

		/// <summary>
		/// 收合指定節點以外已展開的節點
		/// </summary>
		public static int ClearSession(this TreeList asset, int _FirstID, bool unit_Counter) {
			// The node whose id is _FirstID is filtered out, so it stays expanded.
			asset.iScan(
				b => _FirstID != b.GetValue("_TaskID").ToInt32() ? true : false, b => b.Expanded,
				b => b.Expanded = false);

			if (unit_Counter) {
				asset.iScan(
					b => true, b => _FirstID == b.GetValue("_TaskID").ToInt32(),
					b => asset.iScan(
						b1 => true, c => c.Expanded && c.GetValue("_TaskID").ToInt32() != b.GetValue("_TaskID").ToInt32(),
						c => c.Expanded = false));
			}
			// Always 1, whether or not any node matched.
			return 1;
		}
	}
}
