namespace ixnotia
{
    /// <summary>
    /// 按名称读写对象的公共属性（反射）
    /// </summary>
    public static class ObjectPropertyExtensions
    {
        /// <summary>
        /// 没有该属性时返回 default(T)
        /// </summary>
        public static T GetPropertyValue<T>(this object obj, string name)
        {
            var property = obj.GetType().GetProperty(name);
            return property == null ? default(T) : (T)property.GetValue(obj, null);
        }

        /// <summary>
        /// 按名称设置属性值
        /// </summary>
        public static void SetPropertyValue(this object obj, string name, object value)
        {
            obj.GetType().GetProperty(name).SetValue(obj, value, null);
        }
    }
}
