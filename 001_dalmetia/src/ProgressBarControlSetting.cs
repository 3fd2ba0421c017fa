using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;

namespace dalmetia
{
    public class ProgressBarControlSetting
    {
        /// <summary>
        /// The caption comes before the value. For example, EditValue 42 shows "任务进度 42%".
        /// </summary>
        public static void Setting(ProgressBarControl asset, string visitor = "任务进度")
        {
            asset.Properties.Step = 1;
            asset.Properties.PercentView = false;
            void _Handler(object sender, CustomDisplayTextEventArgs e)
            {
                // DBNull keeps the control's own text, while null is shown as 0.
                if (asset.EditValue is DBNull)
                {
                    e.DisplayText = asset.Text;
                }
                else
                {
                    var value = asset.EditValue == null ? 0.0f : Convert.ToSingle(asset.EditValue);
                    e.DisplayText = $"{visitor} {value}%";
                }
            }
            asset.CustomDisplayText += _Handler;
        }
    }
}
