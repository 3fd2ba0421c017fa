/*
 * Delay helpers in seconds or milliseconds, either awaitable through Task.Delay or blocking the
 * calling thread through Thread.Sleep. The second-based forms repeat a one-second wait per second.
 * A polling overload keeps waiting while a condition holds and reports through a callback once a
 * time limit has passed.
 */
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
        public static async Task WaitSecondAsync(int seconds)
        {
            // Zero or negative seconds skip the loop and return at once; 3 gives three separate
            // 1000 ms awaits.
            for (int nSecond = 0; nSecond < seconds; nSecond++)
            {
                await WaitMiniSecondAsync(1000);
            }
        }

        public static async Task WaitMiniSecondAsync(int milliseconds)
        {
            await Task.Delay(milliseconds);
        }

        public static void WaitSecond(int seconds)
        {
            // Blocks the calling thread for the whole time; on the UI thread the window stops
            // responding.
            for (int nSecond = 0; nSecond < seconds; nSecond++)
            {
                WaitMiniSecond(1000);
            }
        }

        public static void WaitMiniSecond(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
        /// <summary>
        /// 等待条件为false为止并且弹出提示为单位为毫秒例如输入1000相当于一秒后弹出说明
        /// </summary>
        public static async Task WaitMiniSecondAsync(int milliseconds, Func<bool> condition, Action<string> showHint)
        {
            DateTime dtStart = DateTime.Now;
            // Example: with milliseconds 1000, the condition is checked about every 100 ms, and
            // after about 1000 ms showHint runs again on every later check until the condition
            // turns false.
            while (condition())
            {
                await WaitMiniSecondAsync(100);
                // Elapsed time comes from the wall clock (DateTime.Now), so a clock change moves
                // when the hint starts.
                if ((DateTime.Now - dtStart).TotalMilliseconds > milliseconds)
                {
                    showHint("当前线程无法进入UI任务队列中");
                }
            }
        }
    }
}
