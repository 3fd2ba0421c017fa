/*
 * Sets a DevExpress progress bar to step by one and replaces its built-in percentage with the
 * caption, the current value and a percent sign.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;

namespace dalmetia
{
    public class ProgressBarControlSetting
    {
        public static void Setting(ProgressBarControl progressBar, string caption = "任务进度")
        {
            progressBar.Properties.Step = 1;
            progressBar.Properties.PercentView = false;
            void OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                if (progressBar.EditValue is DBNull)
                {
                    e.DisplayText = progressBar.Text;
                }
                else
                {
                    // A null value shows as 0, so with the default caption the text reads "任务进度
                    // 0%"; a value of 42 reads "任务进度 42%".
                    var value = progressBar.EditValue == null ? 0.0f : Convert.ToSingle(progressBar.EditValue);
                    e.DisplayText = $"{caption} {value}%";
                }
            }
            progressBar.CustomDisplayText += OnCustomDisplayText;
        }
    }
}
