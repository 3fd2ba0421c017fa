namespace dalmetia {
    partial class BstDateTime {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.m_Rules = new System.ComponentModel.Container();
            this._Decorator = new DevExpress.XtraEditors.DateEdit();
            this.@params = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this._Decorator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.@params.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _Decorator
            // 
            this._Decorator.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Decorator.Location = new System.Drawing.Point(0, 0);
            this._Decorator.Name = "_Decorator";
            this._Decorator.Size = new System.Drawing.Size(110, 24);
            this._Decorator.TabIndex = 0;
            // 
            // @params
            // 
            this.@params.Dock = System.Windows.Forms.DockStyle.Right;
            this.@params.Location = new System.Drawing.Point(110, 0);
            this.@params.Name = "@params";
            this.@params.Size = new System.Drawing.Size(90, 24);
            this.@params.TabIndex = 1;
            // 
            // BstDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Decorator);
            this.Controls.Add(this.@params);
            this.Name = "BstDateTime";
            this.Size = new System.Drawing.Size(200, 24);
            this.Load += new System.EventHandler(this.ViewPool);
            ((System.ComponentModel.ISupportInitialize)(this._Decorator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.@params.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
