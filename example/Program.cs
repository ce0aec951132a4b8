/*
 * Prints numbered lines from a callback registered with TimeHelper at a two-second interval, and
 * exits the message loop on the third call.
 */
using System;
using System.Windows.Forms;

namespace CommonHelper
{
    static class Program
    {
        static void Main()
        {
            int n = 0;
            var helper = new TimeHelper();
            helper.LoopDoWork(TimeSpan.FromSeconds(2), () =>
            {
                Console.WriteLine("line " + ++n);
                if (n == 3)
                {
                    Application.Exit();
                }
            });
            helper.RunWork();
            // Blocks here pumping messages until Application.Exit is called.
            Application.Run();
        }
    }
}
