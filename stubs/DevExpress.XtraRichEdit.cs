// Stand-in for DevExpress WinForms (XtraRichEdit, XtraRichEdit.Model): only what this project's code calls; not DevExpress code.
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum RichEditRulerVisibility { Auto, Visible, Hidden }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; } = RichEditRulerVisibility.Auto;
    }

    public class RichEditControlOptions
    {
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
    }

    /// <summary>A RichTextBox (Text, Rtf, ReadOnly, WordWrap) with DevExpress's view type and ruler options (kept as set).</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditViewType ActiveViewType { get; set; } = RichEditViewType.PrintLayout;
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
    }
}

namespace DevExpress.XtraRichEdit.Model
{
    /// <summary>The document behind a rich edit control.</summary>
    public class DocumentModel
    {
    }
}
