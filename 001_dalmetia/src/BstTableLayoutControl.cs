using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia {
    /// <summary>
    /// 仅用于放置多个BstControl的容器，不能用于其他任何情况。
    /// </summary>
    public partial class BstTableLayoutControl : DevExpress.XtraEditors.XtraUserControl {
        public BstTableLayoutControl() {
            InitializeComponent();

            xTableLayoutPanel.MouseContainer = xTableLayoutPanel;
            xTableLayoutPanel.AutoScroll = isDebug;
        }

        bool isDebug;
        public bool IsDebug {
            get { return isDebug; }
            set { isDebug = value; }
        }

        public ScrollTableLayoutPanel xTableLayoutPanel { get { return list; } }
        /// <summary>
        /// 添加内容到列表
        /// </summary>
        /// <param name="caption">参数名</param>
        /// <param name="control">控件</param>
        public void AddContent(string caption, Control control) {
            var captionView = new BstLineView();
            var count = list.Controls.Count;
#if DEBUG
            if (isDebug) {
                var debugView = new dalmetia.BstRichTextBox("");
                debugView.StringDef = caption + " " + debugView.StringDef + " " + debugView.ControlType;
                list.AddCtrl(debugView);
            }
#endif
            list.AddCtrl(captionView);
            control.Dock = DockStyle.Fill;
            list.AddCtrl(control);
            var captionLabel = new BstCaptionLabel("");
            list.AddCtrl(captionLabel);
            for (int n = list.Controls.Count - count; n < 9; n++) {
                list.AddCtrl(new BstLineView(Color.Transparent));
            }
            try {
                captionLabel.Width = captionView.Width = 60;
                // 参数为空
                if (string.IsNullOrWhiteSpace(caption)) {
                    captionView.StringDef = "";
                    captionLabel.Text = "";
                } else {
                    captionView.StringDef = (caption + ":");
                }
            } catch (Exception) {
                captionView.Text = $"参数 {caption} :";
                captionLabel.Text = "";
            }
        }

        /// <summary>
        /// 添加一条水平的分割线。
        /// </summary>
        public void AddHLine() {
            var hLine = new Label() {
                BackColor = Color.FromArgb(195, 195, 195),
                Height = 2,
                Width = list.Width,
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
            };
            list.AddCtrl(hLine);
            AddSpanControl(hLine);
            var spacer = new PanelControl { Dock = DockStyle.Fill };
            spacer.Size = new Size(spacer.Width / 2, spacer.Height * 3 / 2);
            AddContent("", spacer);
        }
        private void List_ControlAdded(object sender, EventArgs e) {
        }

        public void AddSpanControl(Control value) {
            list.AddSpanControl(value);
        }


        /// <summary>
        /// 用左置Label插入
        /// </summary>
        /// <param name="title"></param>
        /// <param name="index"></param>
        public void AddCategory(string title, int index = 0) {
            var layoutPanel = new TableLayoutPanel() { ColumnCount = 3, Dock = DockStyle.Fill, BackColor = Color.Transparent };
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Label numberLabel = new Label() {
                BackColor = Color.FromArgb(216, 216, 216),
                Font = new System.Drawing.Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Point, 134),
                ForeColor = Color.FromArgb(0, 0, 0),
                Width = 30,
                Height = 60,
                Padding = new Padding(0),
                Text = "  " + (index + 1),
                Dock = DockStyle.Fill,
                Margin = new Padding(0)
            };
            Label accentBar = new Label() {
                BackColor = Color.FromArgb(34, 151, 200),
                Height = 60,
                Dock = DockStyle.Fill,
                Margin = new Padding(0)
            };
            numberLabel.Font = new System.Drawing.Font("Microsoft YaHei", 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
            layoutPanel.Controls.Add(numberLabel, 0, 0);
            layoutPanel.Controls.Add(accentBar, 1, 0);
            layoutPanel.Controls.Add(new BstCaptionLabel(title) { Width = (list.Width > 0 ? list.Width : 300) - numberLabel.Width }, 2, 0);
            list.AddCtrl(layoutPanel);
            AddSpanControl(layoutPanel);
            var bottomLine = new Label() {
                BackColor = Color.FromArgb(216, 216, 216),
                Height = 2,
                Width = list.Width,
                Dock = DockStyle.Fill,
                Margin = new Padding(0)
            };
            list.AddCtrl(bottomLine);
            AddSpanControl(numberLabel);
            AddSpanControl(accentBar);
            AddSpanControl(bottomLine);
            var spacer = new PanelControl { Dock = DockStyle.Fill };
            spacer.Size = new Size(spacer.Width / 2, spacer.Height * 2);
            AddContent("", spacer);
        }

        public void ClearControls() {
            while (ClearList()) { }
        }

        private bool ClearList() {
            list.Clear();
            list.Height = 0;
            return false;
        }
    }
}
