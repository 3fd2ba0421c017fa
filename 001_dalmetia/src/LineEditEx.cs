/*
 * Wraps a DevExpress TextEdit in a user control whose own surface is filled with a line color.
 * Once SetIdeaHeight insets the editor by one pixel, that color shows as a border. BtnClick, Leave
 * and Validating are kept in private delegates and re-raised from the editor handlers with this
 * control as sender; both a click and the Enter key raise BtnClick. ReadOnly, EnabledMouseEffect
 * and ForeColor all end in ApplyAppearance, which rewrites the editor's appearance, while a
 * LineColor change only triggers a repaint.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
	/// <summary>
	/// 自定义文本框
	/// </summary>
    [DefaultEvent("BtnClick")]
    public partial class LineEditEx : DevExpress.XtraEditors.XtraUserControl
    {
        public LineEditEx()
        {
            InitializeComponent();
            // Invalidates once after InitializeComponent, so the first paint fills with the
            // default m_lineColor.
            OnLineColorChanged(this, EventArgs.Empty);
        }

        #region API
        // One read-only font for every control, since ApplyAppearance runs again on each change.
        private static readonly Font ReadOnlyFont = new Font("宋体", 9F, FontStyle.Bold);
        private Color m_lineColor = Color.Black;
        /// <summary>
        /// When true, ApplyAppearance lets the editor take focus and uses the highlight back color.
        /// The ReadOnly setter forces this flag to the opposite of the read-only value.
        /// </summary>
        private bool m_enabledMouseEffect = false;
        private Color m_foreColor = Color.Black;
        /// <summary>
        /// Backing delegates for the custom events; the handlers below invoke them with this
        /// control, not the inner editor, as sender.
        /// </summary>
        private EventHandler m_btnClick = null;
        private EventHandler m_leave = null;
        private EventHandler m_validating = null;

        [Category("自定义"), Description("线条颜色")]
        public Color LineColor {
			get{return m_lineColor;}
			set{
                // Assigning the same color skips the repaint.
                if (m_lineColor != value)
                {
                    m_lineColor = value;
                    OnLineColorChanged(this, EventArgs.Empty);
                }
			}
		}
        [Category("自定义"), Description("空文本时的提示信息")]
        public string NullValuePrompt {
			get{return textEdit.Properties.NullValuePrompt;}
			set{textEdit.Properties.NullValuePrompt = value;}
		}

        [Category("自定义"), Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect
        {
            get { return m_enabledMouseEffect; }
            // Reapplies appearance at once, so callers need no extra refresh.
            set { m_enabledMouseEffect = value; ApplyAppearance(); }
        }

        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            add { m_btnClick += value; }
            remove { m_btnClick -= value; }
        }

		/// <summary>
		/// Text and EditValue read and write the inner editor directly.
		/// </summary>
		public string Text{get{ return textEdit.Text;}set{ textEdit.Text = value;}}
		public object EditValue{get{ return textEdit.EditValue;}set{ textEdit.EditValue= value; }}
		[Category("自定义"), Description("读写ReadOnly值")]
		public bool ReadOnly {
			get{ return textEdit.Properties.ReadOnly;}
			// For example, true gives back color (0xF4,0xF5,0xF8), line (193,206,223) and mouse
			// effect off; false gives white, line (114,154,202) and mouse effect on.
			// ApplyAppearance runs last and sets the editor BackColor again by its own rules, so
			// read-only ends at (0xC4,0xCF,0xD8) and editable at (0xFF,0xC6,0x6D).
			set{
                Color lineColor, backColor;
                if (value)
                {
                    backColor = Color.FromArgb(0xF4, 0xF5, 0xF8);
                    lineColor = Color.FromArgb(193, 206, 223);
                }
                else
                {
                    backColor = Color.FromArgb(255, 255, 255);
                    lineColor = Color.FromArgb(114, 154, 202);
                }
                textEdit.Properties.ReadOnly = value;
                textEdit.BackColor = backColor;
                textEdit.Properties.Appearance.BackColor = backColor;
                LineColor = lineColor;
                // Writes the field rather than the property, so ApplyAppearance runs only once,
                // after ReadOnly is already stored.
                m_enabledMouseEffect = !value;
                ApplyAppearance();
            }
        }
        [Category("自定义"), Description("字体颜色")]
        public Color ForeColor {
			get{return m_foreColor;}
			// The stored color reaches the editor only as AppearanceDisabled.ForeColor inside
			// ApplyAppearance.
			set{ m_foreColor = value; ApplyAppearance();}
		}
		public TextEdit TextEditControl{get{return textEdit;} }

        /// <summary>
        /// 受否把当前控件用作金额数据
        /// </summary>
        public void BeUsedAsDecimal(int decimals = 3)
        {
            try
            {
                // With decimals = 3 the mask is "n3", a numeric mask with three fraction digits
                // that is also used for display. Any exception is swallowed, leaving whichever
                // settings were already applied.
                textEdit.Properties.Mask.EditMask = "n" + decimals;
                textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;
            }
            catch
            {
            }
        }
        #endregion

        #region 事件
        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            SolidBrush solidBrush = new SolidBrush(m_lineColor);
            var rectangle = new Rectangle(0, 0, base.Width, base.Height);
            // When the line color is (0x46,0x55,0x69), the fill starts at y = 1, so the top pixel
            // row is not painted.
            if (m_lineColor == Color.FromArgb(0x46, 0x55, 0x69)) rectangle = new Rectangle(0, 1, base.Width, base.Height);
            else rectangle = new Rectangle(0, 0, base.Width, base.Height);
            graphics.FillRectangle(solidBrush, rectangle);
            // The brush is created per paint and released here.
            solidBrush.Dispose();
        }
        /// <summary>
        /// 当控件不再是窗体的活动控件时发生
        /// </summary>
        [Category("自定义"), Description("当控件不再是窗体的活动控件时发生")]
        public new event EventHandler Leave
        {
            // Hides the base Leave. Adding or removing a handler also reapplies appearance.
            add{m_leave +=value;ApplyAppearance();}
            remove{m_leave -=value; ApplyAppearance();}
        }
        /// <summary>
        /// 当控件验证时发生
        /// </summary>
        [Category("自定义"), Description("当控件验证时发生")]
        public new event EventHandler Validating
        {
            add
            {
                // OnEditValidating passes subscribers a plain EventArgs, so they receive no Cancel
                // flag.
                m_validating += value;
                ApplyAppearance();
            }
            remove
            {
                m_validating -= value;
                ApplyAppearance();
            }
        }
        /// <summary>
        /// 线条变化事件
        /// </summary>
        private void OnLineColorChanged(object sender, EventArgs e)
        {
            // Queues a repaint so OnPaint redraws the frame in the new color.
            this.Invalidate();
        }
        private void OnEditMouseEnter(object sender, EventArgs e)
        {
            // Uses (0x72,0x9A,0xCA) while the pointer is over the editor. OnEditMouseLeave
            // restores the color through ApplyAppearance.
            if (m_enabledMouseEffect) textEdit.BackColor = Color.FromArgb(0x72, 0x9A, 0xCA);
        }

        private void OnEditKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter raises the same BtnClick as a click. The key is not marked handled.
            if (e.KeyChar == (char)Keys.Enter && this.m_btnClick != null) this.m_btnClick(this, new EventArgs());
        }

        private void OnEditLeave(object sender, EventArgs e)
        {
            if (null != this.m_leave) this.m_leave(this, new EventArgs());
        }
        private void OnEditValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (null != this.m_validating) this.m_validating(this, new EventArgs());
        }

        private void OnEditClick(object sender, EventArgs e)
        {
            if (null != this.m_btnClick) this.m_btnClick(this, new EventArgs());
        }

        private void OnEditMouseLeave(object sender, EventArgs e)
        {
            if (m_enabledMouseEffect) ApplyAppearance();
        }
        public void SetIdeaHeight()
        {
            this.textEdit.Text =this.textEdit.Text;
            // Leaves a 1 px frame of the line color around the editor.
            this.textEdit.Location = new Point(1, 1);
            // For example, a 100×22 control puts the editor at (1,1) with size 98×20.
            this.textEdit.Size = new Size(this.Width - 2, this.Height - 2);
        }
        private void ApplyAppearance()
        {
            // Both branches of each conditional give the same color, so vcolor is always
            // (0xC4,0xCF,0xD8) and v1color is always (0xFF,0xC6,0x6D), whatever the line color.
            Color vcolor = m_lineColor == Color.FromArgb(0x46, 0x55, 0x69) ? Color.FromArgb(0xC4, 0xCF, 0xD8) : Color.FromArgb(0xC4, 0xCF, 0xD8);
            Color v1color = m_lineColor == Color.FromArgb(0x46, 0x55, 0x69) ? Color.FromArgb(0xFF, 0xC6, 0x6D) : Color.FromArgb(0xFF, 0xC6, 0x6D);
            Color enb, ext, txt;
            if (this.Enabled) { enb = Color.FromArgb(0xF4, 0xF5, 0xF8); ext=v1color; txt = m_foreColor; }
            else{ enb = vcolor; ext = v1color; txt = m_foreColor; }
            // Checked after Enabled so that read-only overrides it. Back color is v1color when the
            // mouse effect is on, (0xF4,0xF5,0xF8) when enabled, and vcolor when disabled or
            // read-only.
            if (textEdit.Properties.ReadOnly) { enb = vcolor; ext = v1color; txt = m_foreColor; }
            textEdit.BackColor=(m_enabledMouseEffect ? v1color : enb);
            textEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            textEdit.Properties.LookAndFeel.UseLookAndFeel = false;
            textEdit.Properties.LookAndFeel.SetSkinStyle("");
            // Focus and the Use* option flags below follow m_enabledMouseEffect, so the custom
            // back and fore colors are applied only while the effect is on.
            textEdit.Properties.AllowFocused = m_enabledMouseEffect;
            textEdit.Properties.Appearance.BackColor = (m_enabledMouseEffect ? v1color : enb);
            textEdit.Properties.Appearance.BackColor2 = (m_enabledMouseEffect ? v1color : enb);
            textEdit.Properties.Appearance.FontSizeDelta = 1;
            textEdit.Properties.Appearance.Options.UseBackColor = m_enabledMouseEffect;
            textEdit.Properties.Appearance.Options.UseFont = true;
            textEdit.Properties.AppearanceFocused.BackColor = v1color;
            textEdit.Properties.AppearanceFocused.BackColor2 = v1color;
            textEdit.Properties.AppearanceFocused.ForeColor = ext;
            textEdit.Properties.AppearanceFocused.Options.UseBackColor = m_enabledMouseEffect;
            textEdit.Properties.AppearanceFocused.Options.UseFont = true;
            textEdit.Properties.AppearanceFocused.Options.UseForeColor = m_enabledMouseEffect;
            textEdit.Properties.AppearanceReadOnly.BackColor = ext;
            textEdit.Properties.AppearanceReadOnly.BackColor2 = ext;
            textEdit.Properties.AppearanceReadOnly.Font = ReadOnlyFont;
            textEdit.Properties.AppearanceReadOnly.ForeColor = ext;
            // The read-only colors and font are stored, but their Use flags stay false.
            textEdit.Properties.AppearanceReadOnly.Options.UseBackColor = false;
            textEdit.Properties.AppearanceReadOnly.Options.UseFont = false;
            textEdit.Properties.AppearanceReadOnly.Options.UseForeColor = false;
            textEdit.Properties.AppearanceDisabled.BackColor = vcolor;
            textEdit.Properties.AppearanceDisabled.BackColor2 = vcolor;
            textEdit.Properties.AppearanceDisabled.ForeColor = txt;
            textEdit.Properties.AppearanceDisabled.Options.UseBackColor = m_enabledMouseEffect;
            textEdit.Properties.AppearanceDisabled.Options.UseFont = true;
            textEdit.Properties.AppearanceDisabled.Options.UseForeColor = m_enabledMouseEffect;
        }
        /// <summary>
        /// Climbs the ParentForm chain to the topmost form and reports whether it is an MDI child.
        /// Without a parent form it returns false. As a side effect it turns on
        /// EnterMoveNextControl whenever a parent form exists.
        /// </summary>
        private bool IsInMdiChild()
        {
            bool rv = false;
            if (this.ParentForm != null)
            {
                Form topForm = ParentForm;
                textEdit.EnterMoveNextControl = true;
                while (topForm.ParentForm != null) topForm = topForm.ParentForm;
                if (topForm.IsMdiChild)
                    rv = true;
            }
            return rv;
        }
        /// <summary>
        /// Calls to this method are compiled in only when DEBUG or TRACE is defined.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("DEBUG"), System.Diagnostics.ConditionalAttribute("TRACE")]
        public void PrintControlInfo()
        {
        }
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container before the base cleanup.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region windows窗体中成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.TextEdit textEdit;

        #endregion
    }
}
