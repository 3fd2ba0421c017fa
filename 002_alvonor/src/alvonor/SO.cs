using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace alvonor
{
    /// <summary>
    /// 用DataRow或DataReader的当前行填充模型
    /// </summary>
    public static class SO
    {
        /// <summary>
        /// columns[j]是源第j列的名字(null为不要的列)。与之同名的可写公共属性取该列的值并转成属性的类型,
        /// DBNull保留默认值。normalised为真时属性名也去掉下划线并小写后再比较。
        /// </summary>
        public static void ClassList_Solution<T>(T model, List<string> columns, object source, bool normalised = false)
        {
            foreach (var p in typeof(T).GetProperties().Where(o => o.CanWrite))
            {
                int j = columns.IndexOf(normalised ? p.Name.Replace("_", "").ToLower() : p.Name);
                object v = j < 0 ? DBNull.Value : source is DataRow ? ((DataRow)source)[j] : ((IDataRecord)source)[j];
                if (v != DBNull.Value)
                    p.SetValue(model, Convert.ChangeType(v, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType), null);
            }
        }

        /// <summary>
        /// 列名表;不在字段表fields(逗号分隔,同CreateSql.GetSelectSql的fields,""为全部)中的列记为null
        /// </summary>
        internal static List<string> Columns(IEnumerable<string> names, string fields)
        {
            var wanted = (fields ?? "").Split(',').Select(f => f.Trim().Trim('[', ']'));
            return names.Select(n => string.IsNullOrEmpty(fields) || wanted.Contains(n, StringComparer.OrdinalIgnoreCase) ? n : null).ToList();
        }
    }
}
