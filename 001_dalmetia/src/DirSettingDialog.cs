/*
 * Shows a modal dialog where the user picks a folder path. GetPathName builds the dialog, fills in
 * the title, start path and hint, and returns the box text if the dialog ends with OK. The user
 * can type into the box, where invalid path characters are dropped as keys are pressed, or pick a
 * folder with the browse button. The OK and apply buttons both require a trimmed PathName of 1 to
 * 259 characters before setting DialogResult to OK. The open-folder button runs the same check,
 * creates the folder if it is missing, and opens it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace dalmetia
{
    public class DirSettingDialog : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components = null;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// InitWindow wires these buttons: simpleButton2 to OnOkClick, simpleButton3 to
        /// OnApplyClick, simpleButton4 to OnBrowseClick and simpleButton5 to OnOpenDirClick.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;

        public string Title
        {
            set
            {
                // The title maps straight to the form's caption text.
                Text = value;
            }
            get
            {
                return Text;
            }
        }
        public string TipText
        {
            set
            {
                labelControl1.Text = value;
            }
            get
            {
                return labelControl1.Text;
            }
        }
        public string PathName
        {
            set
            {
                // The setter stores the text unchanged; trimming and slash conversion happen only
                // when the value is read.
                textEdit1.Text = value;
            }
            get
            {
                try
                {
                    // For example, " C:\data\out " is read as "C:/data/out". A box holding only
                    // spaces reads as length 0.
                    return textEdit1.Text.Trim().Replace('\\', '/');
                }
                catch (Exception)
                {
                    // Any exception while reading gives an empty string, which every length check
                    // then rejects.
                    return "";
                }
            }
        }
        public DirSettingDialog()
        {
            // InitializeComponent must run first, because InitWindow subscribes to controls it
            // creates.
            InitializeComponent();
            InitWindow();
        }
        #region Initialize The Popup Window.
        protected void InitWindow()
        {
            simpleButton2.Click += OnOkClick;
            simpleButton3.Click += OnApplyClick;
            simpleButton5.Click += OnOpenDirClick;
            simpleButton4.Click += OnBrowseClick;
            textEdit1.KeyPress += OnPathKeyPress;
        }
        /// <summary>
        /// This is write-only. It hides or shows the open-folder button before the dialog is shown.
        /// </summary>
        public bool OpenDirBtnVisible { set => simpleButton5.Visible = value; }
        /// <summary>
        /// Returns the box text when the dialog closes with OK, and an empty string otherwise. title
        /// is the window title, pathName the starting path and tipText the hint text.
        /// </summary>
        public static string GetPathName(string title, string pathName, string tipText, bool openDirBtnVisible = true)
        {
            // The using block disposes the dialog once ShowDialog returns, so the text must be
            // read inside the block.
            using (DirSettingDialog dialog = new DirSettingDialog())
            {
                dialog.Title = title;
                dialog.PathName = pathName;
                dialog.TipText = tipText;
                dialog.OpenDirBtnVisible = openDirBtnVisible;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // This returns the raw box text rather than PathName, so surrounding spaces
                    // and backslashes are kept.
                    return dialog.textEdit1.Text;
                }
            }

            // Reached when the dialog is closed any other way than OK.
            return "";
        }
        #endregion
        #region Event Handling of Window Functions.
        private void OnOkClick(object sender, EventArgs e)
        {
            // Lengths are counted after trimming. A 260-character path is rejected, and the dialog
            // stays open after the error box.
            if (PathName.Length == 0 || PathName.Length > 259)
            {
                MsgDialog.Error("路径长度不合法,请在“1至259字符”的范围内选定任意路径.");
                return;
            }
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK to
            // GetPathName.
            DialogResult = DialogResult.OK;
        }
        private void OnApplyClick(object sender, EventArgs e)
        {
            if (PathName.Length == 0 || PathName.Length > 259)
            {
                MsgDialog.Error("路径长度不合法,请在“1至259字符”的范围内选定任意路径.");
                return;
            }
            // Apply follows the same check and result as OK, so the caller cannot tell the two
            // apart.
            DialogResult = DialogResult.OK;
        }
        private void OnOpenDirClick(object sender, EventArgs e)
        {
            if (PathName.Length == 0 || PathName.Length > 259)
            {
                MsgDialog.Error("路径长度不合法,请在“1至259字符”的范围内选定任意路径.");
                return;
            }
            // A missing folder is created first. If creation fails, the error is shown and the
            // folder is not opened.
            if (!Directory.Exists(PathName))
            {
                try { Directory.CreateDirectory(PathName); } catch (Exception ex) { MsgDialog.Error(ex.Message); return; }
            }
            // The path from PathName, with forward slashes, is passed to Process.Start to open the
            // folder.
            Process.Start(PathName);
        }
        private void OnBrowseClick(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // The chosen path goes into the box. Backslashes are converted only when PathName
                // is later read.
                PathName = fbd.SelectedPath;
            }
        }
        private void OnPathKeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters that no path may hold are discarded; control keys such as backspace pass.
            if (Array.IndexOf(Path.GetInvalidPathChars(), e.KeyChar) >= 0 && !Char.IsControl(e.KeyChar))
            {
                // Handled set to true stops the character from reaching the text box.
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void CloseDialog()
        {
            Close();
        }

        /// <summary>
        /// Lays out the hint label, the path box with the browse button beside it, and a row
        /// holding the open-folder, apply and OK buttons. BeginInit and EndInit bracket the
        /// editor's property setup, and SuspendLayout defers layout until ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // labelControl1
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(360, 14);
            this.labelControl1.TabIndex = 0;
            // textEdit1
            this.textEdit1.Location = new Point(12, 34);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new Size(360, 20);
            this.textEdit1.TabIndex = 1;
            // simpleButton4
            this.simpleButton4.Location = new Point(380, 32);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(75, 23);
            this.simpleButton4.TabIndex = 2;
            this.simpleButton4.Text = "浏览...";
            // simpleButton5
            this.simpleButton5.Location = new Point(12, 70);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(75, 23);
            this.simpleButton5.TabIndex = 3;
            this.simpleButton5.Text = "打开目录";
            // simpleButton3
            this.simpleButton3.Location = new Point(297, 70);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(75, 23);
            this.simpleButton3.TabIndex = 4;
            this.simpleButton3.Text = "应用";
            // simpleButton2
            this.simpleButton2.Location = new Point(380, 70);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(75, 23);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "确定";
            // DirSettingDialog
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(467, 105);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirSettingDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
