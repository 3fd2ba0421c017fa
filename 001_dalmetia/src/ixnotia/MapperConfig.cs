using Newtonsoft.Json.Linq;
using System;

namespace ixnotia
{
    /// <summary>
    /// Call proxy: forwards the string-to-JToken conversion.
    /// </summary>
    internal static class MapperConfig
    {
        internal static readonly Func<string, JToken> CalcObserver = value => value;

        internal static JToken CustomizeField(string value, Func<string, JToken> call)
        {
            return call(value);
        }
    }
}
