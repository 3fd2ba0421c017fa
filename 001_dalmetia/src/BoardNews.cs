/*
 * Cycles through a JSON message list, showing one message's title and brief text at a time, while
 * a second timer flashes the title between two color schemes. tmrSwitch fires every SwitchInterval
 * milliseconds (5000 until set) and advances load_idx round-robin through BoardMsgLst. tmrBlink
 * fires every 500 ms and picks colors by the parity of m_LineTrans. The detail button and a
 * double-click on the title both raise BtnClick, whose handlers can read CurrentBoardId from the
 * title label's Tag.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia {
    [DefaultEvent(nameof(BtnClick))]
    public class BoardNews : DevExpress.XtraEditors.XtraUserControl {
        public BoardNews() {
            InitializeComponent();
        }

        /// <summary>
        /// Counts blink ticks; only its parity is read, and after wrapping negative an odd value
        /// gives -1, which still takes the else branch, so the alternation continues.
        /// </summary>
        private int m_LineTrans = 0;
        /// <summary>
        /// Index of the next message to show; it can exceed the count after BoardMsgLst is replaced
        /// by a shorter list.
        /// </summary>
        private int load_idx = 0;
        private JArray msg_lst = null;
        private int m_SwitchInterval = 0;
        private EventHandler btnClick;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnDetail;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.Timer tmrBlink;
        private System.Windows.Forms.Timer tmrSwitch;
        private DevExpress.XtraEditors.LabelControl label3;

        [Category("自定义")]
        [Description("消息列表")]
        public JArray BoardMsgLst {
            get { return msg_lst; }
            set { msg_lst = value; }
        }
        [Category("自定义")]
        [Description("消息面板的背景色")]
        public Color BackColor2 {
            get { return label3.BackColor; }
            set { label3.BackColor = value; }
        }

        [Category("自定义")]
        [Description("消息切换时间间隔")]
        public int SwitchInterval {
            get { return m_SwitchInterval; }
            // Also pushes the value to the timer, which rejects values below 1; until this is set,
            // the getter returns 0 while the timer runs at 5000.
            set { m_SwitchInterval = value; tmrSwitch.Interval = value; }
        }
        public string CurrentBoardId {
            // Holds the id from the last switch tick, so it is null before the first tick or when
            // that message had no id.
            get { return label1.Tag as string; }
        }
        private void SwitchTimer_Tick(object sender, EventArgs e) {
            if (msg_lst == null || msg_lst.Count == 0) return;
            // Wraps the index: with 3 messages, ticks show 0, 1, 2, then load_idx is 3 and resets
            // to 0.
            if (load_idx >= msg_lst.Count) load_idx = 0;
            var cfg_msg = msg_lst[load_idx];
            // Advances before the JObject check, so a non-object entry is skipped on the next tick
            // instead of stalling the rotation.
            load_idx++;
            var jobj = cfg_msg as JObject;
            if (jobj == null) return;
            // The title and id keys are hidden strings; while a key reads as null, or the message
            // lacks a field, its value stays null.
            var title_key = dalmetia.jkrqcswaxj.xefdfqdzwu("97135D181ABFD5B8231EF51D87");
            var id_key = dalmetia.jkrqcswaxj.xefdfqdzwu("97135D181ABFD5B8232CF30B813B");
            var json_title = title_key == null ? null : jobj.SelectToken(title_key)?.ToString();
            label1.Tag = id_key == null ? null : jobj.SelectToken(id_key)?.ToString();
            // SelectToken treats the key as a JSON path; a missing field yields null text.
            var json_content = jobj.SelectToken("brief")?.ToString();
            label1.Text = json_title;
            label3.Text = json_content;
        }

        private void BoardNews_Load(object sender, EventArgs e) {
        }

        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick {
            add {
                btnClick += value;
            }
            remove {
                btnClick -= value;
            }
        }
        private void DetailButton_Click(object sender, EventArgs e) {
            if (btnClick != null) {
                btnClick(sender, e);
            }
        }

        private void BlinkTimer_Tick(object sender, EventArgs e) {
            // Even ticks put a light title on a dark control background; odd ticks use a
            // transparent title, gray text and the content label's color.
            if (m_LineTrans % 2 == 0) {
                label1.BackColor = Color.FromArgb(247, 230, 230);
                label1.ForeColor = Color.FromArgb(39, 36, 36);
                this.BackColor = Color.FromArgb(39, 36, 36);
            } else {
                label1.BackColor = Color.Transparent;
                label1.ForeColor = Color.Gray; this.BackColor = BackColor2;

            }
            m_LineTrans++;
        }

        private void TitleLabel_DoubleClick(object sender, EventArgs e) {
            // PerformClick routes the double-click through DetailButton_Click, so subscribers see
            // the same event as a button press.
            btnDetail.PerformClick();
        }

        protected override void Dispose(bool disposing) {
            // 退出时取消事件处理程序
            tmrSwitch.Tick -= new EventHandler(SwitchTimer_Tick);
            tmrBlink.Tick -= new EventHandler(BlinkTimer_Tick);
            label1.DoubleClick -= new EventHandler(this.TitleLabel_DoubleClick);
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.btnDetail = new DevExpress.XtraEditors.SimpleButton();
            this.tmrSwitch = new System.Windows.Forms.Timer(this.components);
            this.tmrBlink = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 30);
            this.label1.TabIndex = 0;
            this.label1.DoubleClick += new System.EventHandler(this.TitleLabel_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(80, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(260, 30);
            this.label3.TabIndex = 1;
            // 
            // btnDetail
            // 
            this.btnDetail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDetail.Location = new System.Drawing.Point(340, 0);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(60, 30);
            this.btnDetail.TabIndex = 2;
            this.btnDetail.Click += new System.EventHandler(this.DetailButton_Click);
            // 
            // tmrSwitch
            // 
            this.tmrSwitch.Enabled = true;
            this.tmrSwitch.Interval = 5000;
            this.tmrSwitch.Tick += new System.EventHandler(this.SwitchTimer_Tick);
            // 
            // tmrBlink
            // 
            this.tmrBlink.Enabled = true;
            this.tmrBlink.Interval = 500;
            this.tmrBlink.Tick += new System.EventHandler(this.BlinkTimer_Tick);
            // 
            // BoardNews
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.label1);
            this.Name = "BoardNews";
            this.Size = new System.Drawing.Size(400, 30);
            this.Load += new System.EventHandler(this.BoardNews_Load);
            this.ResumeLayout(false);
        }
    }
}
