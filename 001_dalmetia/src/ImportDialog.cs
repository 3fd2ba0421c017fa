using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dalmetia
{

    /// <summary>
    /// 通用数据导入界面
    /// </summary>
    public partial class ImportDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 页面间传值的结构
        /// </summary>
        public class SCrossPageData
        {
            private string _title;
            //标题（左上角的页面名称）
            public string Title { get => _title; set => _title = value; }

            private string _subTitle;
            //副标题（右上角的页面系统说明）
            public string SubTitle { get => _subTitle; set => _subTitle = value; }

            private string _promptText;
            //提示语（主页面上方左测文本）
            public string PromptText { get => _promptText; set => _promptText = value; }

            private string _content;
            //表单列（左）名称
            public string Content { get => _content; set => _content = value; }

            private List<string> _contentList;
            //列表（右）项名称
            public List<string> ContentList { get => _contentList; set => _contentList = value; }

            private Action<string> _refreshPageAction;
            //刷新列表的委托方法，传入筛选的关键字
            public Action<string> RefreshPageAction { get => _refreshPageAction; set => _refreshPageAction = value; }
        }

        private SCrossPageData pageData;
        /// <summary>
        /// 跨界面共享的数据对象
        /// </summary>
        public SCrossPageData CrossPageData { get => pageData; set => pageData = value; }

        public ImportDialog()
        {
            InitializeComponent();

            InitFormEvents();
        }

        private void InitFormEvents()
        {
            this.Load += ImportDialog_Load;
        }

        private void ImportDialog_Load(object sender, EventArgs e)
        {
            InitWindow();
        }

        //初始化界面数据
        protected void InitWindow()
        {
            m_PromptLabel.Text = pageData.PromptText;

            this.Text = pageData.Title;

            this.m_InputMemoEdit.Text = pageData.Content;

            //初始化绑定事件
            m_OkButton.Click += SLet_OkButton_Click;
            m_ViewButton.Click += SLet_ViewButton_Click;

            m_InputMemoEdit.KeyPress += SLet_InputBox_KeyPress;
        }

        private void SLet_InputBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl+Enter (a line feed) imports; a plain Enter starts a new line in the box.
            if (e.KeyChar == (char)Keys.LineFeed)
                SLet_OkButton_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        //导入
        void SLet_OkButton_Click(object sender, EventArgs e)
        {
            if (m_InputMemoEdit.Lines.Length <= 0)
                return;

            ImportLines();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void CloseWithOk()
        {
            this.DialogResult = DialogResult.OK;
        }

        private void SLet_ViewButton_Click(object sender, EventArgs e)
        {

            var window = new EmptyWindow();
            window.Title = pageData.Title;
            window.SubTitle = pageData.SubTitle;
            window.PromptText = pageData.PromptText;
            window.CrossPageData = this.pageData;

            window.ShowDialog(this);
            window.Dispose();
        }

        private void ImportLines()
        {
            foreach (var line in m_InputMemoEdit.Lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;

                if (pageData.ContentList.Contains(line))
                    continue;

                pageData.ContentList.Add(line);
            }

            CloseWithOk();
        }
    }
}
