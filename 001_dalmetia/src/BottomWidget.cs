using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bstcs;

namespace dalmetia
{
    public partial class BottomWidget : UserControl
    {
        private string m_Iterator;
        private System.ComponentModel.IContainer m_Adapter;
        private StatusStrip _Database;
        private ToolStripStatusLabel _Interceptor;
        private ToolStripStatusLabel m_Dispatcher;
        private ToolStripStatusLabel parser;
        private ToolStripStatusLabel m_Global;
        private ToolStripStatusLabel m_Interpreter;
        private ToolStripStatusLabel manager;
        private ToolStripStatusLabel _Item;
        private ToolStripStatusLabel _Comparator;
        private ToolTip m_Queue;
        /// <summary>
        /// Shared handle that lets code in this assembly reach the bar without passing a reference.
        /// </summary>
        internal static BottomWidget RunProducer;
        public BottomWidget()
        {
            InitializeComponent();
            // Each new instance overwrites the shared reference, so with several bars open it
            // points only at the one constructed last.
            RunProducer = this;
        }
        /// <summary>
        /// This property and the next two have setters only, so callers can push a value but never
        /// read it back.
        /// </summary>
        public string VersionStr
        {
            set
            {
                m_Dispatcher.Text = value;
            }
        }

        public string LogMsg
        {
            set
            {
                parser.Text = value;
            }
        }
        public string VipEndTime
        {
            set
            {
                m_Interpreter.Text = value;
            }
        }
        public string OfficeUrl
        {
            set
            {
                m_Iterator = value;
            }
            get => m_Iterator;
        }
        public void SetLog(string key, Color cfg)
        {
            parser.Text = key;
            parser.ForeColor = cfg;
        }
        /// <summary>
        /// 鼠标移到官网链接上：手形光标，提示网址
        /// </summary>
        private void SetPool(object last, System.EventArgs pred)
        {
            _Database.Cursor = Cursors.Hand;
            m_Queue.SetToolTip(_Database, m_Iterator);
        }

        private void IncludePool(object task, System.EventArgs cont)
        {
            _Database.Cursor = Cursors.Default;
            m_Queue.SetToolTip(_Database, null);
        }

        /// <summary>
        /// 点击官网链接：打开 OfficeUrl
        /// </summary>
        private void VisitPool(object init, System.EventArgs cfg)
        {
            if (!string.IsNullOrEmpty(m_Iterator))
                System.Diagnostics.Process.Start(m_Iterator);
        }

        protected override void Dispose(bool islast)
        {
            if (islast && m_Adapter != null)
                m_Adapter.Dispose();
            base.Dispose(islast);
        }

        private void ManagePool()
        {
        }

        private void QueryPool()
        {
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used. The thread-status call
        /// goes first and the three hooks follow in this fixed order.
        /// </summary>
        static BottomWidget()
        {
            States.WrapperThreadStatus.InsertParam();
            DisableProducer();
            OrderProducer();
            ViewProducer();
        }

        internal static void SortProducer()
        {
        }

        internal static bool CalcProducer() => true;

        internal static BottomWidget ResolveProducer()
        {
            return default;
        }

        internal static object CloneProducer(int length_param)
        {
            return default;
        }

        internal static object PostProducer()
        {
            return default;
        }

        internal static object AwakeProducer()
        {
            return default;
        }

        internal static object QueryProducer()
        {
            return default;
        }

        internal static object ExcludeProducer()
        {
            return default;
        }

        internal static object LoginProducer(object a)
        {
            return default;
        }

        internal static void DisableProducer() { }

        internal static void OrderProducer() { }

        internal static void ViewProducer() { }
    }
}
