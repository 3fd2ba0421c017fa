/*
 * Turns a DevExpress PictureEdit into an image button. It shows DefaultImage, switches to
 * HoveredImage while the pointer is over the picture and back on leave, and raises BtnClick with
 * this control as sender on click. The constructor applies a fixed appearance after designer
 * setup: a back color of (0x46,0x55,0x69), no focus, and separate colors for the focused,
 * read-only and disabled states.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace dalmetia
{
	/// <summary>
	/// 导航图片按钮
	/// </summary>
    [DefaultEvent("BtnClick")]
    public partial class NavImageControl : DevExpress.XtraEditors.XtraUserControl
    {

        #region API

        /// <summary>
        /// Also shown at once when assigned, and restored each time the pointer leaves.
        /// </summary>
        private Image m_defaultImage;
        /// <summary>
        /// Only stored; it appears on the next mouse enter.
        /// </summary>
        private Image m_hoveredImage;
        private EventHandler m_btnClick;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;

        [Category("自定义"), Description("默认状态下的图片")]
        public Image DefaultImage
        {
            get { return m_defaultImage; }
            set
            {
                m_defaultImage = value;
                // Assigned straight to the editor, so setting it while the pointer is over the
                // picture replaces the hover image until the next enter.
                pictureEdit.Image = m_defaultImage;
            }
        }

        [Category("自定义"), Description("鼠标上移时的图片")]
        public Image HoveredImage
        {
            get { return m_hoveredImage; }
            set
            {
                m_hoveredImage = value;
            }
        }

        public PictureEdit PictureEdit
        {
            get { return pictureEdit; }
        }

        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            add { m_btnClick += value; }
            remove { m_btnClick -= value; }
        }
        private void OnPictureClick(object sender, EventArgs e)
        {
            // Subscribers receive this control, not the PictureEdit, as sender.
            if (m_btnClick != null)
                m_btnClick(this, new EventArgs());
        }

        private void OnPictureMouseEnter(object sender, EventArgs e)
        {
            // If no hovered image is set, the picture shows nothing while hovered.
            pictureEdit.Image = m_hoveredImage;
        }
        private void OnPictureMouseLeave(object sender, EventArgs e)
        {
            pictureEdit.Image = m_defaultImage;
        }
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once per instance, from the constructor. Any exception is swallowed, so a failure
        /// keeps the settings made before it.
        /// </summary>
        private void ApplyAppearance()
        {
            try
            {
                pictureEdit.BackColor = Color.FromArgb(0x46, 0x55, 0x69);
                pictureEdit.LookAndFeel.UseDefaultLookAndFeel = false;
                pictureEdit.LookAndFeel.UseLookAndFeel = false;
                pictureEdit.LookAndFeel.SetSkinStyle("");
                // Focus is disallowed, so the focused colors below are stored for a state the
                // editor does not enter through focus.
                pictureEdit.Properties.AllowFocused = false;
                pictureEdit.Properties.Appearance.BackColor = Color.FromArgb(0x46, 0x55, 0x69);
                pictureEdit.Properties.Appearance.BackColor2 = Color.FromArgb(0x46, 0x55, 0x69);
                pictureEdit.Properties.Appearance.FontSizeDelta = 1;
                pictureEdit.Properties.Appearance.Options.UseBackColor = true;
                pictureEdit.Properties.Appearance.Options.UseFont = true;
                
                pictureEdit.Properties.AppearanceFocused.BackColor = Color.FromArgb(0x72, 0x9A, 0xCA);
                pictureEdit.Properties.AppearanceFocused.BackColor2 = Color.FromArgb(0x72, 0x9A, 0xCA);
                pictureEdit.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x72, 0x9A, 0xCA);
                pictureEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
                pictureEdit.Properties.AppearanceFocused.Options.UseFont = true;
                pictureEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
                pictureEdit.Properties.AppearanceReadOnly.BackColor = Color.FromArgb(0x72, 0x9A, 0xCA);
                pictureEdit.Properties.AppearanceReadOnly.BackColor2 = Color.FromArgb(0x72, 0x9A, 0xCA);
                pictureEdit.Properties.AppearanceReadOnly.Font = new Font("宋体", 9F, FontStyle.Bold);
                pictureEdit.Properties.AppearanceReadOnly.ForeColor = Color.FromArgb(0x72, 0x9A, 0xCA);
                // The read-only colors and font are stored, but their Use flags stay false.
                pictureEdit.Properties.AppearanceReadOnly.Options.UseBackColor = false;
                pictureEdit.Properties.AppearanceReadOnly.Options.UseFont = false;
                pictureEdit.Properties.AppearanceReadOnly.Options.UseForeColor = false;
                // The disabled state uses (0xF4,0xF5,0xF8) behind (0x46,0x55,0x69) text, with
                // every Use flag on.
                pictureEdit.Properties.AppearanceDisabled.BackColor = Color.FromArgb(0xF4, 0xF5, 0xF8);
                pictureEdit.Properties.AppearanceDisabled.BackColor2 = Color.FromArgb(0xF4, 0xF5, 0xF8);
                pictureEdit.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(0x46, 0x55, 0x69);
                pictureEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
                pictureEdit.Properties.AppearanceDisabled.Options.UseFont = true;
                pictureEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            }
            catch { }
        }
        #endregion
        public NavImageControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it styles pictureEdit.
            ApplyAppearance();
        }
    }
}
