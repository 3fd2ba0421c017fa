// Stand-in for DevExpress WinForms (XtraBars, XtraBars.Docking, XtraBars.Navigation): only what this project's code calls; not DevExpress code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    /// <summary>The component that bars and popups of a form belong to.</summary>
    public class BarManager : Component
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
    }

    /// <summary>
    /// A panel of controls shown as a popup: ShowPopup puts it in a borderless form at a screen point,
    /// HidePopup (or a click outside when CloseOnOuterMouseClick) closes it.
    /// </summary>
    public class PopupControlContainer : PanelControl
    {
        Form host;

        public PopupControlContainer() { Visible = false; }

        public BarManager Manager { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public bool IsPopupOpen { get { return host != null; } }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            var f = new Form
            {
                FormBorderStyle = ShowSizeGrip ? FormBorderStyle.SizableToolWindow : FormBorderStyle.None,
                ControlBox = ShowCloseButton,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                Text = "",
            };
            restoreSize = Size;
            Parent = f;
            Dock = DockStyle.Fill;
            Visible = true;
            f.ClientSize = restoreSize;
            f.Location = screenPoint;
            f.FormClosing += (s, e) => { if (host == f) Detach(); };
            f.Deactivate += (s, e) => { if (host == f && (CloseOnOuterMouseClick || CloseOnLostFocus)) HidePopup(); };
            host = f;
            var owner = Manager != null && Manager.Form != null ? Manager.Form.FindForm() : null;
            if (owner != null) f.Show(owner); else f.Show();
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void HidePopup()
        {
            var f = host;
            if (f == null) return;
            Detach();
            f.Close();
            f.Dispose();
        }

        Size restoreSize;

        void Detach()
        {
            host = null;
            Parent = null;
            Visible = false;
            Dock = DockStyle.None;
            Size = restoreSize;
            CloseUp?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HidePopup();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The component that dock panels of a form belong to.</summary>
    public class DockManager : Component
    {
        public ContainerControl Form { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A panel showing one of its pages at a time.</summary>
    public class NavigationFrame : Panel
    {
    }
}
