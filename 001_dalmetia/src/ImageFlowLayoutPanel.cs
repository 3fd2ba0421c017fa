/*
 * Derives from ScrollFlowLayoutPanel and adds no drawing or layout of its own. OnPaint and Dispose
 * only call the base versions, and InitializeComponent is empty, so all scrolling and flow
 * behaviour comes from the base class. The static constructor runs a helper call, then
 * ConnectIdentifier, SelectIdentifier and CollectIdentifier, in that order, once before the type
 * is first used.
 */
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 支持自动滚动的FlowLayoutPanel
    /// </summary>
    public class ImageFlowLayoutPanel : ScrollFlowLayoutPanel
    {
        #region 构造函数

        public ImageFlowLayoutPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region 重载UserControl成员

        /// <summary>
        /// Defers entirely to the base paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion // 重载UserControl成员
        
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }

        private static ImageFlowLayoutPanel InterruptIdentifier;

        /// <summary>
        /// The order of these calls is fixed, and they run once per type.
        /// </summary>
        static ImageFlowLayoutPanel()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            ConnectIdentifier();
            SelectIdentifier();
            CollectIdentifier();
        }

        internal static void SelectIdentifier()
        {
        }

        internal static void StopIdentifier()
        {
        }

        internal static bool CalculateIdentifier()
        {
            return true;
        }

        internal static ImageFlowLayoutPanel PatchIdentifier()
        {
            return null;
        }

        internal static object ManageIdentifier(object a)
        {
            return null;
        }

        internal static void ConnectIdentifier()
        {
        }

        internal static void CollectIdentifier()
        {
        }
    } // public class ImageFlowLayoutPanel extends ScrollFlowLayoutPanel
} // namespace dalmetia
