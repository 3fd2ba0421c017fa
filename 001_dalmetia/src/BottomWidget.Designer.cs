namespace dalmetia {
    partial class BottomWidget {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.m_Adapter = new System.ComponentModel.Container();
            this._Database = new System.Windows.Forms.StatusStrip();
            this._Interceptor = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_Dispatcher = new System.Windows.Forms.ToolStripStatusLabel();
            this.parser = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_Global = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_Interpreter = new System.Windows.Forms.ToolStripStatusLabel();
            this.manager = new System.Windows.Forms.ToolStripStatusLabel();
            this._Item = new System.Windows.Forms.ToolStripStatusLabel();
            this._Comparator = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_Queue = new System.Windows.Forms.ToolTip(this.m_Adapter);
            this._Database.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Database
            // 
            this._Database.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Database.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._Interceptor,
            this.m_Dispatcher,
            this.parser,
            this.m_Global,
            this.m_Interpreter,
            this.manager,
            this._Item,
            this._Comparator});
            this._Database.Location = new System.Drawing.Point(0, 0);
            this._Database.Name = "_Database";
            this._Database.Size = new System.Drawing.Size(800, 24);
            this._Database.SizingGrip = false;
            this._Database.TabIndex = 0;
            // 
            // _Interceptor
            // 
            this._Interceptor.Name = "_Interceptor";
            this._Interceptor.Text = "版本：";
            // 
            // m_Dispatcher
            // 
            this.m_Dispatcher.Name = "m_Dispatcher";
            // 
            // parser
            // 
            this.parser.Name = "parser";
            this.parser.Spring = true;
            this.parser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_Global
            // 
            this.m_Global.Name = "m_Global";
            this.m_Global.Text = "VIP到期：";
            // 
            // m_Interpreter
            // 
            this.m_Interpreter.Name = "m_Interpreter";
            // 
            // manager
            // 
            this.manager.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.manager.Name = "manager";
            // 
            // _Item
            // 
            this._Item.Name = "_Item";
            this._Item.Text = "官网：";
            // 
            // _Comparator
            // 
            this._Comparator.IsLink = true;
            this._Comparator.Name = "_Comparator";
            this._Comparator.Text = "访问官网";
            this._Comparator.Click += new System.EventHandler(this.VisitPool);
            this._Comparator.MouseEnter += new System.EventHandler(this.SetPool);
            this._Comparator.MouseLeave += new System.EventHandler(this.IncludePool);
            // 
            // BottomWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Database);
            this.Name = "BottomWidget";
            this.Size = new System.Drawing.Size(800, 24);
            this._Database.ResumeLayout(false);
            this._Database.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
