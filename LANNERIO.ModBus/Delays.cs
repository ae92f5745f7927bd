/*
 * Provides a sleep that ends closer to the requested time than one long Thread.Sleep. It raises
 * the Windows timer resolution to 1 ms, then checks a Stopwatch between short sleeps.
 */
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

namespace LANNERIO
{
    public static class Delays
    {
        [DllImport("winmm.dll", EntryPoint = "timeBeginPeriod", SetLastError = true)]
        private static extern uint TimeBeginPeriod(uint uMilliseconds);

        [DllImport("winmm.dll", EntryPoint = "timeEndPeriod", SetLastError = true)]
        private static extern uint TimeEndPeriod(uint uMilliseconds);

        public static void accurateSleep(int milliseconds)
        {
            // This makes Thread.Sleep(1) wake after about 1 ms instead of one default system tick.
            TimeBeginPeriod(1);
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                // A zero or negative value skips the loop, so the call returns at once.
                while (watch.ElapsedMilliseconds < milliseconds)
                {
                    // Sleep steps shrink as the deadline nears: 1000 ms while more than 1100 ms
                    // remain, 5 ms while more than 20 ms remain, then 1 ms. For 3000 ms this gives
                    // two 1000 ms steps, 5 ms steps to the 20 ms mark, then 1 ms steps.
                    if ((milliseconds - watch.ElapsedMilliseconds) > 1100)
                        Thread.Sleep(1000);
                    else if ((milliseconds - watch.ElapsedMilliseconds) > 20)
                        Thread.Sleep(5);
                    else
                        Thread.Sleep(1);
                }
                watch.Stop();
            }
            finally
            {
                // Also runs when the sleep is interrupted or aborted, so the resolution is restored.
                TimeEndPeriod(1);
            }
        }
    }
}
