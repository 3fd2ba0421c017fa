using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace dalmetia {
    public class DalmeTiaConst {
        public const string CheckedColumnFieldName = "bUIChecked";
    }
    public static class LayoutControl_Extensions_LockedTask {
        /// <summary>
        /// Wraps the action in BeginInit/EndInit so the layout control applies all changes together
        /// once act returns or throws.
        /// </summary>
        public static void DoLockedTask(this DevExpress.XtraLayout.LayoutControl layoutControl1, Action act) {
            layoutControl1.BeginInit();
            try { act(); } finally { layoutControl1.EndInit(); }
        }
        /// <summary>
        /// EndInit runs only after the awaited task completes, so the layout stays suspended across
        /// every await inside act.
        /// </summary>
        public static async System.Threading.Tasks.Task DoLockedTaskAsync(this DevExpress.XtraLayout.LayoutControl layoutControl1, Func<System.Threading.Tasks.Task> act) {
            layoutControl1.BeginInit();
            try { await act(); } finally { layoutControl1.EndInit(); }
        }
    }
    public static class SimpleButton_Extensions_Locked {
        public static void DoLockedTask(this DevExpress.XtraEditors.SimpleButton button1, Action act) {
            button1.Enabled = false;
            try { act(); } finally { button1.Enabled = true; }
        }
        /// <summary>
        /// Restores the button's prior Enabled state, so a button that was already disabled stays
        /// disabled; the synchronous overload sets it to true instead.
        /// </summary>
        public static async System.Threading.Tasks.Task DoLockedTaskAsync(this DevExpress.XtraEditors.SimpleButton button1, Func<System.Threading.Tasks.Task> act) {
            bool wasEnabled;
            wasEnabled = button1.Enabled;
            button1.Enabled = false;
            try { await act(); } finally { button1.Enabled = wasEnabled; }
        }
    }
    public static class ButtonEdit_Extensions_LockedTask {
        public static void DoLockedTask(this DevExpress.XtraEditors.ButtonEdit button1, Action act) {
            button1.BeginInit();
            try { act(); } finally { button1.EndInit(); }
        }
        public static async System.Threading.Tasks.Task DoLockedTaskAsync(this DevExpress.XtraEditors.ButtonEdit button1, Func<System.Threading.Tasks.Task> act) {
            button1.BeginInit();
            try { await act(); } finally { button1.EndInit(); }
        }
    }
}
