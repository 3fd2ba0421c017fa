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
        public static void SetOffset(this XtraForm instance, int position_ivk = 60, int dicID = 60)
        {
            instance.StartPosition = FormStartPosition.Manual;
            instance.Location = new System.Drawing.Point(instance.Left + position_ivk, instance.Top + dicID);
        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control; Escape closes the form.
        /// </summary>
        public static void SetEscExist(this Form def)
        {
            def.KeyPreview = true;
            def.KeyDown += InterruptProccesor;
        }

        private static void InterruptProccesor(object i, object token)
        {
            if (((KeyEventArgs)token).KeyCode == Keys.Escape)
                ((Form)i).Close();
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
