namespace dalmetia
{
    partial class ImportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl m_PromptLabel;
        private DevExpress.XtraEditors.SimpleButton m_OkButton;
        private DevExpress.XtraEditors.MemoEdit m_InputMemoEdit;
        private DevExpress.XtraEditors.SimpleButton m_CancelButton;
        private DevExpress.XtraEditors.SimpleButton m_ViewButton;

        private void InitializeComponent()
        {
            this.m_PromptLabel = new DevExpress.XtraEditors.LabelControl();
            this.m_OkButton = new DevExpress.XtraEditors.SimpleButton();
            this.m_InputMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.m_CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.m_ViewButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_InputMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PromptLabel
            // 
            this.m_PromptLabel.Location = new System.Drawing.Point(12, 12);
            this.m_PromptLabel.Name = "m_PromptLabel";
            this.m_PromptLabel.Size = new System.Drawing.Size(0, 14);
            this.m_PromptLabel.TabIndex = 0;
            // 
            // m_InputMemoEdit
            // 
            this.m_InputMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_InputMemoEdit.Location = new System.Drawing.Point(12, 36);
            this.m_InputMemoEdit.Name = "m_InputMemoEdit";
            this.m_InputMemoEdit.Size = new System.Drawing.Size(460, 280);
            this.m_InputMemoEdit.TabIndex = 1;
            // 
            // m_ViewButton
            // 
            this.m_ViewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ViewButton.Location = new System.Drawing.Point(12, 326);
            this.m_ViewButton.Name = "m_ViewButton";
            this.m_ViewButton.Size = new System.Drawing.Size(85, 27);
            this.m_ViewButton.TabIndex = 2;
            this.m_ViewButton.Text = "查看";
            // 
            // m_OkButton
            // 
            this.m_OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_OkButton.Location = new System.Drawing.Point(296, 326);
            this.m_OkButton.Name = "m_OkButton";
            this.m_OkButton.Size = new System.Drawing.Size(85, 27);
            this.m_OkButton.TabIndex = 3;
            this.m_OkButton.Text = "确定";
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(387, 326);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(85, 27);
            this.m_CancelButton.TabIndex = 4;
            this.m_CancelButton.Text = "取消";
            // 
            // ImportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(484, 365);
            this.Controls.Add(this.m_PromptLabel);
            this.Controls.Add(this.m_InputMemoEdit);
            this.Controls.Add(this.m_ViewButton);
            this.Controls.Add(this.m_OkButton);
            this.Controls.Add(this.m_CancelButton);
            this.Name = "ImportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.m_InputMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
