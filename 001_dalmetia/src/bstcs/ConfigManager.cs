using System;
using System.Collections.Generic;
using System.IO;

namespace bstcs
{
    /// <summary>
    /// 读取随程序发布的设置文件 CommonSettings.ini（程序目录下，[节] 与 键=值 行）
    /// </summary>
    public class ConfigManager
    {
        public static CommonSection GetCommonSection(string name)
        {
            var section = new CommonSection();
            string current = null;
            // The file is read on every call, and a missing file throws.
            foreach (var raw in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonSettings.ini")))
            {
                // Trimming lets indented headers and keys still match.
                var line = raw.Trim();
                // Section names compare exactly and case-sensitively. Key and value are trimmed,
                // and a repeated key keeps its last value. A null name selects the lines before
                // the first header.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == name && line.IndexOf('=') > 0)
                    section.Values[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return section;
        }
    }

    public class CommonSection
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        /// <summary>
        /// 节中没有该键时抛出 KeyNotFoundException
        /// </summary>
        public T GetSet<T>(string key)
        {
            // Convert.ChangeType throws when the text cannot become T, for example "abc" as int.
            return (T)Convert.ChangeType(Values[key], typeof(T));
        }
    }
}
