/*
 * Shows tip text through BstPoptipBtn controls. The first overload acts only when the given
 * control is itself a BstPoptipBtn: it sets its clipped text and beak position and opens the
 * popup. The second finds a BstPoptipBtn among the children of the target's grandparent, adds one
 * there if there is none, and opens its flyout as a beak form at the target's screen position.
 * Text longer than five characters goes into a label that is re-wrapped by SplitByLength and sized
 * to fit; otherwise the flyout keeps its estimated size plus padding.
 */
using bstApiEntitys;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using bstQueryUiCs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 控件扩展
    /// </summary>
    public static class ControlExtension_PopTipEx
    {
        /// <summary>
        /// 设置PopTip提示
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="beakLocation">提示箭头的位置</param>
        public static bool SetPopTipText(this Control control, string text, BeakPanelBeakLocation beakLocation)
        {
            // Compares the runtime type's simple name, so a subclass of BstPoptipBtn does not
            // match and gets false.
            if (control.GetType().Name == "BstPoptipBtn")
            {
                ((BstPoptipBtn)control).Text = text;
                ((BstPoptipBtn)control).FlyoutPanelObj.OptionsBeakPanel.BeakLocation = beakLocation;
                // Show the popup.
                ((BstPoptipBtn)control).FlyoutPanelObj.ShowPopup();
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 设置PopTip提示
        /// </summary>
        /// <param name="text">文本</param>
        public static bool SetPopTipText(this Control control, string text, bool complete = true)
        {
            BstPoptipBtn popTipBtn = null;
            
            // The control must have a parent and a grandparent, or this throws; the first match
            // found is reused, so repeated calls share one tip control.
            foreach (Control ctl in control.Parent.Parent.Controls)
            {
                if (ctl.GetType().Name == "BstPoptipBtn")
                {
                    popTipBtn = (BstPoptipBtn)ctl;
                    break;
                }
            }

            if (popTipBtn == null)
            {
                popTipBtn = new BstPoptipBtn();
                // Created only when none exists, so later calls find and reuse this one.
                control.Parent.Parent.Controls.Add(popTipBtn);
            }

            popTipBtn.AllowDrop = true;
            popTipBtn.TabStop = true;
            popTipBtn.FlyoutPanelObj.AllowDrop = true;
            popTipBtn.FlyoutPanelObj.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Auto;
            popTipBtn.FlyoutPanelObj.OptionsBeakPanel.BackColor = bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuBackColor;
            popTipBtn.FlyoutPanelObj.Appearance.BackColor = bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuBackColor;
            popTipBtn.FlyoutPanelObj.Text = text;
            // The first size comes from the text's length; it is replaced below when the label's
            // text is wrapped.
            popTipBtn.FlyoutPanelObj.Size = DBDataType.GetHieghtByLengthDataEx(text, 3, 12, 2);
            popTipBtn.FlyoutPanelObj.OptionsButtonPanel.Buttons.Clear();
            popTipBtn.OwnerControl = control.Parent.Parent;
            // The target's top-left corner is turned from its parent's coordinates into the screen
            // point the beak form is shown at.
            popTipBtn.FlyoutPanelObj.ShowBeakForm(control.Parent.PointToScreen(new Point(control.Left, control.Top)));

            popTipBtn.FlyoutPanelObj.Dock = System.Windows.Forms.DockStyle.Fill;
            popTipBtn.FlyoutPanelObj.BackColor = bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuBackColor;
            popTipBtn.FlyoutPanelObj.ForeColor = System.Drawing.Color.White;
            popTipBtn.FlyoutPanelObj.Appearance.Options.UseBackColor = true;
            popTipBtn.FlyoutPanelObj.Appearance.Options.UseForeColor = true;
            popTipBtn.FlyoutPanelObj.Appearance.Options.UseTextOptions = true;

            // The label of an earlier call goes, so each call shows only its own text.
            popTipBtn.FlyoutPanelObj.Controls["descLabel"]?.Dispose();
            // Only text longer than five characters gets a label; shorter text is left to the
            // flyout's own Text.
            if (popTipBtn.FlyoutPanelObj.Text.Length > 5)
            {
                var descLabel = new System.Windows.Forms.Label();
                descLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

                descLabel.AutoSize = false;
                descLabel.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
                // A height of 0 leaves the height unlimited while the width is capped at 305.
                descLabel.MaximumSize = new Size(305, 0);
                descLabel.Name = "descLabel";

                descLabel.Location = new System.Drawing.Point(10, 9);
                descLabel.ForeColor = bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuForeColor;
                if (control.Parent.Parent != null)
                {
                    descLabel.Parent = popTipBtn.FlyoutPanelObj;
                    descLabel.BringToFront();
                }
                descLabel.Text = text;
                descLabel.Visible = true;

                // The wrap length is the index of the first newline when it is above 0; otherwise
                // it is scaled from the label width, e.g. a 240-pixel label gives 80 * 240 / 240 =
                // 80 characters.
                int newLineIndex = text.IndexOf("\n", StringComparison.Ordinal);
                int length = 4;

                if (newLineIndex > 0)
                {
                    length = newLineIndex;
                }
                else
                {
                    length = (int)(80.0 * descLabel.Width / 240.0);
                }

                // With a newline-based length, later lines longer than the first are cut too, e.g.
                // "ab\ncdef" gives length 2 and "ab\ncd\nef".
                var lines = SplitByLength(text, length);

                if (lines != null && lines.Count > 0)
                {
                    string wrappedText = string.Join("\n", lines);

                    // If wrapping changed nothing, execution falls through to the padding path at
                    // the end.
                    if (wrappedText != text)
                    {
                        descLabel.Text = wrappedText;
                        descLabel.Width = 330;

                        // The label is hidden while DoEvents runs pending messages, after which
                        // PreferredSize gives the size the wrapped text needs.
                        descLabel.Visible = false;
                        System.Windows.Forms.Application.DoEvents();

                        var bestSize = descLabel.PreferredSize;

                        descLabel.Visible = true;

                        // 重新设置宽高
                        popTipBtn.FlyoutPanelObj.Size = new System.Drawing.Size(bestSize.Width + 20, bestSize.Height + 20);
                        // The client area ends up 10 pixels larger than the text each way, e.g.
                        // 200×60 text gives a 210×70 client area.
                        popTipBtn.FlyoutPanelObj.ClientSize = new System.Drawing.Size(bestSize.Width + 10, bestSize.Height + 10);
                        // The label is anchored to the flyout, so it takes its full size once the flyout has its own.
                        descLabel.Size = bestSize;
                        popTipBtn.FlyoutPanelObj.Refresh();
                        // Returns early so the generic padding below is not added on top.
                        return true;

                    }
                } 
            }

            // Pads the flyout's estimated client area by 10 pixels each way.
            popTipBtn.FlyoutPanelObj.ClientSize = new System.Drawing.Size(popTipBtn.FlyoutPanelObj.ClientSize.Width + 10, popTipBtn.FlyoutPanelObj.ClientSize.Height+10);
            popTipBtn.FlyoutPanelObj.Refresh();
            // The second overload returns true on every path that does not throw.
            return true;
        }

        /// <summary>
        /// 按固定长度拆分文本
        /// </summary>
        private static List<string> SplitByLength(string text, int length)
        {
            // Cuts each line of the text into fixed-length chunks, ignoring words, e.g. "abcdefg"
            // with length 3 gives "abc", "def", "g"; an empty line stays one empty item. Null or
            // empty text gives an empty list. A length of zero or less gives the whole text as one
            // item.
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(text))
            {
                return lines;
            }
            if (length <= 0)
            {
                lines.Add(text);
                return lines;
            }
            // Splits only on '\n', so a '\r' before it stays at the end of that line's last chunk.
            foreach (var line in text.Split('\n'))
            {
                // The i == 0 term runs the body once even for an empty line, which is how it
                // yields its empty item.
                for (int i = 0; i == 0 || i < line.Length; i += length)
                {
                    lines.Add(line.Substring(i, Math.Min(length, line.Length - i)));
                }
            }
            return lines;
        }
    }



}
