using DevExpress.XtraTreeList.Nodes;

namespace dalmetia.Configuration
{
    /// <summary>
    /// カタログツリーの操作判定
    /// </summary>
    public static class EnterInvoker
    {
        /// <summary>
        /// 削除できるノードはそのキー ID, 子を持つノード (配下ごと消える) は "none"
        /// </summary>
        public static string GetTreeListFocuNode(TreeListNode node)
        {
            return node.HasChildren ? "none" : node.GetKeyId().ToString();
        }
    }
}
