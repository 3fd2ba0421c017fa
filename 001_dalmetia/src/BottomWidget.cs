using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bstcs;

namespace dalmetia
{
    public partial class BottomWidget : UserControl
    {
        private string officeUrl;
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel versionCaptionLabel;
        private ToolStripStatusLabel versionLabel;
        private ToolStripStatusLabel logLabel;
        private ToolStripStatusLabel vipCaptionLabel;
        private ToolStripStatusLabel vipEndTimeLabel;
        private ToolStripStatusLabel separatorLabel;
        private ToolStripStatusLabel urlCaptionLabel;
        private ToolStripStatusLabel urlLabel;
        private ToolTip toolTip;
        /// <summary>
        /// Shared handle that lets code in this assembly reach the bar without passing a reference.
        /// </summary>
        internal static BottomWidget Current;
        public BottomWidget()
        {
            InitializeComponent();
            // Each new instance overwrites the shared reference, so with several bars open it
            // points only at the one constructed last.
            Current = this;
        }
        /// <summary>
        /// This property and the next two have setters only, so callers can push a value but never
        /// read it back.
        /// </summary>
        public string VersionStr
        {
            set
            {
                versionLabel.Text = value;
            }
        }

        public string LogMsg
        {
            set
            {
                logLabel.Text = value;
            }
        }
        public string VipEndTime
        {
            set
            {
                vipEndTimeLabel.Text = value;
            }
        }
        public string OfficeUrl
        {
            set
            {
                officeUrl = value;
            }
            get => officeUrl;
        }
        public void SetLog(string text, Color color)
        {
            logLabel.Text = text;
            logLabel.ForeColor = color;
        }
        /// <summary>
        /// 鼠标移到官网链接上：手形光标，提示网址
        /// </summary>
        private void OnUrlLabelMouseEnter(object sender, System.EventArgs e)
        {
            statusStrip.Cursor = Cursors.Hand;
            toolTip.SetToolTip(statusStrip, officeUrl);
        }

        private void OnUrlLabelMouseLeave(object sender, System.EventArgs e)
        {
            statusStrip.Cursor = Cursors.Default;
            toolTip.SetToolTip(statusStrip, null);
        }

        /// <summary>
        /// 点击官网链接：打开 OfficeUrl
        /// </summary>
        private void OnUrlLabelClick(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(officeUrl))
                System.Diagnostics.Process.Start(officeUrl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void ManagePool()
        {
        }

        private void QueryPool()
        {
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used. The thread-status call
        /// goes first and the three hooks follow in this fixed order.
        /// </summary>
        static BottomWidget()
        {
            States.WrapperThreadStatus.InsertParam();
            DisableProducer();
            OrderProducer();
            ViewProducer();
        }

        internal static void SortProducer()
        {
        }

        internal static bool CalcProducer() => true;

        internal static BottomWidget ResolveProducer()
        {
            return default;
        }

        internal static object CloneProducer(int length_param)
        {
            return default;
        }

        internal static object PostProducer()
        {
            return default;
        }

        internal static object AwakeProducer()
        {
            return default;
        }

        internal static object QueryProducer()
        {
            return default;
        }

        internal static object ExcludeProducer()
        {
            return default;
        }

        internal static object LoginProducer(object a)
        {
            return default;
        }

        internal static void DisableProducer() { }

        internal static void OrderProducer() { }

        internal static void ViewProducer() { }
    }
}
