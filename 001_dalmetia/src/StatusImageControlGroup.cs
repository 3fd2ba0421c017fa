/*
 * Makes several StatusImageControl instances behave like radio buttons.
 */
using System;

namespace dalmetia
{
    public class StatusImageControlGroup
    {
        public static void SetSameGroup(Action<object, EventArgs> actEvt, params StatusImageControl[] ctlList)
        {

            for (int i = 0; i < ctlList.Length; i++)
            {
                // Each handler captures the whole array. On a click it unchecks every member,
                // including the sender, then checks the sender and passes the click to actEvt.
                // Calling this twice on the same controls attaches the handler twice.
                ctlList[i].BtnClick += (sender, e) =>
                {
                    for (int j = 0; j < ctlList.Length; j++)
                    {
                        StatusImageControl control = ctlList[j];
                        if (control != null)
                        {
                            control.Checked = false;
                        }
                    }
                    if (sender is StatusImageControl)
                    {
                        (sender as StatusImageControl).Checked = true;
                    }

                    if (actEvt != null)
                    {
                        actEvt(sender, e);
                    }
                };
            }
        }
    }
}
