/*
 * Checks the timer's millisecond scale against a known sleep, and checks that the peak-memory
 * lookup accepts the ".exe"-suffixed name that Measure passes.
 */
using System.Diagnostics;
using System.Threading;
using PreciseMeasurements;
using Xunit;

namespace UnitTests
{
    public class PreciseMeasurementsTests
    {
        [Fact]
        public void TimerReadsAKnownPauseInMilliseconds()
        {
            var timer = new HiPerfTimer();
            timer.Start();
            Thread.Sleep(300);
            timer.Stop();
            // The upper bound leaves room for the sleep to overrun. A reading near 300 confirms
            // that the tick difference is divided by Stopwatch.Frequency and scaled to
            // milliseconds.
            Assert.InRange(timer.ElapsedMilliseconds, 300, 599);
        }

        [Fact]
        public void PeakMemoryUsageIsFoundByTheNameThatCallersPass()
        {
            var name = Process.GetCurrentProcess().ProcessName + ".exe";
            // GetPeakMemoryUsage strips the suffix before looking up the process. A result of 0
            // would mean no process matched.
            Assert.True(PreciseMeasurements.PreciseMeasurements.GetPeakMemoryUsage(name) > 0);
        }
    }
}
