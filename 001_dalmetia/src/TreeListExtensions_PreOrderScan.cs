using System;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace dalmetia {
	public static class TreeListExtensions_PreOrderScan {

		/// <summary>
		/// 遍訪所有node的時候進行一些事情，action的第二個參數就是depth，第三個參數是起始編號，往下是1，以此類推。
		/// </summary>
		public static void PreOrderScan(this TreeList t, Action<TreeListNode, int, int> action) {
			var idx = 0;
			void Scan(TreeListNodes nodes, int level) {
				foreach (TreeListNode node in nodes) {
					// Every node is visited, each before its children; only level-0 nodes get a
					// number, counting 1, 2, 3 over the roots.
					action(node, level, level == 0 ? ++idx : 0);
					Scan(node.Nodes, level + 1);
				}
			}
			t.Invoke((System.Action)(() => {
				if (t.Nodes.Count == 0) return;
				Scan(t.Nodes, 0);
			}));
		}
	}
}
