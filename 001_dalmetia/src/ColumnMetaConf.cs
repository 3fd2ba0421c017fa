/*
 * Defines string constants for per-column settings: field name, standard and shown captions, a
 * checked flag, footer statistic, fixed and edit flags, DotRound, and default, maximum and minimum
 * widths. The class keeps no instance state. Its internal static members take no arguments and
 * return either nothing or a fixed value (true or null).
 */
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class ColumnMetaConf
    {
        /// <summary>
        /// Each constant's value is the same as its identifier, so nameof(FieldName) and FieldName
        /// give the same text.
        /// </summary>
        public const string FieldName = "FieldName";

        public const string StdCaption = "StdCaption";

        public const string ShowCaption = "ShowCaption";

        public const string IsChecked = "IsChecked";

        public const string FooterStat = "FooterStat";

        public const string IsFixedCol = "IsFixedCol";

        public const string IsEditCol = "IsEditCol";

        public const string DotRound = "DotRound";

        public const string DefWidth = "DefWidth";

        public const string MaxWidth = "MaxWidth";

        public const string MinWidth = "MinWidth";

        public const string Name = "Name";

        private static ColumnMetaConf PatchDescriptor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnMetaConf()
        {
        }

        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ManageDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ColumnMetaConf StopDescriptor()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectDescriptor()
        {
        }
        #endregion
    }

}
