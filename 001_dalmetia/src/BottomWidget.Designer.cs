namespace dalmetia {
    partial class BottomWidget {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.versionCaptionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.versionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.logLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.vipCaptionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.vipEndTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.separatorLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.urlCaptionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.urlLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionCaptionLabel,
            this.versionLabel,
            this.logLabel,
            this.vipCaptionLabel,
            this.vipEndTimeLabel,
            this.separatorLabel,
            this.urlCaptionLabel,
            this.urlLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(800, 24);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 0;
            // 
            // versionCaptionLabel
            // 
            this.versionCaptionLabel.Name = "versionCaptionLabel";
            this.versionCaptionLabel.Text = "版本：";
            // 
            // versionLabel
            // 
            this.versionLabel.Name = "versionLabel";
            // 
            // logLabel
            // 
            this.logLabel.Name = "logLabel";
            this.logLabel.Spring = true;
            this.logLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vipCaptionLabel
            // 
            this.vipCaptionLabel.Name = "vipCaptionLabel";
            this.vipCaptionLabel.Text = "VIP到期：";
            // 
            // vipEndTimeLabel
            // 
            this.vipEndTimeLabel.Name = "vipEndTimeLabel";
            // 
            // separatorLabel
            // 
            this.separatorLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.separatorLabel.Name = "separatorLabel";
            // 
            // urlCaptionLabel
            // 
            this.urlCaptionLabel.Name = "urlCaptionLabel";
            this.urlCaptionLabel.Text = "官网：";
            // 
            // urlLabel
            // 
            this.urlLabel.IsLink = true;
            this.urlLabel.Name = "urlLabel";
            this.urlLabel.Text = "访问官网";
            this.urlLabel.Click += new System.EventHandler(this.OnUrlLabelClick);
            this.urlLabel.MouseEnter += new System.EventHandler(this.OnUrlLabelMouseEnter);
            this.urlLabel.MouseLeave += new System.EventHandler(this.OnUrlLabelMouseLeave);
            // 
            // BottomWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip);
            this.Name = "BottomWidget";
            this.Size = new System.Drawing.Size(800, 24);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
