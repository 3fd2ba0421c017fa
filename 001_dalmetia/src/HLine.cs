/*
 * Paints one horizontal line in the system ControlDark color at a fixed distance Offset from the
 * top, from X0 to Width minus X1. Offset, X0 and X1 are plain fields that OnPaint reads, and their
 * setters do not call Invalidate, so changes appear only on the next repaint. The static
 * constructor runs a helper call, then ChangeIdentifier, VerifyIdentifier and RegisterIdentifier,
 * before the type is first used.
 */
using System.Windows.Forms;

namespace dalmetia
{
    public class HLine : UserControl
    {
        public HLine()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("上边偏移量")]
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        [System.ComponentModel.Description("横线的起始位置，默认为0"), System.ComponentModel.Category("自定义")]
        public int X0
        {
            get { return x0; }
            set { x0 = value; }
        }

        [System.ComponentModel.Description("横线的终止位置偏移量，默认为0"), System.ComponentModel.Category("自定义")]
        public int X1
        {
            get { return x1; }
            set { x1 = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // For example, Width 200, X0 10, X1 20 and Offset 12 draw from (10, 12) to (180, 12).
            // If Offset is at or below Height the line falls outside the control and is clipped.
            // The SystemPens pen is shared, so it is not disposed here.
            e.Graphics.DrawLine(System.Drawing.SystemPens.ControlDark, x0, offset, Width - x1, offset);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private int offset = 12;

        private int x0 = 0;

        /// <summary>
        /// Measured from the right edge, not as an absolute x coordinate.
        /// </summary>
        private int x1 = 0;

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
        #endregion

        internal static HLine MoveIdentifier;

        /// <summary>
        /// Runs the helper call and the three static methods in this fixed order.
        /// </summary>
        static HLine()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            ChangeIdentifier();
            VerifyIdentifier();
            RegisterIdentifier();
        }

        internal static void DeleteIdentifier()
        {
        }

        internal static bool RateIdentifier()
        {
            return true;
        }

        internal static HLine UpdateIdentifier()
        {
            return null;
        }

        internal static object IncludeIdentifier(int length_param)
        {
            return null;
        }

        internal static void ChangeIdentifier()
        {
        }

        internal static void VerifyIdentifier()
        {
        }

        internal static void RegisterIdentifier()
        {
        }
    } // public class HLine extends System.Windows.Forms.UserControl
} // namespace dalmetia
