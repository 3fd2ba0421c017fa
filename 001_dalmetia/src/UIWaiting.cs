using System;
using System.Threading.Tasks;
#pragma warning disable CS1591

namespace dalmetia
{
    //更为精确的高级异步用于WaitFormDialog
    public class UIWaiting
    {
        /// <summary>
        /// 单位是秒
        /// </summary>
        public static async Task WaitSecondAsync(int column_value)
        {
            // A zero or negative count waits nothing; each second is a separate 1000 ms delay.
            for (int nSecond = 0; nSecond < column_value; nSecond++)
            {
                await WaitMiniSecondAsync(1000);
            }
        }

        public static async Task WaitMiniSecondAsync(int mindef)
        {
            await Task.Delay(mindef);
        }

        public static void WaitSecond(int indexident)
        {
            for (int nSecond = 0; nSecond < indexident; nSecond++)
            {
                WaitMiniSecond(1000);
            }
        }

        /// <summary>
        /// Blocks the calling thread; on the UI thread the window stops repainting.
        /// </summary>
        public static void WaitMiniSecond(int first_ID)
        {
            System.Threading.Thread.Sleep(first_ID);
        }
        /// <summary>
        /// 等待条件为false为止并且弹出提示为单位为毫秒例如输入1000相当于一秒后弹出说明
        /// </summary>
        public static async Task WaitMiniSecondAsync(int last_Z, Func<bool> reg, Action<string> template)
        {
            DateTime dtStart = DateTime.Now;
            // Polls every 100 ms; after the limit passes, the hint fires on every poll while the
            // condition holds.
            while (reg())
            {
                await WaitMiniSecondAsync(100);
                if ((DateTime.Now - dtStart).TotalMilliseconds > last_Z)
                {
                    template("当前线程无法进入UI任务队列中");
                }
            }
        }
    }
}
