/*
 * Adds InitStd extension methods, so a RichEditControl or a GridView can be styled with
 * control.InitStd(). Each method passes the control on to the matching Setting class. The compiler
 * picks the overload from the argument's static type. The static constructor runs once, before the
 * first call.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;

namespace dalmetia
{
    public static class DevControlStd
    {
        static DevControlStd()
        {
            dalmetia.States.WrapperThreadStatus.InsertParam();
            ManageStruct();
            ConnectStruct();
            dalmetia.States.StatusThreadStatus.NewGetter();
        }

        public static void InitStd(this RichEditControl control)
        {
            RichEditControlSetting.Setting(control);
        }

        public static void InitStd(this GridView view)
        {
            GridViewSetting.Setting(view);
        }

        internal static object StopStruct(int length_param) => null;
        internal static bool PatchStruct() => true;
        internal static void ManageStruct() { }
        internal static void ConnectStruct() { }
    }
}
