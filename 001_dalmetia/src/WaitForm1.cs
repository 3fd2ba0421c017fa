/*
 * A DevExpress wait form whose caption and description calls are passed on to both the base form
 * and its progress panel. The window title comes from the application's product version.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace dalmetia
{
    public class WaitForm1 : WaitForm
    {
        private IContainer components = null;
        private ProgressPanel progressPanel1;
        private TableLayoutPanel tableLayoutPanel1;

        public WaitForm1()
        {
            InitializeComponent();
            // AutoHeight is enabled after the layout is built, so the panel grows to fit longer
            // captions and descriptions.
            this.progressPanel1.AutoHeight = true;
            Text = "统资系统 v" + Application.ProductVersion;
        }
        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            // The base is updated first, then the panel, so both hold the same caption.
            this.progressPanel1.Caption = caption;
        }
        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanel1.Description = description;
        }
        public override void ProcessCommand(Enum cmd, object arg)
        {
            // Commands are passed on unchanged; this form adds no handling of its own.
            base.ProcessCommand(cmd, arg);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DisableAutoHeight()
        {
            this.progressPanel1.AutoHeight = false;
        }

        /// <summary>
        /// Docks the progress panel inside a one-cell table with 14 pixels of padding above and
        /// below. The form auto-sizes to grow and shrink around the table.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.progressPanel1 = new ProgressPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // progressPanel1
            this.progressPanel1.Appearance.BackColor = Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Dock = DockStyle.Fill;
            this.progressPanel1.Location = new Point(0, 14);
            this.progressPanel1.Margin = new Padding(0, 3, 0, 3);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new Size(260, 40);
            this.progressPanel1.TabIndex = 0;
            // tableLayoutPanel1
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.progressPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(0, 14, 0, 14);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(260, 74);
            this.tableLayoutPanel1.TabIndex = 1;
            // WaitForm1
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(260, 74);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "WaitForm1";
            this.StartPosition = FormStartPosition.Manual;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
