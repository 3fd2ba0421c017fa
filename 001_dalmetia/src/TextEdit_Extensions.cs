/*
 * Adds three bindings to a DevExpress TextEdit. For the Enter key, a handler made per call reads
 * the editor's text when Enter is pressed and passes it on. For a file drop, a handler made per
 * call filters the dropped paths and passes the accepted ones as one comma-joined string. For the
 * input language, one shared handler is created by SwitchInputHandler's static constructor and
 * reused through the static EnterHandler delegate. Whenever a bound editor gains focus, it
 * switches to the first installed English layout.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using dalmetia.Shared;
using dalmetia.States;

namespace dalmetia
{
    public static class TextEdit_Extensions
    {
        /// <summary>
        /// onEnter takes one string, the editor's text when Enter is pressed. Each call builds its own
        /// binding, so two calls on one editor give two separate handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_EnterDoSomething(this TextEdit edit,
            Action<string> onEnter
        )
        {
            EnterKeyHandler handler = new EnterKeyHandler();
            handler.m_OnEnter = onEnter;
            // The editor itself is kept, so its text is read when the key is pressed, not captured
            // once at bind time.
            handler.m_Edit = edit;
            edit.KeyDown += handler.OnKeyDown;
        }

        private sealed class EnterKeyHandler
        {
            public Action<string> m_OnEnter;
            public TextEdit m_Edit;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnKeyDown(object sender, KeyEventArgs e)
            {
                // KeyCode holds the key without modifiers, so Shift+Enter and Ctrl+Enter also
                // trigger the callback.
                if (e.KeyCode == Keys.Enter)
                    m_OnEnter(m_Edit.Text);
            }
            internal static EnterKeyHandler CountSchema;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RunRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CalcRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool DefineSchema()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static EnterKeyHandler RevertSchema()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResolveRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SortRule()
            {
            }
        }

        /// <summary>
        /// As MemoEditExtensions.BindEvent_DragFile: onFiles gets the accepted paths joined with ','.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_DragFile(this TextEdit edit, Func<string, bool> filter,
            Action<string> onFiles
        )
        {
            DragFileHandler handler = new DragFileHandler();
            handler.m_Filter = filter;
            handler.m_OnFiles = onFiles;
            // Both AllowDrop and a DragEnter effect other than None are needed for DragDrop to be
            // raised.
            edit.AllowDrop = true;
            edit.DragEnter += handler.OnDragEnter;
            edit.DragDrop += handler.OnDragDrop;
        }

        private sealed class DragFileHandler
        {
            public Func<string, bool> m_Filter;
            public Action<string> m_OnFiles;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDragEnter(object sender, DragEventArgs e)
            {
                e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnDragDrop(object sender, DragEventArgs e)
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // A null or empty path array returns without calling onFiles.
                if (files == null || files.Length == 0)
                    return;
                // FindAll keeps the dropped order, and Join puts "," between the entries. With
                // "a.txt" and "b.png" and a filter that accepts both, the result is "a.txt,b.png".
                // If only "a.txt" is accepted, it is "a.txt". If none are accepted, onFiles still
                // runs, with an empty string.
                m_OnFiles(string.Join(",", Array.FindAll(files, f => m_Filter(f))));
            }
            private static DragFileHandler CloneRule;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DragFileHandler()
            {
                // Runs once, before this handler class is first used. It calls InsertParam, then
                // LoginRule, QueryRule and DisableRule, whose bodies are empty.
                WrapperThreadStatus.InsertParam();
                LoginRule();
                QueryRule();
                DisableRule();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void QueryRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ExcludeRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool PostRule()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DragFileHandler AwakeRule()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LoginRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisableRule()
            {
            }
        }

        /// <summary>
        /// Takes no callback. The same shared handler serves every editor bound this way: entering
        /// the editor switches the input language to English.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_SwitchToEnglishInput(this TextEdit edit)
        {
            // Reading EnterHandler runs SwitchInputHandler's static constructor first, so Instance
            // is already set when the next line reads it. The delegate is created once and reused
            // for every editor.
            if (SwitchInputHandler.EnterHandler == null)
                SwitchInputHandler.EnterHandler = SwitchInputHandler.Instance.OnEnter;
            // Each call adds the handler again, so binding one editor twice runs the switch twice
            // on each Enter event.
            edit.Enter += SwitchInputHandler.EnterHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextEdit_Extensions()
        {
            // The order is fixed: InsertParam first, then VerifyConnection, RegisterConnection and
            // InterruptConnection, whose bodies are empty.
            WrapperThreadStatus.InsertParam();
            VerifyConnection();
            RegisterConnection();
            InterruptConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IncludeConnection()
        {
            // Returns true without reading any state.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InterruptConnection()
        {
        }

        /// <summary>
        /// One shared instance lives in Instance. The class is marked Serializable, so
        /// it can go through .NET serialization.
        /// </summary>
        [Serializable]
        private sealed class SwitchInputHandler
        {
            public static readonly SwitchInputHandler Instance;
            /// <summary>
            /// This stays null until the first BindEvent_SwitchToEnglishInput call assigns it.
            /// </summary>
            public static EventHandler EnterHandler;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnEnter(object sender, EventArgs e)
            {
                // The first installed English layout; nothing changes when none is installed.
                foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                {
                    // Only the two-letter code is compared, so any English culture matches. Which
                    // one is picked depends on the order of InstalledInputLanguages.
                    if (language.Culture.TwoLetterISOLanguageName == "en")
                    {
                        // CurrentInputLanguage sets the input language for the calling thread,
                        // which here is the thread raising the Enter event.
                        InputLanguage.CurrentInputLanguage = language;
                        return;
                    }
                }
            }
            internal static SwitchInputHandler OrderRule;

            /// <summary>
            /// Instance is assigned last. It is still null while CompareRule,
            /// InvokeParam, PublishRule and PostParameter run, so those steps must not read it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static SwitchInputHandler()
            {
                WrapperThreadStatus.InsertParam();
                CompareRule();
                WrapperThreadStatus.InvokeParam();
                PublishRule();
                ContextInvocation.PostParameter();
                Instance = new SwitchInputHandler();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CompareRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void PublishRule()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ViewRule()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static SwitchInputHandler FindRule()
            {
                return default;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WriteRule()
            {
            }

            /// <summary>
            /// length_param is never read, and the method returns null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateRule(int length_param)
            {
                return default;
            }
        }
    }
}
