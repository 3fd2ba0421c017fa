// Stand-in for DevExpress WinForms (Utils, Utils.Drawing, Utils.Menu): only what this project's code calls; not DevExpress code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Center }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }

        public virtual void Assign(AppearanceOptions src)
        {
            UseBackColor = src.UseBackColor; UseForeColor = src.UseForeColor; UseBorderColor = src.UseBorderColor;
            UseFont = src.UseFont; UseTextOptions = src.UseTextOptions;
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }

        public void Assign(TextOptions src)
        {
            HAlignment = src.HAlignment; VAlignment = src.VAlignment;
        }

        /// <summary>A one-line StringFormat, vertically centred, aligned as HAlignment says (Default is Near).</summary>
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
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
            font = src.font; fontSizeDelta = src.fontSizeDelta;
            Options.Assign(src.Options); TextOptions.Assign(src.TextOptions);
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

    /// <summary>A key combination (Keys with modifiers).</summary>
    public class KeyShortcut
    {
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
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum IndicatorKind { Header, Row }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; set; }
    }

    /// <summary>What a row indicator cell draws: its kind, text and appearance.</summary>
    public class IndicatorObjectInfoArgs : StyleObjectInfoArgs
    {
        public IndicatorObjectInfoArgs(Rectangle bounds, IndicatorKind kind, string displayText) { Bounds = bounds; Kind = kind; DisplayText = displayText; }
        public IndicatorKind Kind { get; set; }
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>What a check box draws.</summary>
    public class CheckObjectInfoArgs : StyleObjectInfoArgs
    {
        public CheckState CheckState { get; set; }
    }

    /// <summary>Graphics with the pens/brushes it hands out kept for disposal.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly List<IDisposable> owned = new List<IDisposable>();
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; private set; }
        public Brush GetSolidBrush(Color c) { var b = new SolidBrush(c); owned.Add(b); return b; }
        public Pen GetPen(Color c) { var p = new Pen(c); owned.Add(p); return p; }
        public void Dispose() { foreach (var d in owned) d.Dispose(); owned.Clear(); }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu item (named by a using only).</summary>
    public class DXMenuItem { }
}
