/*
 * Shows a text link on top of a stretched background picture that switches between two resource
 * images to show an on or off state. ButtonStatus picks the image, and FixedWidth and FixedHeight
 * set the control's size. A click on the link text is raised again as BtnClick, with this control
 * as the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    public class StatusButton : XtraUserControl
    {
        /// <summary>
        /// These keep the last values given to FixedWidth and FixedHeight. They stay 0 until set,
        /// and they do not follow Width or Height when the size changes in other ways.
        /// </summary>
        private int _fixedWidth;
        private int _fixedHeight;
        private System.ComponentModel.IContainer components = null;
        private PictureEdit pte_BackColor;
        private HyperlinkLabelControl lbk_Main;

        public StatusButton()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// 固定宽度
        /// </summary>
        [Category("自定义"), Description("固定宽度")]
        public int FixedWidth
        {
            get
            {
                return this._fixedWidth;
            }
            set
            {
                this._fixedWidth = value;
                this.Width = value;
            }
        }

        /// <summary>
        /// 固定高度
        /// </summary>
        [Category("自定义"), Description("固定高度")]
        public int FixedHeight
        {
            get
            {
                return this._fixedHeight;
            }
            set
            {
                this._fixedHeight = value;
                this.Height = value;
            }
        }


        /// <summary>
        /// 按钮文本
        /// </summary>
        [Category("自定义"), Description("按钮文本"), DefaultValue("按钮文本")]
        public string ButtonText
        {
            get { return this.lbk_Main.Text; }
            set
            {
                this.lbk_Main.Text = value;
            }
        }

        /// <summary>
        /// 按钮状态
        /// </summary>
        [Category("自定义"), Description("按钮状态"), DefaultValue(false)]
        public bool ButtonStatus
        {
            // There is no getter, so callers must track the state themselves. Setting true shows
            // statusbutton_y and false shows statusbutton_n, both from the project resources.
            set
            {
                if (value)
                {
                    this.pte_BackColor.Image = Properties.Resources.statusbutton_y;
                }
                else
                {
                    this.pte_BackColor.Image = Properties.Resources.statusbutton_n;
                }
                this.Invalidate();
            }
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// lbk_Main is added before pte_BackColor, so it holds the front of the z-order and stays
        /// visible over the picture, which fills the control. Only clicks on the label raise
        /// BtnClick; clicks on the picture do not.
        /// </summary>
        private void InitializeComponent()
        {
            this.pte_BackColor = new PictureEdit();
            this.lbk_Main = new HyperlinkLabelControl();
            this.SuspendLayout();
            this.pte_BackColor.Dock = DockStyle.Fill;
            this.pte_BackColor.Name = "pte_BackColor";
            this.pte_BackColor.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pte_BackColor.Properties.ShowMenu = false;
            this.pte_BackColor.Properties.SizeMode = PictureSizeMode.Stretch;
            this.lbk_Main.Name = "lbk_Main";
            this.lbk_Main.Text = "按钮文本";
            this.lbk_Main.Click += new EventHandler(this.OnLinkClicked);
            this.Controls.Add(this.lbk_Main);
            this.Controls.Add(this.pte_BackColor);
            this.Name = "StatusButton";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Event
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;

        private void OnLinkClicked(object sender, EventArgs e)
        {
            // Handlers get null as their event arguments instead of EventArgs.Empty, so they must
            // not dereference e.
            this.BtnClick?.Invoke(this, null);
        }
        #endregion

        #region 处理事件

        /// <summary>
        /// 销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Nothing assigns components in this class, so only the base disposal runs here, and
            // that also disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Memory Check

        private void TestMemory()
        {
            GC.Collect();
            int totalMemory = (int)GC.GetTotalMemory(false);
        }
        #endregion
    }
}
