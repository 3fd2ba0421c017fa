/*
 * Wraps a DevExpress flyout panel and a label in one user control. The label carries the visible
 * text, cut to four characters. The flyout panel is exposed to callers, and its owner control is
 * set through this control so the flyout opens against that owner.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public partial class BstPoptipBtn : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.FlyoutPanel popupFlyoutPanel;
        private DevExpress.Utils.FlyoutPanelControl popupFlyoutPanelControl;
        private DevExpress.XtraEditors.LabelControl attachLabelControl;

        public BstPoptipBtn()
        {
            InitializeComponent();
        }

        public override string Text
        {
            get
            {
                return this.attachLabelControl.Text;
            }
            set
            {
                string clip_str = value;

                // Keeps at most the first four characters, e.g. "Warning" becomes "Warn".
                if (clip_str.Length > 4) { clip_str = value.Substring(0, 4); }
                this.attachLabelControl.Text = clip_str;
            }
        }

        public DevExpress.Utils.FlyoutPanel FlyoutPanelObj
        {
            get
            {
                return this.popupFlyoutPanel;
            }
        }

        public System.Windows.Forms.Control OwnerControl
        {
            get
            {
                // Forwards straight to the flyout panel, so the owner lives only there.
                return this.popupFlyoutPanel.OwnerControl;
            }
            set
            {
                this.popupFlyoutPanel.OwnerControl = value;
            }
        }

        /// <summary>
        /// 所有控件都无打开  隐藏控件
        /// </summary>
        private void CalcStatus()
        {
            // Undocks, shrinks to 64 pixels wide by 0 high and hides, so the control takes up no
            // room in its parent.
            this.Dock = DockStyle.None;
            this.Size = new System.Drawing.Size(64,0);
            this.Visible = false;
        }


        protected override void Dispose(bool disposing)
        {
            try
            {
                // The flyout panel is disposed only on the managed path; any exception is
                // swallowed so the base disposal in finally still runs.
                if (disposing)
                {
                    this.popupFlyoutPanel.Dispose();
                }
            }
            catch { }
            finally
            {
                base.Dispose(disposing);
            }

        }
    }
}
