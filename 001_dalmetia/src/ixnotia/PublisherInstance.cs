using Newtonsoft.Json.Linq;
using System;

namespace ixnotia
{
    /// <summary>
    /// Call proxy: forwards JArray.Add.
    /// </summary>
    internal static class PublisherInstance
    {
        internal static readonly Action<JArray, object> AddConfig = (array, value) => array.Add(value);

        internal static void CustomizeField(JArray array, object value, Action<JArray, object> call)
        {
            call(array, value);
        }
    }
}
