/*
 * xUnit builds a fresh instance per test, so each test gets a new TimeHelper with a zero-interval
 * counter and a three-second counter already started. The tests advance time only by pumping the
 * message queue through Pump.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace CommonHelper
{
    public class TimeHelperTests
    {
        int ticks, runs;
        TimeHelper helper = new TimeHelper();

        public TimeHelperTests()
        {
            helper.LoopDoWork(TimeSpan.Zero, () => ticks++);
            helper.LoopDoWork(TimeSpan.FromSeconds(3), () => runs++);
            helper.RunWork();
        }

        /// <summary>
        /// Spins Application.DoEvents until done is true or ms elapses, and returns without error
        /// on timeout.
        /// </summary>
        static void Pump(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
            }
        }

        [Fact]
        public void Repeat()
        {
            Pump(() => ticks >= 6, 20000);
            Assert.Equal(2, runs);
        }

        [Fact]
        public void StopAndResume()
        {
            Pump(() => ticks >= 4, 20000);
            helper.StopWork();
            int stopped = ticks;
            // The condition is never true, so this always waits the full 2.5 seconds, during which
            // no ticks may arrive.
            Pump(() => false, 2500);
            Assert.Equal(stopped, ticks);
            helper.RunWork();
            Pump(() => ticks >= 6, 20000);
            Assert.Equal(2, runs);
        }
    }
}
