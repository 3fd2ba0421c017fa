namespace dalmetia {
    partial class LineEditEx {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit
            // 
            this.textEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit.Location = new System.Drawing.Point(1, 1);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(118, 22);
            this.textEdit.TabIndex = 0;
            this.textEdit.Click += new System.EventHandler(this.OnEditClick);
            this.textEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnEditKeyPress);
            this.textEdit.Leave += new System.EventHandler(this.OnEditLeave);
            this.textEdit.MouseEnter += new System.EventHandler(this.OnEditMouseEnter);
            this.textEdit.MouseLeave += new System.EventHandler(this.OnEditMouseLeave);
            this.textEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnEditValidating);
            // 
            // LineEditEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEdit);
            this.Name = "LineEditEx";
            this.Size = new System.Drawing.Size(120, 24);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
