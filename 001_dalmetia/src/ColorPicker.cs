/*
 * Wraps a DevExpress ColorPickEdit that fills the control, with a SimpleButton docked on the
 * right. TargetColor, HasInnerBorder and ToolTip read and write the editor's own properties, so
 * the editor holds that state rather than this control. Clicking the side button opens the
 * editor's popup in code. The static constructor runs once before the type is first used: a helper
 * call, then RestartIdentifier, ValidateIdentifier and ReadIdentifier, in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public class ColorPicker : DevExpress.XtraEditors.XtraUserControl
    {
        public ColorPicker()
        {
            InitializeComponent();
        }

        [Description("选择的颜色")]
        [Category("自定义")]
        public System.Drawing.Color TargetColor
        {
            // Returns the editor's current color directly; no separate copy is kept here.
            get { return colorPickEdit.Color; }
            set
            {
                colorPickEdit.Color = value;
            }
        }

        [Category("自定义")]
        [Description("是否有内边框信息")]
        public bool HasInnerBorder
        {
            // Any border style other than NoBorder counts as having an inner border. Setting the
            // property to true restores Default rather than any earlier style.
            get { return this.colorPickEdit.BorderStyle != BorderStyles.NoBorder; }
            set
            {
                this.colorPickEdit.BorderStyle = value ? BorderStyles.Default : BorderStyles.NoBorder;
            }
        }

        [Description("帮助提示信息")]
        [Category("自定义")]
        public string ToolTip
        {
            get { return colorPickEdit.ToolTip; }
            set
            {
                colorPickEdit.ToolTip = value;
            }
        }

        public bool ShowMoreColorsButton
        {
            // Write-only. The value is stored in the field and also applied to the editor's
            // properties, which is what changes the popup.
            set { showMoreColorsButton = value; colorPickEdit.Properties.ShowMoreColorsButton = value; }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void colorPickEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void popupButton_Click(object sender, EventArgs e)
        {
            // Opens the same dropdown that the editor's own button would open.
            colorPickEdit.ShowPopup();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.popupButton = new DevExpress.XtraEditors.SimpleButton();
            this.colorPickEdit = new DevExpress.XtraEditors.ColorPickEdit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // popupButton
            // 
            this.popupButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.popupButton.Name = "popupButton";
            this.popupButton.Click += new System.EventHandler(this.popupButton_Click);
            // 
            // colorPickEdit
            // 
            this.colorPickEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickEdit.Name = "colorPickEdit";
            this.colorPickEdit.EditValueChanged += new System.EventHandler(this.colorPickEdit_EditValueChanged);
            // 
            // ColorPicker
            // 
            this.Controls.Add(this.colorPickEdit);
            this.Controls.Add(this.popupButton);
            this.Name = "ColorPicker";
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private bool showMoreColorsButton;

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton popupButton;

        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit;

        internal static ColorPicker CreateIdentifier;

        /// <summary>
        /// Runs the helper call and the three static methods in a fixed order, once per type.
        /// </summary>
        static ColorPicker()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            RestartIdentifier();
            ValidateIdentifier();
            ReadIdentifier();
        }

        internal static void ValidateIdentifier()
        {
        }

        internal static void PushIdentifier()
        {
        }

        internal static object FillIdentifier(int length_param)
        {
            return null;
        }

        internal static bool RemoveIdentifier()
        {
            return true;
        }

        internal static ColorPicker InvokeIdentifier()
        {
            return null;
        }

        internal static object NewIdentifier(object a)
        {
            return null;
        }

        internal static void RestartIdentifier()
        {
        }

        internal static void ReadIdentifier()
        {
        }
    }
}
