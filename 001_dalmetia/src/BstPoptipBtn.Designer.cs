namespace dalmetia {
    partial class BstPoptipBtn {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.popupFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
            this.popupFlyoutPanelControl = new DevExpress.Utils.FlyoutPanelControl();
            this.attachLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.popupFlyoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupFlyoutPanel
            // 
            this.popupFlyoutPanel.Controls.Add(this.popupFlyoutPanelControl);
            this.popupFlyoutPanel.Location = new System.Drawing.Point(0, 0);
            this.popupFlyoutPanel.Name = "popupFlyoutPanel";
            this.popupFlyoutPanel.OptionsBeakPanel.BeakLocation = DevExpress.Utils.BeakPanelBeakLocation.Auto;
            this.popupFlyoutPanel.OwnerControl = this;
            this.popupFlyoutPanel.Size = new System.Drawing.Size(160, 60);
            this.popupFlyoutPanel.TabIndex = 0;
            // 
            // popupFlyoutPanelControl
            // 
            this.popupFlyoutPanelControl.Controls.Add(this.attachLabelControl);
            this.popupFlyoutPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupFlyoutPanelControl.FlyoutPanel = this.popupFlyoutPanel;
            this.popupFlyoutPanelControl.Location = new System.Drawing.Point(0, 0);
            this.popupFlyoutPanelControl.Name = "popupFlyoutPanelControl";
            this.popupFlyoutPanelControl.Size = new System.Drawing.Size(160, 60);
            this.popupFlyoutPanelControl.TabIndex = 0;
            // 
            // attachLabelControl
            // 
            this.attachLabelControl.Location = new System.Drawing.Point(4, 4);
            this.attachLabelControl.Name = "attachLabelControl";
            this.attachLabelControl.TabIndex = 0;
            // 
            // BstPoptipBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupFlyoutPanel);
            this.Name = "BstPoptipBtn";
            this.Size = new System.Drawing.Size(64, 24);
            this.popupFlyoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
