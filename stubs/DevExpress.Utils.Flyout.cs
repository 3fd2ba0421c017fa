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
        public Collection<object> Buttons { get; } = new Collection<object>();
    }

    /// <summary>
    /// A panel shown on demand: ShowPopup puts it at the top centre of OwnerControl; ShowBeakForm shows it in a
    /// borderless form beside a screen point with a beak pointing there. Its FlyoutPanelControl shows its Text.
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

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(true); } }

        public void ShowPopup()
        {
            var owner = OwnerControl;
            if (owner == null || owner == this) return;
            HideBeakForm();
            if (Parent != owner) Parent = owner;
            Location = new Point(Math.Max(0, (owner.ClientSize.Width - Width) / 2), 0);
            Visible = true;
            BringToFront();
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
                beakForm.FormClosed += (s, e) => beakForm = null;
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
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && beakForm != null) HideBeakForm();
            base.Dispose(disposing);
        }
    }

    /// <summary>The content panel of a FlyoutPanel: it shows the panel's Text while no label in the panel shows a text of its own.</summary>
    public class FlyoutPanelControl : PanelControl
    {
        public FlyoutPanel FlyoutPanel { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var p = FlyoutPanel;
            if (p == null || string.IsNullOrEmpty(p.Text) || ShowsText(p)) return;
            var fore = p.Appearance.Options.UseForeColor && !p.Appearance.ForeColor.IsEmpty ? p.Appearance.ForeColor : p.ForeColor;
            using (var sf = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(fore))
                e.Graphics.DrawString(p.Text, p.Appearance.Options.UseFont ? p.Appearance.GetFont() : p.Font, b, Rectangle.Inflate(ClientRectangle, -4, -4), sf);
        }

        static bool ShowsText(Control c)
        {
            return c.Controls.Cast<Control>().Any(o => o is Label && o.Visible && o.Text.Length > 0 || ShowsText(o));
        }
    }

    public class BaseToolTipItem
    {
        public virtual string Text { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }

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
        internal string Body { get { return string.Join(Environment.NewLine, Items.Where(i => !(i is ToolTipTitleItem)).Select(i => i.Text)); } }
    }

    /// <summary>Shows hints on demand in a small borderless window below the mouse; it hides after AutoPopDelay ms or on HideHint.</summary>
    public class ToolTipController : Component
    {
        const int AutoPopDelay = 5000;
        Form hint;
        Timer hideTimer;

        public void ShowHint(string toolTip, string title)
        {
            HideHint();
            var location = Control.MousePosition;
            hint = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, BackColor = SystemColors.Info, Text = title ?? "", Padding = new Padding(6) };
            var textLabel = new Label { Name = "hintText", Text = toolTip ?? "", AutoSize = true, ForeColor = SystemColors.InfoText, MaximumSize = new Size(400, 0), Dock = DockStyle.Top };
            hint.Controls.Add(textLabel);
            Label titleLabel = null;
            if (!string.IsNullOrEmpty(title))
            {
                titleLabel = new Label { Name = "hintTitle", Text = title, AutoSize = true, ForeColor = SystemColors.InfoText, Font = new Font(Control.DefaultFont, FontStyle.Bold), Dock = DockStyle.Top };
                hint.Controls.Add(titleLabel);
            }
            var ts = textLabel.PreferredSize;
            var tt = titleLabel != null ? titleLabel.PreferredSize : Size.Empty;
            hint.ClientSize = new Size(Math.Max(ts.Width, tt.Width) + 12, ts.Height + tt.Height + 12);
            hint.Location = new Point(location.X + 12, location.Y + 16);
            hint.Show();

            hideTimer = new Timer { Interval = AutoPopDelay };
            hideTimer.Tick += (s, e) => HideHint();
            hideTimer.Start();
        }

        public void HideHint()
        {
            if (hideTimer != null) { hideTimer.Dispose(); hideTimer = null; }
            if (hint != null) { hint.Close(); hint.Dispose(); hint = null; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideHint();
            base.Dispose(disposing);
        }
    }
}
