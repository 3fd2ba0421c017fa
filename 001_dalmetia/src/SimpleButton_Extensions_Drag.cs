/*
 * Lets a SimpleButton accept files dragged onto it. Each Bind call creates a handler object that
 * holds the caller's filter and action, turns on AllowDrop and hooks the button's DragEnter and
 * DragDrop. DragEnter allows the drag only when file paths are present; DragDrop reads the path
 * array and passes it to the filter and then the action. The single-file variant checks and
 * delivers each path on its own, while the list variant checks and delivers the whole drop at
 * once. The handlers keep no state beyond their two delegates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using dalmetia.States;

namespace dalmetia
{
    public static class SimpleButton_Extensions_Drag
    {
        /// <summary>
        /// Single-file variant. filter takes one path and returns a bool, and onFile takes one path: it
        /// runs once for each dropped path that filter accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this SimpleButton button,
            Func<string, bool> filter,
            Action<string> onFile)
        {
            // A new handler is made on each call, so binding the same button twice hooks two
            // handlers, and each accepted file is delivered twice.
            DragFileHandler handler = new DragFileHandler();
            handler.m_Filter = filter;
            handler.m_OnFile = onFile;
            // Without AllowDrop the button raises neither DragEnter nor DragDrop.
            button.AllowDrop = true;
            // DragEnter must set an effect other than None, or the drop is refused and DragDrop is
            // never raised.
            button.DragEnter += handler.OnDragEnter;
            button.DragDrop += handler.OnDragDrop;
        }

        private sealed class DragFileHandler
        {
            public Func<string, bool> m_Filter;
            public Action<string> m_OnFile;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDragEnter(object sender, DragEventArgs e)
            {
                // Only file drops are accepted.
                e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDragDrop(object sender, DragEventArgs e)
            {
                // The file-drop format holds a string array of paths. GetData gives null when it
                // is absent, and in that case the method returns before the filter is called.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files == null)
                    return;
                // Paths are handled in array order. If "a.txt" and "b.png" are dropped and the
                // filter accepts only names ending in ".txt", onFile runs once, with "a.txt".
                foreach (string file in files)
                {
                    // m_Filter and m_OnFile are called with no null check, so both delegates must
                    // be non-null when a drop arrives.
                    if (m_Filter(file))
                        m_OnFile(file);
                }
            }
            private static DragFileHandler VisitSchema;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetupSchema()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ComputeSchema()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool EnableSchema()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileHandler ResetSchema()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DestroySchema()
            {
            }
        }

        /// <summary>
        /// List variant. filter and onFiles each get all dropped paths together as one
        /// List&lt;string&gt;, not one call per file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFileList(this SimpleButton button,
            Func<List<string>, bool> filter,
            Action<List<string>> onFiles)
        {
            DragFileListHandler handler = new DragFileListHandler();
            handler.m_Filter = filter;
            handler.m_OnFiles = onFiles;
            button.AllowDrop = true;
            button.DragEnter += handler.OnDragEnter;
            button.DragDrop += handler.OnDragDrop;
        }

        private sealed class DragFileListHandler
        {
            public Func<List<string>, bool> m_Filter;
            public Action<List<string>> m_OnFiles;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDragEnter(object sender, DragEventArgs e)
            {
                // This is the same test as in the single-file handler: when file paths are present
                // the effect is All, otherwise None.
                e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
            }

            /// <summary>
            /// The whole drop goes to the action only when the filter accepts it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDragDrop(object sender, DragEventArgs e)
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files == null)
                    return;
                // A fresh list copies the paths, so the filter and onFiles share one list per
                // drop. Any change the filter makes to that list is what onFiles receives.
                List<string> list = new List<string>(files);
                // It is all or nothing. If "a.txt" and "b.png" are dropped and the filter requires
                // every path to end in ".txt", onFiles is not called at all. An empty path array
                // still reaches the filter as an empty list.
                if (m_Filter(list))
                    m_OnFiles(list);
            }
            internal static DragFileListHandler TestSchema;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void MapSchema()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SetSchema()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileListHandler FlushSchema()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CallSchema()
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SimpleButton_Extensions_Drag()
        {
            // Runs once, before the class is first used: InsertParam first, then three local
            // methods whose bodies are empty.
            WrapperThreadStatus.InsertParam();
            PrintConnection();
            PopConnection();
            ForgotConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PopConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForgotConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LogoutConnection()
        {
            // Returns true without reading any state.
            return true;
        }
    }
}
