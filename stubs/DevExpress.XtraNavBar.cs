// Stand-in for DevExpress WinForms (XtraNavBar): only what this project's code calls; not DevExpress code.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>A navigation bar (a panel of groups and links).</summary>
    public class NavBarControl : Panel { }
}
