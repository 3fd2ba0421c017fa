using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public static class XtraFormExtensions
    {
        static XtraFormExtensions()
        {
            States.WrapperThreadStatus.InsertParam();
            States.WrapperThreadStatus.DisableParam();
            States.WrapperThreadStatus.InvokeParam();
            MoveAccount();
        }

        /// <summary>
        /// Both offsets default to 60; the form is placed that far right of and below where it is
        /// now, and keeps that place when shown.
        /// </summary>
        public static void SetOffset(this XtraForm form, int offsetX = 60, int offsetY = 60)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(form.Left + offsetX, form.Top + offsetY);
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control; Escape closes the form.
        /// </summary>
        public static void SetEscExist(this Form form)
        {
            form.KeyPreview = true;
            form.KeyDown += OnFormKeyDown;
        }

        private static void OnFormKeyDown(object sender, object e)
        {
            if (((KeyEventArgs)e).KeyCode == Keys.Escape)
                ((Form)sender).Close();
        }

        internal static bool PrepareAccount()
        {
            return true;
        }

        internal static void MoveAccount()
        {
        }
    }
}
