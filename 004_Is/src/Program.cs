/*
 * Reads an iteration count and a class count from the command line, runs one timed Measure and
 * prints calls, seconds and KB.
 */
using System;

namespace Is
{
    class Program
    {
        static void Main(string[] args) {
            // A non-numeric argument makes int.Parse throw, so the test never starts.
            var iterations = args.Length > 0 ? int.Parse(args[0]) : 1000;
            var numberOfClassesInHierarchy = args.Length > 1 ? int.Parse(args[1]) : 5;
            var test = new PerformanceTest();
            var calls = test.Measure(iterations, numberOfClassesInHierarchy);
            Console.WriteLine(calls + " calls, " + test.LastMeasuredElapsedTime + " s, " + test.LastMeasuredPeakWorkingSet + " KB");
        }
    }
}
