/*
 * Sets up a DevExpress SplitContainerControl to fill its parent and draw with the skin held in the
 * shared bstFormAppearance skin configuration. The remaining internal members take no arguments.
 */
using bstApiEntitys;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace dalmetia
{
	public static class SplitContainerControlExtensions
	{
        /// <summary>
        /// Fills its parent and takes the current skin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setting(this SplitContainerControl splitContainer)
        {
            splitContainer.Dock = DockStyle.Fill;
            // While UseDefaultLookAndFeel is on, the control follows the application-wide look and
            // feel, so it is turned off before SetSkinStyle.
            splitContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            splitContainer.LookAndFeel.SetSkinStyle(bstFormAppearance.skinConfig.currentSkinConfig.skinJsonString);
        }
        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateDescriptor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FillDescriptor()
        {
            return true;
        }

        #endregion
    }
}
