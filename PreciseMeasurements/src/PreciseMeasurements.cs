using System;
using System.Diagnostics;

namespace PreciseMeasurements
{
    public static class PreciseMeasurements
    {
        /// <summary>
        /// Peak working set in bytes of the running process of that name, or 0 when none runs.
        /// Callers append ".exe"; process names carry no such suffix, so it is dropped first.
        /// </summary>
        public static long GetPeakMemoryUsage(string processName)
        {
            if (processName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                processName = processName.Substring(0, processName.Length - ".exe".Length);
            }
            foreach (var process in Process.GetProcessesByName(processName))
            {
                return process.PeakWorkingSet64;
            }
            return 0;
        }
    }
}
