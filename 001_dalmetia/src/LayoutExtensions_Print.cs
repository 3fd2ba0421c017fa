/*
 * Writes the layout tree to the console: the LayoutControl overload walks the groups from the
 * root, printing each group name indented by its level, then its non-group items one tab deeper;
 * the LayoutItem overload hands the item to Recursion at level 0.
 */
using DevExpress.XtraLayout;
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 输出Layoutcontrol信息方便查看问题
    /// </summary>
    public static partial class LayoutExtensions_Print
    {
        public static void PrintInfos(this LayoutControl layoutControl)
        {
            layoutControl.Root.ForeachGroup((group, nLevel) => //打印树
            {
                // Level 2 gives two tabs before the group name and three before its items.
                string strTab = "";
                for (int i = 0; i < nLevel; i++)
                {
                    strTab += "\t";
                }
                Console.WriteLine(strTab + group.Name);
                for (int i = 0; i < group.Items.Count; i++)
                {
                    if (group.Items[i] is LayoutControlGroup)
                        continue;
                    Console.WriteLine(strTab + "\t" + group.Items[i].ToString());
                }
            }, layoutControl.Root);
        }

        public static void PrintInfos(this LayoutItem item)
        {
            Recursion(0, item);
        }
    }
}
