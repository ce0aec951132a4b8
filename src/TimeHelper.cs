/*
 * Counts a captured TimeSpan down one second per Windows Forms timer tick and runs the action
 * whenever it reaches zero; LoopDoWork wires the handler, then RunWork and StopWork toggle
 * ticking.
 */
using System;
using System.Windows.Forms;

namespace CommonHelper
{
    class TimeHelper
    {
        /// <summary>
        /// 设定一个时间和委托值，在到时的时候每个触发一次方法
        /// </summary>
        /// <param name="ts">时间跨度</param>
        /// <param name="mWork">方法名称</param>
        public void LoopDoWork(TimeSpan ts, MethodInvoker mWork)
        {
            TimeSpan tsTempMark;
            tmReduce.Interval = 1000;
            tsTempMark = ts;
            // Each call adds another handler with its own countdown, so repeated calls run several
            // actions on one timer.
            tmReduce.Tick += (sender, e) =>
            {
                ts = ts.Subtract(new TimeSpan(0, 0, 1));
                // With ts of 3 seconds, the action runs on every third tick; ts of zero or less
                // runs it every tick.
                if (ts.TotalSeconds <= 0)
                {
                    ts = tsTempMark;
                    mWork.Invoke();
                }
            };
        }
        /// <summary>
        /// 开启计时器
        /// </summary>
        public void RunWork()
        {
            tmReduce.Enabled = true;
        }
        /// <summary>
        /// 关闭计时器
        /// </summary>
        public void StopWork()
        {
            tmReduce.Enabled = false;
        }
        private Timer tmReduce = new Timer();
    }
}
