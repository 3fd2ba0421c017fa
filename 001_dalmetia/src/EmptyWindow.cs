using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 导入界面的查看窗口：标题、副标题、提示语，左侧为表单列内容，右侧为列表项
    /// </summary>
    public class EmptyWindow : XtraForm
    {
        private LabelControl m_PromptLabel = new LabelControl { Name = "m_PromptLabel", Location = new Point(12, 12) };
        private LabelControl m_SubTitleLabel = new LabelControl { Name = "m_SubTitleLabel", Location = new Point(312, 12) };
        private MemoEdit m_ContentMemoEdit = new MemoEdit { Name = "m_ContentMemoEdit", Location = new Point(12, 36), Size = new Size(290, 300) };
        private ListBoxControl m_ContentListBox = new ListBoxControl { Name = "m_ContentListBox", Location = new Point(312, 36), Size = new Size(260, 300) };

        public string Title { set => Text = value; }
        public string SubTitle { set => m_SubTitleLabel.Text = value; }
        public string PromptText { set => m_PromptLabel.Text = value; }

        /// <summary>
        /// Setter only. Content goes into the read-only memo and ContentList becomes the list box's
        /// data source.
        /// </summary>
        public ImportDialog.SCrossPageData CrossPageData
        {
            set
            {
                m_ContentMemoEdit.Text = value.Content;
                m_ContentListBox.DataSource = value.ContentList;
            }
        }

        public EmptyWindow()
        {
            m_ContentMemoEdit.Properties.ReadOnly = true;
            // Width 584 fits the memo (12 to 302) and the list (312 to 572) with a 12-pixel right
            // margin. Height 348 is 36 + 300 + 12.
            ClientSize = new Size(584, 348);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { m_PromptLabel, m_SubTitleLabel, m_ContentMemoEdit, m_ContentListBox });
        }
    }
}
