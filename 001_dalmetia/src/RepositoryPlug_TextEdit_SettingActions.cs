using DevExpress.XtraEditors.Repository;
using System;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class RepositoryPlug_TextEdit_SettingActions
    {
        /// <summary>
        /// pred has no default and must always be passed; proc is optional and is null when
        /// omitted. Both get the editor: pred on validating, then proc when the value is valid
        /// (no handler cancelled the validation).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SettingValidActions(this RepositoryItemTextEdit last, Action<object> pred, Action<object> proc = null)
        {
            last.Validating += (o, e) =>
            {
                pred(o);
                if (!e.Cancel && proc != null)
                    proc(o);
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DefineOrder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CallOrder()
        {
            return true;
        }
    }
}
