using DevExpress.XtraEditors.Repository;
using System;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class RepositoryPlug_TextEdit_SettingActions
    {
        /// <summary>
        /// onValidating has no default and must always be passed; onValid is optional and is null
        /// when omitted. Both get the editor: onValidating on validating, then onValid when the
        /// value is valid (no handler cancelled the validation).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SettingValidActions(this RepositoryItemTextEdit item, Action<object> onValidating, Action<object> onValid = null)
        {
            item.Validating += (o, e) =>
            {
                onValidating(o);
                if (!e.Cancel && onValid != null)
                    onValid(o);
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
