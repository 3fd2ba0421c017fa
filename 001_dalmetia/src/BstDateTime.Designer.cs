namespace dalmetia {
    partial class BstDateTime {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit
            // 
            this.dateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateEdit.Location = new System.Drawing.Point(0, 0);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Size = new System.Drawing.Size(110, 24);
            this.dateEdit.TabIndex = 0;
            // 
            // timeEdit
            // 
            this.timeEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.timeEdit.Location = new System.Drawing.Point(110, 0);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Size = new System.Drawing.Size(90, 24);
            this.timeEdit.TabIndex = 1;
            // 
            // BstDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateEdit);
            this.Controls.Add(this.timeEdit);
            this.Name = "BstDateTime";
            this.Size = new System.Drawing.Size(200, 24);
            this.Load += new System.EventHandler(this.BstDateTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
