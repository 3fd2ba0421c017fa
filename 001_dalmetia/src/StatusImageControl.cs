/*
 * Works as an image button with three looks, a default, a hover and a pressed image, all shown in
 * one zoomed picture that fills the control. When the pointer enters, the hover image appears.
 * When it leaves, the pressed or default image comes back depending on Checked. Releasing the
 * mouse, or calling PerformClick, shows the hover image, raises BtnClick and then runs
 * ClearSessionAction if one is set. A click never changes Checked itself; callers such as
 * StatusImageControlGroup set it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public class StatusImageControl : XtraUserControl
    {
        private Image m_DefaultImage;
        private Image m_HoverImage;
        private Image m_PressedImage;
        private bool m_Checked;
        private PictureEdit pte_BackColor;

        public StatusImageControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// 默认状态下的图片
        /// </summary>
        [Category("自定义"), Description("默认状态下的图片")]
        public Image DefaultImage
        {
            get { return m_DefaultImage; }
            // The image is shown at once even when Checked is true, so setting DefaultImage after
            // Checked hides the pressed look until the next mouse leave or Checked change.
            set
            {
                m_DefaultImage = value;
                this.pte_BackColor.Image = m_DefaultImage;
            }
        }

        /// <summary>
        /// 鼠标上移时的图片
        /// </summary>
        [Category("自定义"), Description("鼠标上移时的图片")]
        public Image HoveredImage
        {
            get { return m_HoverImage; }
            // This only stores the image. Unlike DefaultImage and Checked, it does not update the
            // picture until the next mouse event uses it.
            set
            {
                m_HoverImage = value;
            }
        }

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        [Category("自定义"), Description("鼠标按下时的图片")]
        public Image PressedImage
        {
            get { return m_PressedImage; }
            set
            {
                m_PressedImage = value;
            }
        }

        /// <summary>
        /// 按钮的勾选状态
        /// </summary>
        [Category("自定义"), Description("按钮的勾选状态")]
        public Boolean Checked
        {
            get { return m_Checked; }
            // The image is swapped right away: true shows PressedImage and false shows
            // DefaultImage.
            set
            {
                m_Checked = value;
                if (m_Checked)
                {
                    this.pte_BackColor.Image = m_PressedImage;
                }
                else
                {
                    this.pte_BackColor.Image = m_DefaultImage;
                }
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;
        #endregion

        #region Event Handle

        /// <summary>
        /// It is declared with EventArgs so PerformClick can call it directly, and it still binds
        /// to MouseUp through delegate parameter variance. It does not check which button was
        /// released. If a BtnClick handler sets Checked, that setter replaces the hover image shown
        /// here, and ClearSessionAction runs only after every BtnClick handler has finished.
        /// </summary>
        private void OnMouseUp(object sender, EventArgs e)
        {
            this.pte_BackColor.Image = m_HoverImage;
            if (BtnClick!=null)
            {
                BtnClick(this,EventArgs.Empty);
            }

            if (ClearSessionAction!=null)
            {
                this.ClearSessionAction();
            }
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            this.pte_BackColor.Image = m_HoverImage;
        }

        /// <summary>
        /// While Checked is true the pressed image stays after the pointer leaves; otherwise the
        /// default image comes back.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (m_Checked)
            {
                this.pte_BackColor.Image = m_PressedImage;
                return;
            }
            this.pte_BackColor.Image = m_DefaultImage;
        }

        /// <summary>
        /// 执行动作
        /// </summary>
        public void PerformClick()
        {
            // This runs the same steps as a mouse release, so the hover image appears even if the
            // pointer is elsewhere. It stays until a later mouse leave or a change to Checked.
            OnMouseUp(this, EventArgs.Empty);
        }

        /// <summary>
        /// An optional callback run after the BtnClick handlers on every release or PerformClick;
        /// when it is null, this step is skipped.
        /// </summary>
        public Action ClearSessionAction { get; set; }
        #endregion

        #region Event
        /// <summary>
        /// 销毁
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.pte_BackColor = new PictureEdit();
            this.SuspendLayout();
            this.pte_BackColor.Dock = DockStyle.Fill;
            this.pte_BackColor.Name = "pte_BackColor";
            this.pte_BackColor.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pte_BackColor.Properties.ShowMenu = false;
            this.pte_BackColor.Properties.SizeMode = PictureSizeMode.Zoom;
            this.pte_BackColor.MouseUp += new MouseEventHandler(this.OnMouseUp);
            this.pte_BackColor.MouseEnter += new EventHandler(this.OnMouseEnter);
            this.pte_BackColor.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.Controls.Add(this.pte_BackColor);
            this.Name = "StatusImageControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
