using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    /// <summary>
    /// With BtnClick named here, the designer wires BtnClick when the control is double-clicked.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class SpinEditEx : XtraUserControl
    {
        #region Constructor
        public SpinEditEx()
        {
            // This creates txt_Main, which every forwarding property reads, so it must run before
            // any of them is used.
            InitializeComponent();
        }
        #endregion

        #region Properties
        private Color m_LineColor;
        private Color m_BorderColor;
        private SpinEdit txt_Main;

        /// <summary>
        /// 线条颜色
        /// </summary>
        [Category("自定义"), Description("线条颜色")]
        public Color LineColor
        {
            get { return m_LineColor; }
            set
            {
                m_LineColor = value;
                // The border takes the new color at once, and mouse leave later restores the
                // border to this value.
                m_BorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 空文本时的提示信息
        /// </summary>
        [Category("自定义"), Description("空文本时的提示信息")]
        public string NullValuePrompt
        {
            get { return txt_Main.Properties.NullValuePrompt; }
            set { txt_Main.Properties.NullValuePrompt = value; }
        }

        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        [Category("自定义"), Description("是否启用鼠标效果")]
        public Boolean EnabledMouseEffect
        {
            get;
            set;
        } = true;

        /// <summary>
        /// 读写文本值
        /// </summary>
        [Category("自定义"), Description("读写Text值")]
        public string Text
        {
            // This hides Control.Text rather than overriding it. Code that holds this control as a
            // Control reads and writes the base Text, not the editor's.
            get { return txt_Main.Text; }
            set { txt_Main.Text = value; }
        }

        /// <summary>
        /// 读写EditValue值
        /// </summary>
        [Category("自定义"), Description("读写EditValue值")]
        public object EditValue
        {
            get { return txt_Main.EditValue; }
            set { txt_Main.EditValue = value; }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        [Category("自定义"), Description("字体颜色")]
        public Color ForeColor
        {
            get
            {
                // Like Text, this hides the base member, so a Control-typed reference reaches the
                // base ForeColor instead of the editor's.
                return txt_Main.ForeColor;
            }
            set
            {
                // Skips the repaint when the color is unchanged.
                if (txt_Main.ForeColor == value)
                {
                    return;
                }
                this.txt_Main.ForeColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// 文本框
        /// </summary>
        public SpinEdit SpinEditControl
        {
            get { return txt_Main; }
        }
        #endregion

        #region 重绘边线
        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The line width follows DPI scaling. The frame goes round the whole control, shrunk by
            // one pixel because DrawRectangle covers Width + 1 by Height + 1 pixels; otherwise the
            // right and bottom edges would fall outside the area.
            using (var p = new Pen(m_BorderColor, ScaleDpi.ScaleHeight(1)))
            {
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义"), Description("按钮点击事件")]
        public event EventHandler BtnClick;

        /// <summary>
        /// 当控件不再是窗体的活动控件时发生
        /// </summary>
        [Category("自定义"), Description("当控件不再是窗体的活动控件时发生")]
        public new event EventHandler Leave;

        /// <summary>
        /// 当控件验证时发生
        /// </summary>
        [Category("自定义"), Description("当控件验证时发生")]
        public event EventHandler Validating;
        #endregion

        #region Event
        /// <summary>
        /// MouseHover
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseHover(object sender, EventArgs e)
        {
            if (EnabledMouseEffect)
            {
                // Hover and enter set the same highlight, so the border stays lit until the mouse
                // leaves. With EnabledMouseEffect off, the border keeps its current color.
                m_BorderColor = Color.FromArgb(203, 232, 246);
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseLeave(object sender, EventArgs e)
        {
            if (EnabledMouseEffect)
            {
                // This reads LineColor rather than a saved copy, so the border returns to the
                // latest LineColor.
                m_BorderColor = LineColor;
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnMouseEnter(object sender, EventArgs e)
        {
            if (EnabledMouseEffect)
            {
                m_BorderColor = Color.FromArgb(203, 232, 246);
                Invalidate();
            }
        }

        /// <summary>
        /// GotFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnGotFocus(object sender, EventArgs e)
        {
            // Assigns only when the color differs, which avoids a redundant change on every focus.
            if (txt_Main.BackColor != Color.White)
            {
                txt_Main.BackColor = Color.White;
            }
            Invalidate();
        }

        /// <summary>
        /// LostFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnLostFocus(object sender, EventArgs e)
        {
            Leave?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnValidating(object sender, CancelEventArgs e)
        {
            Validating?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Click, like Enter, raises BtnClick (as in LineEditEx)
        /// </summary>
        void OnClick(object sender, EventArgs e)
        {
            BtnClick?.Invoke(this, EventArgs.Empty);
        }

        void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) BtnClick?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Methods
        public void SetIdeaHeight()
        {
            this.Height = ScaleDpi.ScaleHeight(24);
            // This is sent to the back before docking to Top, so it takes the topmost slot.
            // WinForms docks controls from the back of the z-order first.
            this.SendToBack();
            this.Dock = DockStyle.Top;
            this.Margin = new Padding(0);
        }
        #endregion

        #region 创建Spinedit
        private bool CreateSpinEdit()
        {
            // Dock Fill is assigned after Size and Location, so once layout runs the editor fills
            // the client area inside this padding, which keeps the painted border visible.
            Padding = new Padding(ScaleDpi.ScaleWidth(2), ScaleDpi.ScaleHeight(1), ScaleDpi.ScaleWidth(2), ScaleDpi.ScaleHeight(1));
            txt_Main = new SpinEdit()
            {
                Parent = this,
                Name = "txt_Main",
                Size = new Size(Width - ScaleDpi.ScaleWidth(4), ScaleDpi.ScaleHeight(22)),
                Location = new Point(ScaleDpi.ScaleWidth(2), ScaleDpi.ScaleHeight(1)),
                BorderStyle = BorderStyles.NoBorder,
                Dock = DockStyle.Fill
            };

            return true;
        }
        #endregion

        #region InitializeComponent
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Handlers go on the inner editor because it fills the control and receives the mouse and
        /// focus input.
        /// </summary>
        private void InitializeComponent()
        {
            CreateSpinEdit();
            txt_Main.MouseHover += new EventHandler(OnMouseHover);
            txt_Main.MouseLeave += new EventHandler(OnMouseLeave);
            txt_Main.MouseEnter += new EventHandler(OnMouseEnter);
            txt_Main.GotFocus += new EventHandler(OnGotFocus);
            txt_Main.LostFocus += new EventHandler(OnLostFocus);
            txt_Main.Validating += new CancelEventHandler(OnValidating);
            txt_Main.Click += new EventHandler(OnClick);
            txt_Main.KeyPress += new KeyPressEventHandler(OnKeyPress);

        }

        /// <summary>
        /// 打印控件信息
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG"), System.Diagnostics.Conditional("TRACE")]
        public void PrintControlInfo()
        {
        }

        /// <summary>
        /// 清除所有使用过的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
