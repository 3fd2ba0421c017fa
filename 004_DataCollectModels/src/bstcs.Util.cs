using System;

namespace bstcs.Util
{
    /// <summary>
    /// 表名
    /// </summary>
    public class TableAttribute : Attribute
    {
        public string Name { get; }
        public TableAttribute(string name) { Name = name; }
    }

    /// <summary>
    /// 主键名
    /// </summary>
    public class PrimaryKeyAttribute : Attribute
    {
        public string Name { get; }
        public PrimaryKeyAttribute(string name) { Name = name; }
    }

    /// <summary>
    /// 字符数上限,0为不限
    /// </summary>
    public class CharsCountLimitAttribute : Attribute
    {
        public int Limit { get; }
        public CharsCountLimitAttribute(int limit) { Limit = limit; }
    }

    /// <summary>
    /// 来源表
    /// </summary>
    public class ComeFromAttribute : Attribute
    {
        public string Table { get; }
        public ComeFromAttribute(string table) { Table = table; }
    }

    /// <summary>
    /// 来源字段
    /// </summary>
    public class ComeFieldAttribute : Attribute
    {
        public string Field { get; }
        public ComeFieldAttribute(string field) { Field = field; }
    }

    /// <summary>
    /// 是否改过名
    /// </summary>
    public class HasNewNameAttribute : Attribute
    {
        public bool Value { get; }
        public HasNewNameAttribute(bool value) { Value = value; }
    }

    /// <summary>
    /// 备注
    /// </summary>
    public class RemarkAttribute : Attribute
    {
        public string Text { get; }
        public RemarkAttribute(string text) { Text = text; }
    }

    public class DateTimeEx
    {
        /// <summary>
        /// 当前本地时间,格式 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string GetCurrTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
