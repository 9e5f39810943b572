using System.Diagnostics;

namespace PreciseMeasurements
{
    /// <summary>
    /// High-resolution timer over the performance counter, read through Stopwatch.GetTimestamp.
    /// </summary>
    public class HiPerfTimer
    {
        private long startTime;
        private long stopTime;

        public void Start()
        {
            startTime = Stopwatch.GetTimestamp();
        }

        public void Stop()
        {
            stopTime = Stopwatch.GetTimestamp();
        }

        /// <summary>
        /// Time between the last Start and Stop, in milliseconds.
        /// </summary>
        public double ElapsedMilliseconds
        {
            get { return (stopTime - startTime) * 1000d / Stopwatch.Frequency; }
        }
    }
}
