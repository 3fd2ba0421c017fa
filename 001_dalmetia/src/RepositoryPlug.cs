/*
 * Holds two helpers for DevExpress repository items. One gives a combo box the current skin,
 * left-aligned text and a pick-only editor; the other wires optional callbacks to a popup
 * container's open and close events.
 */
using bstApiEntitys;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;

namespace dalmetia
{
    public class RepositoryItemComboBoxEditSetting
    {
        public static void Setting(RepositoryItemComboBox item,bool appendtoken = true)
        {
            item.LookAndFeel.UseDefaultLookAndFeel = false;
            // Default look and feel is switched off first so the skin from the current skin config
            // takes effect.
            item.LookAndFeel.SetSkinStyle(bstFormAppearance.skinConfig.currentSkinConfig.skinJsonString);
            // Users can only pick from the list, not type, and auto-complete is off too.
            item.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            item.Appearance.Options.UseTextOptions = true;
            item.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            item.AutoComplete = false;
        }

    }


    public static class RepositoryPlug_PopupContainerEdit_SettingActions
    {

        /// <summary>
        /// 设置动作
        /// </summary>
        /// <param name="item">弹出容器编辑器</param>
        /// <param name="popupAction">弹出时执行</param>
        /// <param name="closedAction">关闭时执行</param>
        public static void SettingActions(this RepositoryItemPopupContainerEdit item, Action<object> popupAction, Action<object> closedAction)
        {
            // Each call adds new handlers without removing earlier ones, so calling it twice runs
            // each callback twice; a null action is skipped and the sender is passed on.
            item.Popup += (o, e) =>
            {
                if (popupAction != null)
                {
                    popupAction(o);
                }

            };

            item.Closed += (o, e) =>
            {
                if (closedAction != null)
                {
                    closedAction(o);
                }

            };
        }




    }


}
