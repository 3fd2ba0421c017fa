/*
 * Wraps a DevExpress DateEdit inset inside a user control and draws a one-pixel frame around it in
 * CurPenColor. When EnabledMouseEffect is on, entering the inner editor switches the frame to a
 * light hover color and leaving restores LineColor; each switch calls Invalidate so OnPaint
 * redraws. Text, EditValue, DateTime and NullValuePrompt pass straight through to the inner
 * editor, and the editor's button click is raised again as BtnClick. InitializeComponent must run
 * before SetIdeaHeight, because SetIdeaHeight positions the editor it creates.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace dalmetia
{
    /// <summary>
    /// 封装的日期时间格式控件
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class DateEditEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region 构造及相关

        public DateEditEx()
        {
            InitializeComponent();

            // With the designer size of 70x32, this places the editor at (2, 2) with a size of
            // 66x27.
            SetIdeaHeight();

            // Replaces the Black field default and makes the frame start out in the line color.
            LineColor = Color.FromArgb(0, 139, 192);
            this.CurPenColor = LineColor;
        }
        #endregion

        #region 属性

        [Category("自定义"), Description("线条颜色")]
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set
            {
                // Neither updates CurPenColor nor repaints. The frame only takes the new color
                // after a mouse leave with the effect enabled, or after CurPenColor is set by
                // hand.
                lineColor = value;
            }
        }

        public Color CurPenColor
        {
            get { return curPenColor; }
            // No Invalidate here; callers that change it must repaint themselves, as the mouse
            // handlers do.
            set { curPenColor = value; }
        }

        [Description("空文本时的提示信息")]
        [Category("自定义")]
        public String NullValuePrompt
        {
            get
            {
                if (this.dateEdit != null && this.dateEdit.Properties != null)
                {
                    return this.dateEdit.Properties.NullValuePrompt;
                }

                return string.Empty;
            }

            set
            {
                // Null is ignored and the previous prompt is kept; pass an empty string to clear
                // it.
                if (null == value)
                {
                    return;
                }

                if (this.dateEdit != null && this.dateEdit.Properties != null)
                {
                    this.dateEdit.Properties.NullValuePrompt = value;
                }
            }
        }

        [Category("自定义"), Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect
        {
            get { return enabledMouseEffect; }
            set { enabledMouseEffect = value; }
        }

        /// <summary>
        /// Hides the base Text with new, so only callers typed as DateEditEx reach the editor's
        /// text.
        /// </summary>
        public new string Text
        {
            get
            {
                if (this.dateEdit != null)
                {
                    return this.dateEdit.Text;
                }

                return string.Empty;
            }
            set
            {
                if (this.dateEdit != null)
                {
                    this.dateEdit.Text = value;
                }
            }
        }

        [Description("读写EditValue值")]
        [Category("自定义")]
        public object EditValue
        {
            get
            {
                return this.dateEdit.EditValue;
            }
            set
            {
                // Null is passed through and clears the editor's value.
                if (null == value)
                {
                    this.dateEdit.EditValue = value;
                    return;
                }

                DateTime dt;
                // Non-null values are turned into text and parsed with the current culture. Text
                // that does not parse is dropped silently and the old value stays. A DateTime
                // passed in loses its milliseconds, because the default ToString has none.
                if (DateTime.TryParse(value.ToString(), out dt))
                {
                    this.dateEdit.EditValue = dt;
                }
            }
        }

        public DevExpress.XtraEditors.DateEdit DateEditControl
        {
            // Gives callers the inner editor itself, so they can change settings this wrapper does
            // not expose.
            get { return dateEdit; }
        }
        #endregion

        #region 方法
        public System.DateTime DateTime
        {
            get
            {
                return dateEdit.DateTime;
            }
            set
            {
                dateEdit.DateTime = value;
            }
        }

        // 取日期，格式为yyyy-MM-dd
        public string GetDateStringEx()
        {
            DateTime dt = this.dateEdit.DateTime;
            // The pattern has fixed separators and drops the time part; an empty editor yields its
            // default DateTime formatted the same way.
            return dt.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Draws the frame around the editor in CurPenColor.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(curPenColor))
            {
                // DrawRectangle covers width + 1 pixels, so subtracting 1 keeps the frame visible.
                // For example, a 70x32 control draws from (0, 0) to (69, 31).
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
        #endregion

        #region 事件

        //外部使用者调用事件
        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick
        {
            // Handlers are stored in the private btnClick delegate rather than in the control's
            // event list.
            add { btnClick += value; }
            remove { btnClick -= value; }
        }

        private void dateEdit_QueryPopUp(object sender, EventArgs e)
        {
        }

        private void dateEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
        }

        private void dateEdit_ButtonClick(object sender, EventArgs e)
        {
            // The event is raised again with the wrapper as sender, so subscribers see DateEditEx
            // instead of the inner editor. With no subscribers, the ?. skips the call.
            btnClick?.Invoke(this, e);
        }

        private void dateEdit_MouseEnter(object sender, EventArgs e)
        {
            if (enabledMouseEffect)
            {
                // Only the inner editor's mouse events are wired, so the 2-pixel margin around it
                // does not trigger the hover.
                CurPenColor = hoverColor;
                Invalidate();
            }
        }

        private void dateEdit_MouseLeave(object sender, EventArgs e)
        {
            if (enabledMouseEffect)
            {
                CurPenColor = LineColor;
                Invalidate();
            }
        }

        private void dateEdit_CloseUp(object sender, EventArgs e)
        {
        }

        private void dateEdit_Closed(object sender, ClosedEventArgs e)
        {
        }

        private void dateEdit_QueryCloseUp(object sender, EventArgs e)
        {
        }

        private void dateEdit_EditValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 额外的一些操作

        public void SetIdeaHeight()
        {
            // Leaves 2 px on the left, top and right and 3 px at the bottom. For example, 70x32
            // gives an editor of 66x27 at (2, 2).
            dateEdit.Location = new Point(2, 2);
            dateEdit.Size = new Size(this.Size.Width - 4, this.Size.Height - 5);
        }

        private bool IsReady()
        {
            return true;
        }

        /// <summary>
        /// Calls to this method are compiled only where DEBUG or TRACE is defined at the call site.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG"), System.Diagnostics.Conditional("TRACE")]
        public void PrintControlInfo()
        {
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit
            // 
            this.dateEdit.Location = new System.Drawing.Point(3, 3);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.Appearance.FontSizeDelta = 0;
            this.dateEdit.Properties.Appearance.Options.UseFont = true;
            this.dateEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.dateEdit.Properties.Appearance.TextOptions.VAlignment =
                DevExpress.Utils.VertAlignment.Center;
            this.dateEdit.Properties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                });
            this.dateEdit.Properties.CalendarTimeProperties.Appearance.FontSizeDelta = 0;
            this.dateEdit.Properties.CalendarTimeProperties.Appearance.Options.UseFont = true;
            this.dateEdit.Properties.CalendarTimeProperties.Appearance.Options.UseTextOptions = true;
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceDropDown.BackColor =
                System.Drawing.Color.FromArgb(229, 229, 229);
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceDropDown.BorderColor =
                System.Drawing.Color.FromArgb(229, 229, 229);
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceDropDown.Options.UseBackColor = true;
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceDropDown.Options.UseBorderColor =
                true;
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceDropDown.Options.UseTextOptions =
                true;
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceDropDown.TextOptions.VAlignment =
                DevExpress.Utils.VertAlignment.Center;
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceFocused.FontSizeDelta = 0;
            this.dateEdit.Properties.CalendarTimeProperties.AppearanceFocused.Options.UseFont = true;
            this.dateEdit.Properties.CalendarTimeProperties.CaptionItemFactory.CaptionItemSize =
                new System.Drawing.Size(0, 0);
            this.dateEdit.Size = new System.Drawing.Size(64, 26);
            this.dateEdit.TabIndex = 1;
            this.dateEdit.EditValueChanged += new System.EventHandler(this.dateEdit_EditValueChanged);
            this.dateEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.dateEdit_Closed);
            this.dateEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.dateEdit_CloseUp);
            this.dateEdit.ButtonClick +=
                new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit_ButtonClick);
            this.dateEdit.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.dateEdit_QueryCloseUp);
            this.dateEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.dateEdit_QueryPopUp);
            this.dateEdit.MouseEnter += new System.EventHandler(this.dateEdit_MouseEnter);
            this.dateEdit.MouseLeave += new System.EventHandler(this.dateEdit_MouseLeave);
            // 
            // DateEditEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateEdit);
            this.Name = "DateEditEx";
            this.Size = new System.Drawing.Size(70, 32);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        private System.Drawing.Color lineColor = System.Drawing.Color.Black;

        private System.Drawing.Color curPenColor = System.Drawing.Color.Black;

        /// <summary>
        /// Fixed hover color with no public property, so it can only be changed here.
        /// </summary>
        private System.Drawing.Color hoverColor = System.Drawing.Color.FromArgb(203, 232, 246);

        /// <summary>
        /// Off by default, so the frame stays in CurPenColor until this is enabled.
        /// </summary>
        private bool enabledMouseEffect = false;

        private System.EventHandler btnClick = null;

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.DateEdit dateEdit;

        private static DateEditEx InstantiateIdentifier;

        /// <summary>
        /// Runs once before the type is first used, in this fixed order.
        /// </summary>
        static DateEditEx()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            PopIdentifier();
            dalmetia.States.WrapperThreadStatus.InvokeParam();
            dalmetia.States.StatusThreadStatus.NewGetter();
        }

        internal static void AssetIdentifier()
        {
        }

        internal static object CancelIdentifier(int length_param)
        {
            return null;
        }

        internal static Color ReflectIdentifier(Color param, float attr)
        {
            return default(Color);
        }

        internal static bool SearchIdentifier()
        {
            return true;
        }

        internal static DateEditEx CheckIdentifier()
        {
            return null;
        }

        internal static void LogoutIdentifier(object a, object b, object c)
        {
        }

        internal static object StartIdentifier()
        {
            return null;
        }

        internal static object PrintIdentifier(object a)
        {
            return null;
        }

        internal static void PopIdentifier()
        {
        }
    } // public class DateEditEx extends DevExpress.XtraEditors.XtraUserControl
} // namespace dalmetia
