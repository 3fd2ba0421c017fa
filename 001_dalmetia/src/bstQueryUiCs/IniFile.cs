using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace bstQueryUiCs
{
    /// <summary>
    /// 程序目录下的界面设置文件 bstQueryUi.ini（键=值，每行一项）
    /// </summary>
    public class IniFile
    {
        private static IniFile _Instance;
        private readonly string _Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bstQueryUi.ini");

        public static IniFile getInstance()
        {
            // Created on the first call and reused after that.
            return _Instance ?? (_Instance = new IniFile());
        }

        /// <summary>
        /// 记录打开文件对话框上一次的目录
        /// </summary>
        public void setOpenFileDirForDownLoad(string dir)
        {
            var values = Read();
            values["OpenFileDirForDownLoad"] = dir;
            // The whole file is rewritten from what Read returned. Other keys survive, but lines
            // that Read skipped are lost.
            File.WriteAllLines(_Path, values.Select(o => o.Key + "=" + o.Value));
        }

        /// <summary>
        /// 上一次记录的目录，没有记录时为空字符串
        /// </summary>
        public string getOpenFileDirForDownLoad()
        {
            // A missing file or key both give an empty string.
            return Read().TryGetValue("OpenFileDirForDownLoad", out var dir) ? dir : "";
        }

        private Dictionary<string, string> Read()
        {
            var values = new Dictionary<string, string>();
            // Lines without '=', or starting with it, are skipped. Each line splits at its first
            // '=', so a value may contain '='. A repeated key keeps its last value.
            if (File.Exists(_Path))
                foreach (var line in File.ReadAllLines(_Path).Where(o => o.IndexOf('=') > 0))
                    values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            return values;
        }
    }
}
