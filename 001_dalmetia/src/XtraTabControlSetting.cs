/*
 * Sets close buttons on an XtraTabControl's pages by position, using a snapshot of the pages taken
 * when Setting runs and skipping the current first page.
 */
using DevExpress.Utils;
using DevExpress.XtraTab;
using System.Linq;

namespace dalmetia
{
    public class XtraTabControlSetting
    {
        public static void Setting(XtraTabControl tabControl, bool applyNow = true)
        {
            var pages = tabControl
                .TabPages
                .Cast<XtraTabPage>()
                .Select((o, index) => new { o, index })
                .ToArray();
            void SetCloseButtons(object sender, System.EventArgs e)
            {
                // With no pages, TabPages[0] throws, so applyNow needs at least one page.
                var first = tabControl.TabPages[0];
                var query = pages.Where(w => w.o != first).ToArray();
                foreach (var item in query)
                {
                    // With four pages, index 2 shows a close button, while indexes 1 and 3 hide
                    // it.
                    var showClose = item.index % 2 == 0;
                    item.o.ShowCloseButton = showClose ?
                        DefaultBoolean.True : DefaultBoolean.False;
                }
            }
            if (applyNow)
                SetCloseButtons(null, null);
        }
    }
}
