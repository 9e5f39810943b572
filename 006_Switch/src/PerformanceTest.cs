using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Switch
{
    /// <summary>
    /// Times iterations x n^3 dispatches over one instance of each class numbered 1 to n. The arrays
    /// are static, so each Measure call replaces the data that every instance sees.
    /// </summary>
    public class PerformanceTest
    {
        private static A[] aS;
        private static B[] bS;
        private static C[] cS;

        public double LastMeasuredPeakWorkingSet { get; private set; }

        public double LastMeasuredElapsedTime { get; private set; }

        /// <summary>
        /// Numbers 1 to 5 name a class; any other throws inside the try, is printed and gives null.
        /// </summary>
        private static A CreateFirstParameterInstance(int numberOfInstance)
        {
            try
            {
                var type = Type.GetType(typeof(PerformanceTest).Namespace + ".A" + numberOfInstance, true);
                return (A)Activator.CreateInstance(type);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
            return null;
        }

        private static B CreateSecondParameterInstance(int numberOfInstance)
        {
            try
            {
                var type = Type.GetType(typeof(PerformanceTest).Namespace + ".B" + numberOfInstance, true);
                return (B)Activator.CreateInstance(type);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
            return null;
        }

        private static C CreateThirdParameterInstance(int numberOfInstance)
        {
            try
            {
                var type = Type.GetType(typeof(PerformanceTest).Namespace + ".C" + numberOfInstance, true);
                return (C)Activator.CreateInstance(type);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
            return null;
        }

        private static void BuildData(int numberOfClassesInHierarchy)
        {
            var listA = new List<A>();
            for (var i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listA.Add(CreateFirstParameterInstance(i));
            }
            aS = listA.ToArray();

            var listB = new List<B>();
            for (var i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listB.Add(CreateSecondParameterInstance(i));
            }
            bS = listB.ToArray();

            var listC = new List<C>();
            for (var i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listC.Add(CreateThirdParameterInstance(i));
            }
            cS = listC.ToArray();
        }

        /// <summary>
        /// Only the last result is returned, which is the running call count.
        /// </summary>
        private long Run(int iterations)
        {
            long result = 0;
            foreach (var a in aS)
                foreach (var b in bS)
                    foreach (var c in cS)
                        for (var i = 0; i < iterations; i++)
                            result = Dispatcher.Accept(a, b, c);
            return result;
        }

        /// <summary>
        /// The data is built before the clock starts, so instance creation is not timed. The time is
        /// stored in seconds and the peak working set of the whole process in KB.
        /// </summary>
        public long Measure(int iterations, int numberOfClassesInHierarchy)
        {
            BuildData(numberOfClassesInHierarchy);

            var timer = new PreciseMeasurements.HiPerfTimer();
            timer.Start();
            long result = Run(iterations);
            timer.Stop();
            LastMeasuredElapsedTime = timer.ElapsedMilliseconds / 1000d;

            LastMeasuredPeakWorkingSet = PreciseMeasurements.PreciseMeasurements.GetPeakMemoryUsage(Process.GetCurrentProcess().ProcessName + ".exe") / 1024d;
            return result;
        }
    }
}
