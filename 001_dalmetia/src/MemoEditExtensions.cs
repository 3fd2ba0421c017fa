/*
 * Moves text between a DevExpress MemoEdit and lists of lines, and wires drag-and-drop of files
 * and folders onto a memo. GetContentList splits the text on any line ending and keeps only
 * trimmed, non-blank lines. SetContentList writes a list back with CRLF between items. The two
 * BindEvent methods add DragEnter and DragDrop handlers that draw a drop hint, accept only
 * file-drop data and filter the dropped paths. They then hand the kept paths to a callback, either
 * as a comma-joined string or as a list.
 */
using System;
using System.Collections.Generic; 
using DevExpress.XtraEditors;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace dalmetia
{
    public static class MemoEditExtensions
    {
        /// <summary>
        /// 获取MemoEdit多行文本框里的内容并以数组形式返回
        /// </summary>
        /// <param name="memo"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetContentList(this MemoEdit memo)
        {
            var sourceText = memo.Text.Trim();


            var list = new List<string>();


            if (!string.IsNullOrWhiteSpace(sourceText))
            {
                // Example: "a\r\n\r\n b " trims to "a\r\n\r\n b", splits into "a", "", " b" and
                // yields ["a", "b"].
                var splitArray = sourceText.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
                for (int i = 0; i < splitArray.Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(splitArray[i])) continue;
                    list.Add(splitArray[i].Trim());
                }
            }

            return list;
        }

        /// <summary>
        /// 自动将一个List数据赋值到MemoEdit多行文本控件
        /// </summary>
        /// <param name="memo"></param>
        /// <param name="list"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetContentList(this MemoEdit memo, List<string> list)
        {
            // An empty list gives empty text; items are written as they are, so a later
            // GetContentList trims them and drops blank ones.
            memo.Text = string.Join("\r\n", list);
        }


        /// <summary>
        /// 绑定MemoEdit多行文本编辑框事件-拖放文件,此函数的目的是自动获取拖放到MemoEdit里的文件路径
        /// </summary>
        /// <param name="memo"></param>
        /// <param name="filterFunc">拖放过来的文件路径的过滤器,返回true,则拖放过来的文件路径有效</param>
        /// <param name="draged">返回所有拖放过来的有效路径内容字符串用逗号分开</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this MemoEdit memo, Func<string, bool> filterFunc, Action<string> draged)
        {
            memo.DragEnter += new DragEventHandler((s, e) =>
            {
                // The hint is drawn straight onto the memo surface with caption styling; it is not
                // part of the control's own painting, so it stays only until the memo next
                // repaints.
                System.Windows.Forms.VisualStyles.VisualStyleRenderer r = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Window.Caption.Active);
                Graphics g = memo.CreateGraphics();
                r.DrawText(g, new Rectangle(0, 0, memo.Width, memo.Height), "释放鼠标添加拖入文件夹或文件", false,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                g.Dispose();

                // Only file-drop data gets a non-None effect; other drags show the no-drop cursor
                // and do not raise DragDrop.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.All;
                else
                    e.Effect = DragDropEffects.None;
            });

            //被拖拽对象数据交给dragList对象.  
            memo.DragDrop += (s, e) =>
            {
                string[] files = (string[])(e.Data.GetData(DataFormats.FileDrop));
                // GetData returns null when no file list is present, so this return also covers
                // drops without file data.
                if (files == null || files.Length == 0) return;

                var dragedList = new List<string>();

                for (var i = 0; i <= files.Length - 1; i++)
                {
                    if (filterFunc(files[i]))
                    {
                        dragedList.Add(files[i]); //获取选择文件路径
                    }
                    // Folders are kept whether or not filterFunc accepts them, once each.
                    else if (Directory.Exists(files[i]))//如果拖拽的文件夹
                    {
                        dragedList.Add(files[i]);
                    }

                }

                var resultString = string.Join(",", dragedList);

                draged.Invoke(resultString);
            };
        }



        /// <summary>
        /// 绑定MemoEdit多行文本编辑框事件-拖放文件,此函数的目的是自动获取拖放到MemoEdit里的文件路径
        /// </summary>
        /// <param name="memo"></param>
        /// <param name="filterFunc">拖放过来的文件路径的过滤器,返回true,则拖放过来的文件路径有效</param>
        /// <param name="dragedList">返回所有拖放过来的有效路径以List<String>返回</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFileList(this MemoEdit memo, Func<List<string>, bool> filterFunc, Action<List<string>> dragedList)
        {
            // Same drop hint and the same effect rule as in BindEvent_DragFile.
            memo.DragEnter += new DragEventHandler((s, e) =>
            {
                System.Windows.Forms.VisualStyles.VisualStyleRenderer r = new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Window.Caption.Active);
                Graphics g = memo.CreateGraphics();
                r.DrawText(g, new Rectangle(0, 0, memo.Width, memo.Height), "释放鼠标添加拖入文件夹或文件", false,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                g.Dispose();

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    e.Effect = DragDropEffects.All;
                else
                    e.Effect = DragDropEffects.None;
            });

            //被拖拽对象数据交给dragList对象.  
            memo.DragDrop +=(s, e) =>
            {
                string[] files = (string[])(e.Data.GetData(DataFormats.FileDrop));
                if (files == null || files.Length == 0) return;

                var resultList = new List<string>();

                for (var i = 0; i <= files.Length - 1; i++)
                {
                    // The filter gets a new one-item list for each path, so it judges paths one at
                    // a time rather than the whole drop together.
                    if (filterFunc(new List<string>() { files[i] }))
                    {
                        resultList.Add(files[i]); //获取选择文件路径
                    }
                    else if (Directory.Exists(files[i]))//如果拖拽的文件夹
                    {
                        // A folder the filter rejects is still kept, as in BindEvent_DragFile.
                        resultList.Add(files[i]);
                    }

                }

                // The list is passed on even when empty; each drop builds a new list, so the
                // callback may keep it.
                dragedList.Invoke(resultList);
            };
        }
    }
}
