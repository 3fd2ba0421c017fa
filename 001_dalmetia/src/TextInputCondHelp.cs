/*
 * Splits search input into keywords on single spaces and drops the empty pieces that repeated,
 * leading or trailing spaces leave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public class TextInputCondHelp
    {
        /// <summary>
        /// 进行空格 分词
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetKeywordList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new List<string>();
            }
            // For example, "a  b " gives ["a","b"]; tabs and full-width spaces are not separators
            // and stay inside keywords.
            return value.Split(' ').Where(s => !string.IsNullOrEmpty(s)).ToList();
        }
    }
}
