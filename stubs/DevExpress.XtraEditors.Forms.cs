// Stand-in for DevExpress WinForms (XtraEditors forms, buttons, labels, panels, list box, split container, message and input boxes): only what this project's code calls; not DevExpress code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Applies an AppearanceObject's used colours and font to a Windows Forms control whenever it changes.</summary>
    internal static class AppearanceBinder
    {
        public static AppearanceObject Bind(Control c)
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) =>
            {
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) c.BackColor = a.BackColor;
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
                if (a.Options.UseFont) c.Font = a.GetFont();
                c.Invalidate();
            };
            return a;
        }
    }

    /// <summary>A Form with DevExpress's Appearance.</summary>
    public class XtraForm : Form
    {
        public XtraForm() { Appearance = AppearanceBinder.Bind(this); }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>DevExpress's user control: a UserControl.</summary>
    public class XtraUserControl : UserControl { }

    /// <summary>A user control that scrolls its content (AutoScroll on).</summary>
    public class XtraScrollableControl : XtraUserControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>A Button with Appearance, LookAndFeel and a SuperTip shown on hover.</summary>
    public class SimpleButton : Button
    {
        SuperToolTip superTip;
        ToolTip hoverTip;

        public SimpleButton()
        {
            Appearance = AppearanceBinder.Bind(this);
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty)
                {
                    FlatStyle = FlatStyle.Flat;
                    FlatAppearance.BorderColor = Appearance.BorderColor;
                }
            };
            LookAndFeel = new UserLookAndFeel(this);
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        /// <summary>Shown as a titled tooltip while the mouse is over the button.</summary>
        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                if (hoverTip == null) hoverTip = new ToolTip();
                hoverTip.SetToolTip(this, null);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (superTip != null && !superTip.IsEmpty)
            {
                hoverTip.ToolTipTitle = superTip.Title;
                hoverTip.SetToolTip(this, superTip.Body);
            }
            base.OnMouseEnter(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && hoverTip != null) hoverTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A SimpleButton that opens DropDownControl (a ContextMenuStrip or a PopupControlContainer) below itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Every click here opens the drop-down. In DevExpress, with ActAsDropDown left false,
            // a click on the button itself only raises Click, and the drop-down opens from the
            // arrow part.
            ShowDropDown();
        }

        public void ShowDropDown()
        {
            var at = new Point(0, Height);
            if (DropDownControl is ContextMenuStrip menu) menu.Show(this, at);
            else if (DropDownControl is DevExpress.XtraBars.PopupControlContainer pop) pop.ShowPopup(PointToScreen(at));
        }
    }

    /// <summary>
    /// DevExpress's LabelAutoSizeMode also has Horizontal and Vertical; this stub offers only
    /// Default and None.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None }

    /// <summary>A Label with Appearance (colours, font, text alignment) and DevExpress's AutoSizeMode.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = AppearanceBinder.Bind(this);
        }

        public AppearanceObject Appearance { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            ApplyTextOptions();
            base.OnPaint(e);
        }

        /// <summary>Default: the label grows with its text; None: it keeps its size.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default;
            }
        }

        /// <summary>Appearance.TextOptions (when UseTextOptions) decide TextAlign.</summary>
        void ApplyTextOptions()
        {
            if (!Appearance.Options.UseTextOptions) return;
            var t = Appearance.TextOptions;
            int row = t.VAlignment == VertAlignment.Center ? 1 : -1;
            int col = t.HAlignment == HorzAlignment.Near ? 0 : t.HAlignment == HorzAlignment.Center ? 1 : t.HAlignment == HorzAlignment.Far ? 2 : -1;
            if (row < 0) row = TextAlign >= ContentAlignment.BottomLeft ? 2 : TextAlign >= ContentAlignment.MiddleLeft ? 1 : 0;
            if (col < 0) col = ((int)TextAlign & 0x444) != 0 ? 2 : ((int)TextAlign & 0x222) != 0 ? 1 : 0;
            TextAlign = (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>A LabelControl drawn as a link: underlined, in the link colour, with a hand cursor.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.FromArgb(0, 102, 204);
            Font = new Font(Font, FontStyle.Underline);
            Cursor = Cursors.Hand;
        }
    }

    /// <summary>A Panel with Appearance.</summary>
    public class PanelControl : Panel
    {
        public PanelControl() { Appearance = AppearanceBinder.Bind(this); }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>A ListBox (Items, DataSource, DisplayMember, ValueMember); a DataSource fills it at once, on a form or not.</summary>
    public class ListBoxControl : ListBox
    {
        public ListBoxControl()
        {
            IntegralHeight = false;
            BindingContext = new BindingContext();
        }
    }

    /// <summary>A SplitContainer with LookAndFeel.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl() { LookAndFeel = new UserLookAndFeel(this); }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    /// <summary>What XtraMessageBox.Show(XtraMessageBoxArgs) shows; AutoCloseOptions.Delay (ms) closes the box with the first button, the default one.</summary>
    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { AutoCloseOptions = new AutoCloseOptions(); Buttons = new[] { DialogResult.OK }; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public AutoCloseOptions AutoCloseOptions { get; private set; }
    }

    public class AutoCloseOptions
    {
        public int Delay { get; set; }
    }

    /// <summary>Modal message box: a plain form with the icon, the text and one button per result; returns the button pressed.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(new XtraMessageBoxArgs { Text = text, Caption = caption, Buttons = ResultsOf(buttons), Icon = icon });
        }

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var form = new XtraMessageBoxForm(args))
                return args.Owner != null ? form.ShowDialog(args.Owner) : form.ShowDialog();
        }

        static DialogResult[] ResultsOf(MessageBoxButtons b)
        {
            switch (b)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }

    /// <summary>The message box form: icon and text above a row of buttons; Enter presses the default button, Esc the cancel one.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(XtraMessageBoxArgs args)
        {
            Text = args.Caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = args.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            Icon sysIcon = IconOf(args.Icon);
            int left = 12;
            if (sysIcon != null)
            {
                Controls.Add(new PictureBox { Image = sysIcon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom });
                left = 56;
            }
            var label = new LabelControl { Name = "messageLabel", Text = args.Text ?? "", Location = new Point(left, 14), MaximumSize = new Size(480, 0) };
            Controls.Add(label);
            Size textSize = label.PreferredSize;

            var results = args.Buttons ?? new[] { DialogResult.OK };
            const int bw = 80, bh = 26, gap = 8;
            int rowWidth = results.Length * bw + (results.Length - 1) * gap;
            int width = Math.Max(Math.Max(left + textSize.Width + 12, rowWidth + 24), 240);
            int top = Math.Max(12 + 32, 14 + textSize.Height) + 16;
            int x = (width - rowWidth) / 2;
            SimpleButton defaultButton = null;
            for (int i = 0; i < results.Length; i++)
            {
                var b = new SimpleButton { Text = CaptionOf(results[i]), DialogResult = results[i], Location = new Point(x, top), Size = new Size(bw, bh), TabIndex = i, Name = "button" + results[i] };
                Controls.Add(b);
                if (i == 0) defaultButton = b;
                if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No && CancelButton == null || results.Length == 1) CancelButton = b;
                x += bw + gap;
            }
            if (defaultButton != null) { AcceptButton = defaultButton; ActiveControl = defaultButton; }
            ClientSize = new Size(width, top + bh + 12);

            if (args.AutoCloseOptions.Delay > 0 && defaultButton != null)
            {
                var timer = new Timer { Interval = args.AutoCloseOptions.Delay };
                timer.Tick += (s, e) => { timer.Stop(); defaultButton.PerformClick(); };
                Shown += (s, e) => timer.Start();
                FormClosed += (s, e) => timer.Dispose();
            }
        }

        static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                default: return null;
            }
        }

        static string CaptionOf(DialogResult r)
        {
            return r == DialogResult.OK ? "OK" : r.ToString();
        }
    }

    /// <summary>Modal input box: a prompt, a text edit holding the default text, OK and Cancel; returns the text typed, or null on Cancel.</summary>
    public static class XtraInputBox
    {
        public static string Show(string prompt, string title, string defaultResponse)
        {
            using (var form = new XtraForm())
            {
                form.Text = title ?? "";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                var label = new LabelControl { Name = "promptLabel", Text = prompt ?? "", Location = new Point(12, 12), MaximumSize = new Size(336, 0) };
                form.Controls.Add(label);
                int top = 12 + label.PreferredSize.Height + 8;
                var edit = new TextEdit { Name = "inputEdit", Location = new Point(12, top), Size = new Size(336, 22) };
                edit.Text = defaultResponse ?? "";
                form.Controls.Add(edit);
                top += 34;
                var ok = new SimpleButton { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(188, top), Size = new Size(75, 26) };
                var cancel = new SimpleButton { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, top), Size = new Size(75, 26) };
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ClientSize = new Size(360, top + 38);
                form.ActiveControl = edit;
                return form.ShowDialog() == DialogResult.OK ? edit.Text : null;
            }
        }
    }
}
