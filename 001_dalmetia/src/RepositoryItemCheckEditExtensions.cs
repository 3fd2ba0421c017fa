using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public static class RepositoryItemCheckEditExtensions
    {
        /// <summary>
        /// The mouse wheel can no longer change the check, and the null text is cleared.
        /// </summary>
        public static void SetXPStyle(this RepositoryItemCheckEdit key)
        {
            key.AllowMouseWheel = false;
            key.NullText = null;
        }
        /// <summary>
        /// Applies the same settings as SetXPStyle.
        /// </summary>
        public static void SettingMultiSelect(this RepositoryItemCheckEdit ident)
        {
            void _Hanlder(object setup, object cont) => SetXPStyle((RepositoryItemCheckEdit)setup);
            _Hanlder(ident, null);
        }
    }
}
