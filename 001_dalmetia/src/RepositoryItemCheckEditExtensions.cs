/*
 * Adds extensions for DevExpress check-edit items that turn off mouse-wheel changes and clear the
 * null text.
 */
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public static class RepositoryItemCheckEditExtensions
    {
        public static void SetXPStyle(this RepositoryItemCheckEdit item)
        {
            item.AllowMouseWheel = false;
            item.NullText = null;
        }
        public static void SettingMultiSelect(this RepositoryItemCheckEdit item)
        {
            // Apply is called directly with the item as sender, so the cast always succeeds.
            void Apply(object sender, object e) => SetXPStyle((RepositoryItemCheckEdit)sender);
            Apply(item, null);
        }
    }
}
