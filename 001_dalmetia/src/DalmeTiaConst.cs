/*
 * Holds a shared grid column name and extension methods that run an action while a DevExpress
 * control is locked. The layout control and ButtonEdit are held between BeginInit and EndInit; the
 * button is disabled. Each has a sync and an async form, and finally blocks release the lock even
 * when the action throws.
 */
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
        public static void DoLockedTask(this DevExpress.XtraLayout.LayoutControl layoutControl, Action act) {
            layoutControl.BeginInit();
            try { act(); } finally { layoutControl.EndInit(); }
        }
        /// <summary>
        /// BeginInit stays in effect across every await inside act; EndInit runs once the task
        /// completes or faults.
        /// </summary>
        public static async System.Threading.Tasks.Task DoLockedTaskAsync(this DevExpress.XtraLayout.LayoutControl layoutControl, Func<System.Threading.Tasks.Task> act) {
            layoutControl.BeginInit();
            try { await act(); } finally { layoutControl.EndInit(); }
        }
    }
    public static class SimpleButton_Extensions_Locked {
        public static void DoLockedTask(this DevExpress.XtraEditors.SimpleButton button, Action act) {
            button.Enabled = false;
            // Always re-enables, so a button that was disabled beforehand ends up enabled.
            try { act(); } finally { button.Enabled = true; }
        }
        public static async System.Threading.Tasks.Task DoLockedTaskAsync(this DevExpress.XtraEditors.SimpleButton button, Func<System.Threading.Tasks.Task> act) {
            bool wasEnabled;
            // Records the prior state so a button disabled before the call stays disabled
            // afterward.
            wasEnabled = button.Enabled;
            button.Enabled = false;
            try { await act(); } finally { button.Enabled = wasEnabled; }
        }
    }
    public static class ButtonEdit_Extensions_LockedTask {
        public static void DoLockedTask(this DevExpress.XtraEditors.ButtonEdit buttonEdit, Action act) {
            buttonEdit.BeginInit();
            try { act(); } finally { buttonEdit.EndInit(); }
        }
        public static async System.Threading.Tasks.Task DoLockedTaskAsync(this DevExpress.XtraEditors.ButtonEdit buttonEdit, Func<System.Threading.Tasks.Task> act) {
            buttonEdit.BeginInit();
            try { await act(); } finally { buttonEdit.EndInit(); }
        }
    }
}
