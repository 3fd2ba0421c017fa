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
        /// <param name="eInsertTypeOther"></param>
        /// <returns></returns>
        public static bool SetItemPosition(this LayoutItem config, LayoutItem col, InsertType serv, EMoveTypeEx def2 = EMoveTypeEx.Inside)
        {
            LayoutControlGroup oContainer = null;//需要被移动到的group
            switch (def2)
            {
                case EMoveTypeEx.Inside:
                    oContainer = col as LayoutControlGroup;
                    // Inside needs a group as target; any other target, including null, returns
                    // false with nothing moved.
                    if (oContainer == null)
                        return false;
                    col.SwitchParent(config, config.Control, serv);//这句能自行切换Item类型，lci切换到lcg，lcg切换到lci
                    break;
                case EMoveTypeEx.Outside:
                    // The host groups are read before Restore detaches the item, because afterwards
                    // it is no longer the item's group.
                    oContainer = col.HostGroup;
                    LayoutControlGroup oFrom = config.HostGroup;
                    config.Restore();//脱离当前group
                    config.InsertItem(oContainer, col, serv, oFrom);
                    break;
                // Any other move type moves nothing yet still returns true.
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
        /// <param name="oItem"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eInsertTypeOther"></param>
        /// <returns></returns>
        public static bool SetItemPosition(this LayoutItem task, Control counter, InsertType role, EMoveTypeEx second2 = EMoveTypeEx.Inside)
        {
            LayoutControl oLayoutControl;
            // A direct cast, so a root whose owner is not a LayoutControl throws
            // InvalidCastException.
            oLayoutControl = (LayoutControl)task.Root.Owner;
            if (second2 == EMoveTypeEx.Outside)
            {
                // Outside moves are resolved by control name through SetControlPosition, so this
                // item must hold a control.
                return oLayoutControl.SetControlPosition(task.Control, counter, role, second2);
            }
            else if (second2 == EMoveTypeEx.Inside)
            {
                //counter控件需要处于定制状态，即Control!=null
                LayoutControlItem oContainer;
                // A null from this lookup reaches SetItemPosition, whose Inside branch returns
                // false for it.
                oContainer = oLayoutControl.FindLayoutItemByControlEx(counter); //被移动到oConatiner控件上

                //这里不能改成推理函数，因为oLayoutControl.FindItemByControl如果没找到返回null，而CAST NULL出错！
                return task.SetItemPosition(oContainer, role, second2);//Inside
            }
            // Any move type that is neither Inside nor Outside returns false.
            return false;
        }

        /// <summary>
        /// 综合typecontrol可使用SetItemPosition(oItem,eInsertTypeControl,EMoveType.Inside)表达
        /// 另外 SetItemPosition(oItem,eInsertTypeControl,eInsertTypeOther) 是可以表达到同样的功能
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="lci"></param>
        /// <param name="oControl"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eInsertTypeOther"></param>
        /// <returns></returns>
        public static bool SetControlPosition(this LayoutControl setup, Control counter, Control filter, InsertType info2, EMoveTypeEx init3 = EMoveTypeEx.Inside)
        {
            // Both controls are found by name, so each must sit in a layout item of this control.
            LayoutControlItem moved_lci = setup.FindLayoutItemByControlEx(counter);
            LayoutControlItem lci_Target = setup.FindLayoutItemByControlEx(filter);
            return moved_lci.SetItemPosition(lci_Target, info2, init3);
        }

        /// <summary>
        /// 也可以是EMoveType.Inside
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="counter"></param>
        /// <param name="oItem"></param>
        /// <param name="eInsertTypeControl"></param>
        /// <param name="eInsertTypeOther"></param>
        /// <returns></returns>
        public static bool SetControlPosition(this LayoutControl value, Control cont, LayoutItem control, InsertType t2, EMoveTypeEx counter3 = EMoveTypeEx.Inside)
        {
            // The moved control is found by name and must sit in a layout item of this control.
            LayoutControlItem moved_lci = value.FindLayoutItemByControlEx(cont);
            return moved_lci.SetItemPosition(control, t2, counter3);
        }
        #endregion

    }
}
