using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    /// <summary>
    /// TreeList のノード走査
    /// </summary>
    public static class TreeListExtensions
    {
        /// <summary>
        /// start とその子孫を前順に visitor へ渡す (T が TreeListNode でなければノードのデータ). visitor が false で終了.
        /// </summary>
        public static bool iTree<T>(this TreeList t, Func<T, bool> visitor, TreeListNode start)
        {
            var item = start is T n ? n : (T)t.GetDataRecordByNode(start);
            if (!visitor(item)) return false;
            foreach (TreeListNode child in start.Nodes)
            {
                if (!t.iTree(visitor, child)) return false;
            }
            return true;
        }

        /// <summary>
        /// 全ノードを前順に走査. filter が false のノードはその子孫ごと飛ばし, where が true のノードに act.
        /// </summary>
        public static void iScan(this TreeList t, Func<TreeListNode, bool> filter, Func<TreeListNode, bool> where, Action<TreeListNode> act)
        {
            void Scan(TreeListNodes nodes)
            {
                foreach (TreeListNode node in nodes)
                {
                    if (!filter(node)) continue;
                    if (where(node)) act(node);
                    Scan(node.Nodes);
                }
            }
            Scan(t.Nodes);
        }
    }
}
