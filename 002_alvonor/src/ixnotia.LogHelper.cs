using System;
using System.IO;

namespace ixnotia
{
    public class LogHelper
    {
        /// <summary>
        /// 追加到程序目录下 log\名称.log
        /// </summary>
        public static void Append(string name, string text)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, name + ".log"), text);
        }
    }
}
