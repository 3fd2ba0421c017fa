/*
 * Connects a TreeList's check and collapse events to two caller-supplied callbacks and filters
 * nodes by their _TaskID against the public _IdSet. Checking a node passes it to the counting
 * callback unless its ID is already in _IdSet. Collapsing a node sends an ID list to the parent-ID
 * callback, and the node's checked state decides whether its ID is removed from or added to that
 * list. Call BindEvent_AutoSelectRelNodes to attach the handlers, and assign _IdSet before any
 * event fires, since every handler enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using dalmetia;

namespace dalmetia {
	public class TreeListAutoRelSelector {
		TreeList _TreeList;
		Action<TreeListNode, bool> _Action_SelectWithCounting;
		Action<List<int>, bool> _Action_CustomizeParentID;
		public HashSet<int> _IdSet;
		public TreeListAutoRelSelector(TreeList treeList, Action<TreeListNode, bool> action_selectwithcounting, Action<List<int>, bool> action_customizeparentid) {
			_TreeList = treeList;
			_Action_SelectWithCounting = action_selectwithcounting;
			_Action_CustomizeParentID = action_customizeparentid;
		}

		public void BindEvent_AutoSelectRelNodes() {
			_TreeList.AfterCheckNode += (s, e) => SelectWithCounting(e.Node, e.Node.Checked);
			_TreeList.BeforeCollapse += OnBeforeCollapse;
		}


		//樹狀checkbox的影響性配置與快取後執行選取，checkbox選取的連動事件
		void SelectWithCounting(TreeListNode node, bool isChecked) {
			// A node whose ID is in _IdSet returns here, so its check change never reaches the
			// callback.
			foreach(var id in _IdSet) if (node.GetValue("_TaskID").ToInt32() == id) return;
			_Action_SelectWithCounting(node, isChecked);
		}

		//刪除id
		void ExcludeParentId(TreeListNode node, bool isChecked) {
			var result = new HashSet<int>();
			var excludeId = node.GetValue("_TaskID").ToInt32();
			foreach (var id in _IdSet) if (id != excludeId) result.Add(id);
			_Action_CustomizeParentID(result.ToList(), false);
		}


		//新增id
		void AddParentId(TreeListNode node, bool isChecked) {
			var result = new HashSet<int>();
			var addId = node.GetValue("_TaskID").ToInt32();
			_TreeList.iTree<TreeListNode>((visited) => {
				// Only addId is ever added, so the list passed on holds at most that one ID, and
				// only if a visited node carries it.
				if (visited.GetValue("_TaskID").ToInt32() == addId) result.Add(addId);
				return true;
			}, node);
			_Action_CustomizeParentID(result.ToList(), true);
		}

		void OnBeforeCollapse(object sender, NodeEventArgs e) {
			var node = e.Node;
			if (!node.Checked) {
				ExcludeParentId(node, node.Checked);
			} else {
				AddParentId(node, node.Checked);
			}
		}
	}

}
