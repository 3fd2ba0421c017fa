/*
 * Wraps the WinForms folder and save-file dialogs, and builds paths and filter strings for
 * exported files. Both dialog methods follow one pattern: a using block disposes the dialog, and
 * the out path is the user's selection on OK or an empty string on any other result.
 * SaveFileDialogInfo carries the optional title, start folder, filter and default name that
 * OpenSaveExcelDialog copies onto its dialog. GetFilterString turns EFilterType values into the
 * description|pattern string that SaveFileDialog.Filter expects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public class IODialogHelper
    {
        /// <summary>
        /// 打开文件夹选择对话框
        /// </summary>
        public static bool OpenFolderDialog(out string path, string description = "请选择文件路径")
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                // Only OK counts as a choice; Cancel or closing the dialog falls through to the
                // empty path and false.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    path = dialog.SelectedPath;
                    return true;
                }
            }
            // An out parameter must be assigned on every path, so failure yields "" rather than
            // null; callers should test the returned bool, not the string.
            path = "";
            return false;
        }
        public static bool OpenSaveExcelDialog(out string path, SaveFileDialogInfo info)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // With a null info the dialog opens with its default settings and no preset file
                // name.
                if (info != null)
                {
                    dialog.Title = info.DialogTitle;
                    dialog.InitialDirectory = info.InitDir;
                    // Filter must consist of description|pattern pairs, as built by
                    // GetFilterString; a malformed string makes the Filter setter throw
                    // ArgumentException.
                    dialog.Filter = info.Filter;
                    dialog.FileName = info.DefaultFileName;
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    path = dialog.FileName;
                    return true;
                }
            }
            path = "";
            return false;
        }
        /// <summary>
        /// The program's data folder under the user's application data, created when missing.
        /// </summary>
        public static string GetSoftDataFullPath()
        {
            // Directory.CreateDirectory does nothing if the folder already exists and returns its
            // info either way, so this one call both ensures and locates the folder, e.g. a
            // product named "Foo" gives "%APPDATA%\Foo".
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName)).FullName;
        }
        /// <summary>
        /// Inserts the current date and time before the extension, e.g. "out.xlsx" gives
        /// "out_20240131235959.xlsx"; a folder in the name is kept.
        /// </summary>
        public static string GetOutFileNameWithDateTime(string fileName)
        {
            // A bare name such as "out.xlsx" has an empty directory part, and Path.Combine then
            // returns the new name alone; two calls within the same second produce the same name.
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + DateTime.Now.ToString("_yyyyMMddHHmmss") + Path.GetExtension(fileName));
        }
        /// <summary>
        /// 获取文件过滤条件的字符串
        /// </summary>
        /// <param name="arrFilter">添加的文件过滤器的类别数组</param>
        public static string GetFilterString(params EFilterType[] arrFilter)
        {
            // Each type maps to one description|pattern pair and the pairs are joined by "|", e.g.
            // (eFilterXLSX, eFilterAll) gives "Excel文件(*.xlsx)|*.xlsx|所有文件(*.*)|*.*". Any value
            // not matched by the earlier tests, eFilterTXT included, falls to the text-file pair;
            // passing no arguments gives an empty string, which leaves the dialog unfiltered.
            return string.Join("|", arrFilter.Select(o =>
                o == EFilterType.eFilterAll ? "所有文件(*.*)|*.*" :
                o == EFilterType.eFilterXLSX ? "Excel文件(*.xlsx)|*.xlsx" :
                o == EFilterType.eFilterXLS ? "Excel 97-2003文件(*.xls)|*.xls" :
                o == EFilterType.eFilterCSV ? "CSV文件(*.csv)|*.csv" : "文本文件(*.txt)|*.txt"));
        }
        /// <summary>
        /// Plain holder of dialog settings in which every property starts as null;
        /// OpenSaveExcelDialog copies the title, folder, filter and default name onto its dialog
        /// only when an instance is passed.
        /// </summary>
        public class SaveFileDialogInfo
        {
            private string dialogTitle;
            private string initDir;
            private string filter;
            private string defaultFileName;
            private string keyword;
            public string DialogTitle
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return dialogTitle;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    dialogTitle = value;
                }
            }
            public string InitDir
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return initDir;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    initDir = value;
                }
            }
            public string Filter
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return filter;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    filter = value;
                }
            }
            public string DefaultFileName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return defaultFileName;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    defaultFileName = value;
                }
            }
            public string Keyword
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return keyword;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    keyword = value;
                }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public SaveFileDialogInfo()
            {
            }
        }
        /// <summary>
        ///  格式化类型(后缀)
        /// </summary>
        public enum EFilterType
        {
            /// <summary>
            /// 所有文件格式 
            /// </summary>
            eFilterAll,
            /// <summary>
            /// 表格文件格式xlsx
            /// </summary>
            eFilterXLSX,
            /// <summary>
            /// 表格文件格式
            /// </summary>
            eFilterXLS,
            /// <summary>
            /// CSV格式
            /// </summary>
            eFilterCSV,
            /// <summary>
            /// TXT格式
            /// </summary>
            eFilterTXT
        }
    }
}
