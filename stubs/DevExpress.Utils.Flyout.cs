// Stand-in for DevExpress WinForms (Utils: flyout panels, super tooltips, tooltip controller): only what this project's code calls; not DevExpress code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    /// <summary>Side of the beak form on which the beak points at the target (Auto: the top, the form below the point).</summary>
    public enum BeakPanelBeakLocation { Default, Auto, Left, Top, Right, Bottom }

    public class FlyoutPanelBeakPanelOptions
    {
        public BeakPanelBeakLocation BeakLocation { get; set; } = BeakPanelBeakLocation.Default;
        public Color BackColor { get; set; } = Color.Empty;
    }

    public class FlyoutPanelButtonOptions
    {
        public bool ShowButtonPanel { get; set; }
        public Collection<object> Buttons { get; } = new Collection<object>();
    }

    /// <summary>
    /// A panel shown on demand: ShowPopup puts it at the top centre of OwnerControl; ShowBeakForm shows it in a
    /// borderless form beside a screen point with a beak pointing there. It draws its Text when nothing covers it.
    /// </summary>
    public class FlyoutPanel : PanelControl
    {
        const int Beak = 8;
        Form beakForm;

        public FlyoutPanel()
        {
            OptionsBeakPanel = new FlyoutPanelBeakPanelOptions();
            OptionsButtonPanel = new FlyoutPanelButtonOptions();
            Visible = false;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Control OwnerControl { get; set; }
        public FlyoutPanelBeakPanelOptions OptionsBeakPanel { get; private set; }
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; private set; }
        public bool IsPopupOpen { get; private set; }

        public event EventHandler Shown;
        public event EventHandler Hidden;

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        public void ShowPopup()
        {
            var owner = OwnerControl;
            if (owner == null || owner == this) return;
            HideBeakForm();
            if (Parent != owner) Parent = owner;
            Location = new Point(Math.Max(0, (owner.ClientSize.Width - Width) / 2), 0);
            Visible = true;
            BringToFront();
            IsPopupOpen = true;
            Shown?.Invoke(this, EventArgs.Empty);
        }

        public void HidePopup()
        {
            if (beakForm != null) { HideBeakForm(); return; }
            Visible = false;
            IsPopupOpen = false;
            Hidden?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the panel in a beak form whose beak points at the screen point.</summary>
        public void ShowBeakForm(Point screenPoint)
        {
            if (beakForm == null)
            {
                beakForm = new Form
                {
                    FormBorderStyle = FormBorderStyle.None,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.Manual,
                    Text = "",
                };
                beakForm.Paint += PaintBeak;
                beakForm.FormClosing += (s, e) => { if (Parent == s) { Parent = null; Visible = false; } };
                beakForm.FormClosed += (s, e) => { beakForm = null; IsPopupOpen = false; Hidden?.Invoke(this, EventArgs.Empty); };
            }
            var loc = OptionsBeakPanel.BeakLocation;
            var size = Size;
            beakForm.BackColor = OptionsBeakPanel.BackColor.IsEmpty ? BackColor : OptionsBeakPanel.BackColor;
            beakForm.Padding = new Padding(loc == BeakPanelBeakLocation.Left ? Beak : 0, IsTop(loc) ? Beak : 0,
                                           loc == BeakPanelBeakLocation.Right ? Beak : 0, loc == BeakPanelBeakLocation.Bottom ? Beak : 0);
            Parent = beakForm;
            Location = new Point(beakForm.Padding.Left, beakForm.Padding.Top);
            Visible = true;
            beakForm.ClientSize = new Size(size.Width + beakForm.Padding.Horizontal, size.Height + beakForm.Padding.Vertical);
            beakForm.Location = FormLocation(screenPoint, loc, beakForm.Size);
            var ownerForm = OwnerControl != null ? OwnerControl.FindForm() : null;
            if (!beakForm.Visible)
            {
                if (ownerForm != null && ownerForm != beakForm) beakForm.Show(ownerForm); else beakForm.Show();
            }
            IsPopupOpen = true;
            Shown?.Invoke(this, EventArgs.Empty);
        }

        public void HideBeakForm()
        {
            if (beakForm == null) return;
            var f = beakForm;
            Parent = null;
            Visible = false;
            f.Close();
            f.Dispose();
            beakForm = null;
            IsPopupOpen = false;
        }

        static bool IsTop(BeakPanelBeakLocation loc)
        {
            return loc == BeakPanelBeakLocation.Top || loc == BeakPanelBeakLocation.Auto || loc == BeakPanelBeakLocation.Default;
        }

        static Point FormLocation(Point p, BeakPanelBeakLocation loc, Size s)
        {
            switch (loc)
            {
                case BeakPanelBeakLocation.Bottom: return new Point(p.X - s.Width / 2, p.Y - s.Height);
                case BeakPanelBeakLocation.Left: return new Point(p.X, p.Y - s.Height / 2);
                case BeakPanelBeakLocation.Right: return new Point(p.X - s.Width, p.Y - s.Height / 2);
                default: return new Point(p.X - s.Width / 2, p.Y);
            }
        }

        void PaintBeak(object sender, PaintEventArgs e)
        {
            var f = (Form)sender;
            var r = f.ClientRectangle;
            var pad = f.Padding;
            int cx = r.Width / 2, cy = r.Height / 2;
            Point[] tri;
            if (pad.Left > 0) tri = new[] { new Point(0, cy), new Point(pad.Left, cy - Beak), new Point(pad.Left, cy + Beak) };
            else if (pad.Right > 0) tri = new[] { new Point(r.Width, cy), new Point(r.Width - pad.Right, cy - Beak), new Point(r.Width - pad.Right, cy + Beak) };
            else if (pad.Bottom > 0) tri = new[] { new Point(cx, r.Height), new Point(cx - Beak, r.Height - pad.Bottom), new Point(cx + Beak, r.Height - pad.Bottom) };
            else tri = new[] { new Point(cx, 0), new Point(cx - Beak, pad.Top), new Point(cx + Beak, pad.Top) };
            e.Graphics.Clear(f.Parent != null ? f.Parent.BackColor : SystemColors.Control);
            using (var b = new SolidBrush(f.BackColor))
            {
                e.Graphics.FillRectangle(b, new Rectangle(pad.Left, pad.Top, r.Width - pad.Horizontal, r.Height - pad.Vertical));
                e.Graphics.FillPolygon(b, tri);
            }
        }

        /// <summary>A size set while the panel sits in its beak form resizes the form with it.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (beakForm != null && Parent == beakForm && (specified & BoundsSpecified.Size) != 0)
            {
                var pad = beakForm.Padding;
                var old = beakForm.Bounds;
                var client = new Size(width + pad.Horizontal, height + pad.Vertical);
                if (beakForm.ClientSize != client)
                {
                    beakForm.ClientSize = client;
                    var s = beakForm.Size;
                    beakForm.Location = new Point(old.X + (pad.Bottom > 0 || pad.Top > 0 ? (old.Width - s.Width) / 2 : pad.Right > 0 ? old.Width - s.Width : 0),
                                                  old.Y + (pad.Left > 0 || pad.Right > 0 ? (old.Height - s.Height) / 2 : pad.Bottom > 0 ? old.Height - s.Height : 0));
                }
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var back = Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty ? Appearance.BackColor : BackColor;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            if (!string.IsNullOrEmpty(Text))
            {
                var fore = Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : ForeColor;
                var r = Rectangle.Inflate(ClientRectangle, -4, -4);
                using (var sf = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
                using (var b = new SolidBrush(fore))
                    e.Graphics.DrawString(Text, Appearance.Options.UseFont ? Appearance.GetFont() : Font, b, r, sf);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && beakForm != null) HideBeakForm();
            base.Dispose(disposing);
        }
    }

    /// <summary>The content panel of a FlyoutPanel.</summary>
    public class FlyoutPanelControl : PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }
    }

    public class BaseToolTipItem
    {
        public virtual string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string title)
        {
            var item = new ToolTipTitleItem { Text = title };
            Add(item);
            return item;
        }

        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }
    }

    /// <summary>A tooltip made of a title and text items.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public bool IsEmpty { get { return Items.Count == 0; } }

        internal string Title { get { return string.Join(Environment.NewLine, Items.OfType<ToolTipTitleItem>().Select(i => i.Text)); } }
        internal string Body { get { return string.Join(Environment.NewLine, Items.Where(i => !(i is ToolTipTitleItem)).Select(i => i is ToolTipSeparatorItem ? "" : i.Text)); } }
    }

    public enum ToolTipIconType { None, Information, Question, Warning, Error, Exclamation, Asterisk, Hand, Application }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool ShowBeak { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int AutoHidingDelay { get; set; }
    }

    /// <summary>Shows hints on demand in a small borderless window at a screen point; it hides after AutoPopDelay ms or on HideHint.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        Form hint;
        Timer hideTimer;

        public static ToolTipController DefaultController { get { return defaultController ?? (defaultController = new ToolTipController()); } }

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public bool Active { get; set; } = true;
        public int AutoPopDelay { get; set; } = 5000;
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();

        /// <summary>The arguments of the hint now shown (null while none is).</summary>
        public ToolTipControllerShowEventArgs ActiveHint { get; private set; }

        public event EventHandler BeforeShow;

        public void ShowHint(string toolTip) { ShowHint(toolTip, null, Control.MousePosition); }
        public void ShowHint(string toolTip, Point location) { ShowHint(toolTip, null, location); }
        public void ShowHint(string toolTip, string title) { ShowHint(toolTip, title, Control.MousePosition); }
        public void ShowHint(string toolTip, string title, Point location) { ShowHint(new ToolTipControllerShowEventArgs { ToolTip = toolTip, Title = title }, location); }
        public void ShowHint(ToolTipControllerShowEventArgs args) { ShowHint(args, Control.MousePosition); }

        public void ShowHint(ToolTipControllerShowEventArgs args, Point location)
        {
            if (!Active) return;
            HideHint();
            string title = args.Title, text = args.ToolTip;
            if (args.SuperTip != null) { title = title ?? args.SuperTip.Title; text = text ?? args.SuperTip.Body; }
            BeforeShow?.Invoke(this, args);
            ActiveHint = args;

            var back = Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty ? Appearance.BackColor : SystemColors.Info;
            var fore = Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : SystemColors.InfoText;
            hint = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, BackColor = back, Text = title ?? "", Padding = new Padding(6) };
            var textLabel = new Label { Name = "hintText", Text = text ?? "", AutoSize = true, ForeColor = fore, MaximumSize = new Size(400, 0), Dock = DockStyle.Top };
            hint.Controls.Add(textLabel);
            Label titleLabel = null;
            if (!string.IsNullOrEmpty(title))
            {
                titleLabel = new Label { Name = "hintTitle", Text = title, AutoSize = true, ForeColor = fore, Font = new Font(Control.DefaultFont, FontStyle.Bold), Dock = DockStyle.Top };
                hint.Controls.Add(titleLabel);
            }
            Image icon = IconOf(args.IconType);
            int iconWidth = icon != null ? 22 : 0;
            if (icon != null) hint.Controls.Add(new PictureBox { Image = icon, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(16, 16), Dock = DockStyle.Left });
            var ts = textLabel.PreferredSize;
            var tt = titleLabel != null ? titleLabel.PreferredSize : Size.Empty;
            hint.ClientSize = new Size(Math.Max(ts.Width, tt.Width) + iconWidth + 12, ts.Height + tt.Height + 12);
            hint.Location = new Point(location.X + 12, location.Y + 16);
            hint.Show();

            int delay = args.AutoHidingDelay > 0 ? args.AutoHidingDelay : AutoPopDelay;
            if (delay > 0)
            {
                hideTimer = new Timer { Interval = delay };
                hideTimer.Tick += (s, e) => HideHint();
                hideTimer.Start();
            }
        }

        public void HideHint()
        {
            if (hideTimer != null) { hideTimer.Dispose(); hideTimer = null; }
            if (hint != null) { hint.Close(); hint.Dispose(); hint = null; }
            ActiveHint = null;
        }

        static Image IconOf(ToolTipIconType t)
        {
            switch (t)
            {
                case ToolTipIconType.Information: case ToolTipIconType.Asterisk: return SystemIcons.Information.ToBitmap();
                case ToolTipIconType.Question: return SystemIcons.Question.ToBitmap();
                case ToolTipIconType.Warning: case ToolTipIconType.Exclamation: return SystemIcons.Warning.ToBitmap();
                case ToolTipIconType.Error: case ToolTipIconType.Hand: return SystemIcons.Error.ToBitmap();
                case ToolTipIconType.Application: return SystemIcons.Application.ToBitmap();
                default: return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideHint();
            base.Dispose(disposing);
        }
    }
}
