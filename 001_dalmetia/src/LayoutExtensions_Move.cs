/*
 * Moves layout items inside a DevExpress LayoutControl, either into a target group or next to a
 * target item in that item's group. The control-based overloads resolve controls to their
 * LayoutControlItem by control name through FindLayoutItemByControlEx, then hand off to the
 * item-to-item SetItemPosition, which does the actual move. The Control overload of
 * SetItemPosition sends Outside moves through SetControlPosition, which comes back to the item
 * overload. The item overload returns false only when an Inside target is not a group.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace dalmetia
{
    public static class LayoutExtensions_Move
    {
        #region 移动control
        //LayoutControlItem是一个比较有意思的结构，相邻
        //LayoutControlItem是不能放置LayoutControlItem的，但是可以通过Control节点传递
        //LayoutControlGroup能放置LayoutControlGroup，当把一个LayoutControlGroup移动到另一个LayoutControlItem上时
        //会自行添加比那个一个LayoutControlGroup/把一个LayoutControlItem移动到另一个LayoutControlGroup中时，也会将LayoutControlItem替换为LayoutControlGroup

        /// <summary>
        /// 移动当前control节点到位置oItem处
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="oItem"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eMoveType"></param>
        /// <returns></returns>
        public static bool SetItemPosition(this LayoutItem instance, LayoutItem oItem, InsertType eInsertTypeControl, EMoveTypeEx eMoveType = EMoveTypeEx.Inside)
        {
            // Used for the group check in an Inside move and to hold the destination group in an
            // Outside move.
            LayoutControlGroup oContainer = null;//需要被移动到的group
            switch (eMoveType)
            {
                case EMoveTypeEx.Inside:
                    // An Inside move needs oItem to be a group; a plain item or a null target
                    // gives null here, and the method returns false without moving anything.
                    oContainer = oItem as LayoutControlGroup;
                    if (oContainer == null)
                        return false;
                    oItem.SwitchParent(instance, instance.Control, eInsertTypeControl);//这句能自行切换Item类型，lci切换到lcg，lcg切换到lci
                    break;
                case EMoveTypeEx.Outside:
                    // The host groups are read before Restore detaches the item, because afterwards
                    // it is no longer the item's group.
                    oContainer = oItem.HostGroup;
                    LayoutControlGroup oFrom = instance.HostGroup;
                    instance.Restore();//脱离当前group
                    // The item is inserted into the group that holds oItem, placed relative to
                    // oItem by eInsertTypeControl, with oFrom naming the group it just left.
                    instance.InsertItem(oContainer, oItem, eInsertTypeControl, oFrom);
                    break;
                // Any other move type does nothing but still reaches the final return true.
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 移动当前control节点到位置oControl处
        /// 会在行为上转换为move(LayoutItem,LayoutItem,InsertType)
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="oControl"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eMoveType"></param>
        /// <returns></returns>
        public static bool SetItemPosition(this LayoutItem instance, Control oControl, InsertType eInsertTypeControl, EMoveTypeEx eMoveType = EMoveTypeEx.Inside)
        {
            LayoutControl oLayoutControl;
            // The root group's owner is cast to LayoutControl, so the item must belong to a
            // LayoutControl for the lookups below.
            oLayoutControl = (LayoutControl)instance.Root.Owner;
            if (eMoveType == EMoveTypeEx.Outside)
            {
                // Outside moves go through the control-level overload, which looks up the moved
                // item again by its own control's name and the target by oControl's name.
                return oLayoutControl.SetControlPosition(instance.Control, oControl, eInsertTypeControl, eMoveType);
            }
            else if (eMoveType == EMoveTypeEx.Inside)
            {
                //oControl控件需要处于定制状态，即Control!=null
                LayoutControlItem oContainer;
                // The lookup matches by control name; when no item holds such a control the result
                // is null, which the item overload turns into false for this Inside move.
                oContainer = oLayoutControl.FindLayoutItemByControlEx(oControl); //被移动到oConatiner控件上

                //这里不能改成推理函数，因为oLayoutControl.FindItemByControl如果没找到返回null，而CAST NULL出错！
                return instance.SetItemPosition(oContainer, eInsertTypeControl, eMoveType);//Inside
            }
            // Move types other than Inside and Outside return false here, unlike the item
            // overload, which returns true for them.
            return false;
        }

        /// <summary>
        /// 综合typecontrol可使用SetItemPosition(oItem,eInsertTypeControl,EMoveType.Inside)表达
        /// 另外 SetItemPosition(oItem,eInsertTypeControl,eInsertTypeOther) 是可以表达到同样的功能
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="oControl"></param>
        /// <param name="oTargetControl"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eMoveType"></param>
        /// <returns></returns>
        public static bool SetControlPosition(this LayoutControl instance, Control oControl, Control oTargetControl, InsertType eInsertTypeControl, EMoveTypeEx eMoveType = EMoveTypeEx.Inside)
        {
            // Both controls are resolved by Name, so each must sit in a LayoutControlItem of this
            // layout; for example, moving control A Outside next to control B finds both items,
            // then inserts A's item into B's host group.
            LayoutControlItem moved_lci = instance.FindLayoutItemByControlEx(oControl);
            LayoutControlItem lci_Target = instance.FindLayoutItemByControlEx(oTargetControl);
            return moved_lci.SetItemPosition(lci_Target, eInsertTypeControl, eMoveType);
        }

        /// <summary>
        /// 也可以是EMoveType.Inside
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="oControl"></param>
        /// <param name="oItem"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eMoveType"></param>
        /// <returns></returns>
        public static bool SetControlPosition(this LayoutControl instance, Control oControl, LayoutItem oItem, InsertType eInsertTypeControl, EMoveTypeEx eMoveType = EMoveTypeEx.Inside)
        {
            // Only the moved control is looked up; oItem is used as given, so for an Inside move
            // it must be a group.
            LayoutControlItem moved_lci = instance.FindLayoutItemByControlEx(oControl);
            return moved_lci.SetItemPosition(oItem, eInsertTypeControl, eMoveType);
        }
        #endregion

    }
}
