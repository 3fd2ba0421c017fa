// Stand-in for DevExpress WinForms (XtraBars, XtraBars.Docking, XtraBars.Navigation): only what this project's code calls; not DevExpress code.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A panel of controls shown as a popup: ShowPopup puts it in a borderless form at a screen point,
    /// HidePopup (or a click outside) closes it.
    /// </summary>
    public class PopupControlContainer : PanelControl
    {
        Form host;

        public PopupControlContainer() { Visible = false; }

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            var f = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ControlBox = false,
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
            f.Deactivate += (s, e) => { if (host == f) HidePopup(); };
            host = f;
            f.Show();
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
    public class DockManager : Component { }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A panel showing one of its pages at a time.</summary>
    public class NavigationFrame : Panel { }
}
