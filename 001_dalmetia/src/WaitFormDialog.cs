/*
 * Shows a borderless, centred modal form with a DevExpress progress panel while an async job runs.
 * OpenWaitFormDialog creates the form, sets its caption and description, and calls ShowDialog.
 * Once the form is visible, the Shown handler awaits the job and passes the form to it. When the
 * job ends, the handler keeps any exception and closes the form, and ShowDialog then returns. The
 * exception is thrown again to the caller. The job can change the text from any thread through
 * BestSetDesc, which marshals the change onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System.Threading.Tasks;

namespace dalmetia
{
    public class WaitFormDialog : XtraForm
    {
        /// <summary>
        /// Holds what OpenWaitFormDialog was given. Of these values, only DoingAction is read
        /// again, in the Shown handler.
        /// </summary>
        public class SCrossPageData
        {
            public string Caption { get; set; }
            public string Desc { get; set; }
            public Func<WaitFormDialog, Task> DoingAction { get; set; }
        }

        private SCrossPageData m_CrossPageData;
        private IContainer components = null;
        private ProgressPanel progressPanel1;
        /// <summary>
        /// Set only by the Shown handler and read only by OpenWaitFormDialog after ShowDialog
        /// returns.
        /// </summary>
        private Exception m_Error;
        public SCrossPageData CrossPageData { get => m_CrossPageData; set => m_CrossPageData = value; }

        /// <summary>
        /// Protected, so only OpenWaitFormDialog or a subclass creates instances.
        /// </summary>
        protected WaitFormDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the job once the form is visible. Close always follows; an exception from the job
        /// is kept for OpenWaitFormDialog to throw.
        /// </summary>
        async void WaitFormDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // With no job, the form closes as soon as it is shown.
                if (m_CrossPageData != null && m_CrossPageData.DoingAction != null)
                    await m_CrossPageData.DoingAction(this);
            }
            catch (Exception ex)
            {
                m_Error = ex;
            }
            // Close ends the modal loop of ShowDialog, so it must run on every path, including
            // after a failure.
            Close();
        }

        protected void SetCaption(string caption)
        {
            Action act = () =>
            {
                if (progressPanel1 != null)
                    progressPanel1.Caption = caption;
            };
            // Invoke is synchronous, so a worker-thread caller waits until the UI thread has
            // applied the text.
            if (InvokeRequired)
                Invoke(act);
            else
                act();
        }

        protected void SetDesc(string desc)
        {
            Action act = () =>
            {
                if (progressPanel1 != null)
                    progressPanel1.Description = desc;
            };
            if (InvokeRequired)
                Invoke(act);
            else
                act();
        }

        /// <summary>
        /// Public entry to the protected SetDesc, so the job can update the description.
        /// </summary>
        public void BestSetDesc(string desc)
        {
            SetDesc(desc);
        }
        /// <summary>
        /// 打开全局等待窗
        /// </summary>
        /// <param name="iskey2">指定为true是为了测试一下畸形波</param>
        public static WaitFormDialog OpenWaitFormDialog(Func<WaitFormDialog, Task> doingAction, string caption = "请等待", string desc = "正在加载中...", bool iskey2 = false)
        {
            WaitFormDialog dlg = new WaitFormDialog();
            dlg.CrossPageData = new SCrossPageData
            {
                Caption = caption,
                Desc = desc,
                DoingAction = doingAction
            };
            // No window handle exists yet, so InvokeRequired is false and the text is set
            // directly.
            dlg.SetCaption(caption);
            dlg.SetDesc(desc);
            // ShowDialog blocks until the job ends and Close runs, so the returned dialog is
            // already closed; the job's exception, if any, is thrown here to the caller.
            dlg.ShowDialog();
            // ExceptionDispatchInfo rethrows the exception with its original stack trace.
            if (dlg.m_Error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(dlg.m_Error).Throw();
            return dlg;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            progressPanel1 = new ProgressPanel();
            SuspendLayout();

            progressPanel1.Description = ".....请等待.......";
            progressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            progressPanel1.Location = new System.Drawing.Point(0, 0);
            progressPanel1.Name = "progressPanel1";
            progressPanel1.Size = new System.Drawing.Size(325, 65);
            progressPanel1.TabIndex = 3;

            Text = "WaitForm";
            Size = new System.Drawing.Size(325, 65);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Options.UseBackColor = true;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Controls.Add(progressPanel1);
            Shown += new EventHandler(WaitFormDialog_Shown);
            ResumeLayout(false);
        }
    }
}
