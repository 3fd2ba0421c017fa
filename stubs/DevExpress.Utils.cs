// Stand-in for DevExpress WinForms (Utils, Utils.Drawing, Utils.Menu): only what this project's code calls; not DevExpress code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }

        public virtual void Assign(AppearanceOptions src)
        {
            UseBackColor = src.UseBackColor; UseForeColor = src.UseForeColor; UseBorderColor = src.UseBorderColor;
            UseFont = src.UseFont; UseTextOptions = src.UseTextOptions; UseImage = src.UseImage;
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        public void Assign(TextOptions src)
        {
            HAlignment = src.HAlignment; VAlignment = src.VAlignment; WordWrap = src.WordWrap; Trimming = src.Trimming;
        }

        /// <summary>A StringFormat laid out as these options say (Default alignment is Near/Center).</summary>
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            switch (Trimming)
            {
                case Trimming.None: f.Trimming = StringTrimming.None; break;
                case Trimming.Character: f.Trimming = StringTrimming.Character; break;
                case Trimming.Word: f.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: f.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: f.Trimming = StringTrimming.EllipsisPath; break;
                default: f.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            return f;
        }
    }

    /// <summary>Holds colours, font and text layout; setting a value turns its Options.Use* flag on.</summary>
    public class AppearanceObject
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Font font;
        int fontSizeDelta;

        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Options.UseFont = true; OnChanged(); } }
        /// <summary>Points added to the font size (GetFont applies it).</summary>
        public int FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; OnChanged(); } }
        public Image Image { get; set; }

        /// <summary>The Font with FontSizeDelta applied.</summary>
        public Font GetFont()
        {
            var f = Font;
            return fontSizeDelta == 0 ? f : new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style);
        }

        public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }

        public virtual void Assign(AppearanceObject src)
        {
            if (src == null) return;
            backColor = src.backColor; backColor2 = src.backColor2; foreColor = src.foreColor; borderColor = src.borderColor;
            font = src.font; fontSizeDelta = src.fontSizeDelta; Image = src.Image;
            Options.Assign(src.Options); TextOptions.Assign(src.TextOptions);
            OnChanged();
        }

        public virtual void Reset()
        {
            backColor = backColor2 = foreColor = borderColor = Color.Empty; font = null; fontSizeDelta = 0; Image = null;
            Options.Assign(new AppearanceOptions()); TextOptions.Assign(new TextOptions());
            OnChanged();
        }

        /// <summary>Draws text in the given bounds with this appearance's font, fore colour and text options.</summary>
        public void DrawString(Graphics g, string text, Rectangle bounds)
        {
            using (var sf = GetStringFormat())
            using (var b = new SolidBrush(foreColor.IsEmpty ? SystemColors.ControlText : foreColor))
                g.DrawString(text ?? "", GetFont(), b, bounds, sf);
        }

        /// <summary>Fills the bounds with BackColor (a gradient to BackColor2 when that is set).</summary>
        public void FillRectangle(Graphics g, Rectangle bounds)
        {
            if (backColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0) return;
            if (backColor2.IsEmpty)
                using (var b = new SolidBrush(backColor)) g.FillRectangle(b, bounds);
            else
                using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, backColor, backColor2, 90f)) g.FillRectangle(b, bounds);
        }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }

    /// <summary>A key combination (Keys with modifiers).</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return Key == Keys.None ? "" : Key.ToString(); }
    }

    public static class TextUtils
    {
        /// <summary>Size of the text drawn in the font, as GDI+ measures it.</summary>
        public static Size GetStringSize(string text, Font font)
        {
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
                return Size.Ceiling(g.MeasureString(text ?? "", font));
        }

        public static Size GetStringSize(Graphics g, string text, Font font)
        {
            return Size.Ceiling(g.MeasureString(text ?? "", font));
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum IndicatorKind { Header, Row, Band, Footer, Filter, Detail, RowFooter }
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public Graphics Graphics { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; set; }
    }

    /// <summary>What a row indicator cell draws: its kind, text and appearance.</summary>
    public class IndicatorObjectInfoArgs : StyleObjectInfoArgs
    {
        public IndicatorObjectInfoArgs() { }
        public IndicatorObjectInfoArgs(Rectangle bounds, IndicatorKind kind, string displayText) { Bounds = bounds; Kind = kind; DisplayText = displayText; }
        public IndicatorKind Kind { get; set; }
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool IsRowIndicator { get { return Kind == IndicatorKind.Row; } }
    }

    /// <summary>What a check box draws.</summary>
    public class CheckObjectInfoArgs : StyleObjectInfoArgs
    {
        public CheckState CheckState { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>Graphics with the pens/brushes it hands out kept for disposal.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly List<IDisposable> owned = new List<IDisposable>();
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; private set; }
        public Brush GetSolidBrush(Color c) { var b = new SolidBrush(c); owned.Add(b); return b; }
        public Pen GetPen(Color c) { var p = new Pen(c); owned.Add(p); return p; }
        public void FillRectangle(Color c, Rectangle r) { Graphics.FillRectangle(GetSolidBrush(c), r); }
        public void DrawString(string s, Font f, Color c, Rectangle r, StringFormat sf) { Graphics.DrawString(s, f, GetSolidBrush(c), r, sf); }
        public void Dispose() { foreach (var d in owned) d.Dispose(); owned.Clear(); }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu item: Caption, Click when chosen.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() : this("") { }
        public DXMenuItem(string caption) { Caption = caption; Enabled = true; Visible = true; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public event EventHandler Click;
        /// <summary>Does what choosing the item does.</summary>
        public virtual void GenerateClickEvent() { if (Enabled) Click?.Invoke(this, EventArgs.Empty); }

        internal virtual ToolStripItem ToToolStripItem()
        {
            var t = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            t.Click += (s, e) => GenerateClickEvent();
            return t;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        bool isChecked;
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { isChecked = check; }
        public bool Checked { get { return isChecked; } set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler CheckedChanged;
        public override void GenerateClickEvent() { if (!Enabled) return; Checked = !Checked; base.GenerateClickEvent(); }
        internal override ToolStripItem ToToolStripItem() { var t = (ToolStripMenuItem)base.ToToolStripItem(); t.Checked = isChecked; return t; }
    }

    public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem> { }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { Items = new DXMenuItemCollection(); }
        public DXSubMenuItem(string caption) : base(caption) { Items = new DXMenuItemCollection(); }
        public DXMenuItemCollection Items { get; private set; }

        internal override ToolStripItem ToToolStripItem()
        {
            var t = (ToolStripMenuItem)base.ToToolStripItem();
            AddItems(t.DropDownItems);
            return t;
        }

        internal void AddItems(ToolStripItemCollection target)
        {
            foreach (var i in Items)
            {
                if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(i.ToToolStripItem());
            }
        }
    }

    /// <summary>A pop-up menu shown as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        public event EventHandler BeforePopup;
        public event EventHandler CloseUp;

        public void ShowPopup(Control control, Point pos)
        {
            BeforePopup?.Invoke(this, EventArgs.Empty);
            var strip = new ContextMenuStrip();
            AddItems(strip.Items);
            strip.Closed += (s, e) => { CloseUp?.Invoke(this, EventArgs.Empty); strip.BeginInvoke(new Action(strip.Dispose)); };
            strip.Show(control, pos);
        }
    }
}
