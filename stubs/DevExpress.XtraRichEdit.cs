// Stand-in for DevExpress WinForms (XtraRichEdit, XtraRichEdit.Model): only what this project's code calls; not DevExpress code.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, PrintLayout }

    /// <summary>A RichTextBox (Text, Rtf, ReadOnly, WordWrap) with DevExpress's view type (kept as set).</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;
    }
}

namespace DevExpress.XtraRichEdit.Model
{
    /// <summary>The document behind a rich edit control.</summary>
    public class DocumentModel { }
}
