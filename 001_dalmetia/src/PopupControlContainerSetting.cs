/*
 * Gives a PopupControlContainer the back and fore colours of the current skin's popup menu.
 * Setting is an instance method, so callers need an object of this class. The static constructor
 * runs once, before the class is first used. It calls WrapperThreadStatus.InsertParam and
 * DisableParam, then two local methods whose bodies are empty.
 */
using bstApiEntitys;
using DevExpress.XtraBars;                
using DevExpress.XtraEditors;             
using DevExpress.XtraGrid.Columns;        
using DevExpress.XtraGrid.Views.Grid;     
using DevExpress.XtraNavBar;              
using DevExpress.XtraRichEdit;            
using DevExpress.XtraTreeList;            
using DevExpress.Data.Filtering;          
using DevExpress.XtraGrid;                
using DevExpress.XtraEditors.Controls;    
using DevExpress.Utils.Menu;              
using DevExpress.XtraTreeList.Columns;    
using System.Windows.Forms;               
using DevExpress.XtraRichEdit.Model;      
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;
using dalmetia.States;

namespace dalmetia
{
    public class PopupControlContainerSetting
    {
        internal static PopupControlContainerSetting InvokeConnection;

        /// <summary>
        /// NoInlining keeps this method out of its callers' compiled code. It always runs as its
        /// own call frame. The container takes the current skin's popup menu colours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setting(PopupControlContainer container)
        {
            // Both colours are read from currentSkinConfig at call time, so a later skin change
            // reaches the container only if Setting runs again.
            container.BackColor = bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuBackColor;
            container.ForeColor = bstFormAppearance.skinConfig.currentSkinConfig.PopupMenuForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PopupControlContainerSetting()
        {
            // The order is fixed: the two WrapperThreadStatus calls come first, then NewConnection
            // and RestartConnection.
            WrapperThreadStatus.InsertParam();
            WrapperThreadStatus.DisableParam();
            NewConnection();
            RestartConnection();
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateConnection()
        {
            return true;
        }

        /// <summary>
        /// Returns default, which is null for this class type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PopupControlContainerSetting PushConnection()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillConnection()
        {
        }

        /// <summary>
        /// The body is empty, so the static constructor's call to it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewConnection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartConnection()
        {
        }
    }
}
