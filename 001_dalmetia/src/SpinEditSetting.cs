/*
 * Sets a SpinEdit's colours, text alignment and mouse-wheel behaviour through the static Setting.
 * The static constructor runs once, before the class is first used. It calls
 * WrapperThreadStatus.InsertParam and then three local methods whose bodies are empty.
 */
using System.Windows.Forms;               
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using dalmetia.States;

namespace dalmetia
{
    public class SpinEditSetting
    {
        private static SpinEditSetting CustomizeConnection;

        /// <summary>
        /// The editor's own colours instead of the skin's (as ComboBoxEditSetting), left-aligned
        /// text, and the mouse wheel no longer changes the value (as RepositoryItemCheckEditExtensions).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setting(SpinEdit edit)
        {
            // These Use flags make the appearance's own BackColor and ForeColor apply instead of
            // the defaults.
            edit.Properties.Appearance.Options.UseBackColor = true;
            edit.Properties.Appearance.Options.UseForeColor = true;
            // UseTextOptions must be on, or the HAlignment set on the next line is not applied.
            edit.Properties.Appearance.Options.UseTextOptions = true;
            // Near means the start side, which is the left in a left-to-right layout.
            edit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // With the wheel turned off, scrolling over the editor leaves its value unchanged.
            edit.Properties.AllowMouseWheel = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SpinEditSetting()
        {
            WrapperThreadStatus.InsertParam();
            MoveConnection();
            RateConnection();
            UpdateConnection();
        }

        /// <summary>
        /// length_param is never read, and the method returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PrepareConnection(int length_param)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddConnection()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SpinEditSetting InitConnection()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RateConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateConnection()
        {
        }
    }
}
