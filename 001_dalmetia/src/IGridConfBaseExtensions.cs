using System.Collections.Generic;

namespace dalmetia
{
    public static class IGridConfBaseExtensions
    {
        /// <summary>
        /// JArrGridConf の各列設定から FieldName と Width の組 (Width のない列は除く)
        /// </summary>
        public static IEnumerable<KeyValuePair<string, int>> GetColumnWidthConfigs(this IGridConfBase conf)
        {
            foreach (var col in conf.JArrGridConf)
            {
                // A column missing either key is skipped, so a null never reaches the string or
                // int cast.
                if (col[ColumnConf.FieldName] == null || col[ColumnConf.Width] == null) continue;
                yield return new KeyValuePair<string, int>((string)col[ColumnConf.FieldName], (int)col[ColumnConf.Width]);
            }
        }
    }
}
