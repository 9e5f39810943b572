/*
 * Builds one instance of each of the first n classes in three argument families by reflection,
 * then times a run that calls Dispatcher.Accept for every triple of them a fixed number of times,
 * and records the elapsed time and a peak memory figure. Measure drives the sequence: BuildData
 * fills three static arrays that Run then reads. Because the arrays are static, every
 * PerformanceTest instance shares them, and each Measure call replaces them.
 */
namespace StaticTyping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using PreciseMeasurements;
    using HPTimer = PreciseMeasurements.HiPerfTimer;

    public class PerformanceTest
    {
        static Dispatcher dispatcher = new Dispatcher();
        static IFirstVisitable[] aS;
        static ISecondVisitable[] bS;
        static IThirdVisitable[] cS;

        /// <summary>
        /// Suffixes for the class names, indexed by instance number minus one, so only numbers 1 to
        /// 5 can yield an instance.
        /// </summary>
        static readonly string[] instanceNumberNames = { "One", "Two", "Three", "Four", "Five" };

        public double LastMeasuredPeakWorkingSet { get; private set; }
        public double LastMeasuredElapsedTime { get; private set; }

        /// <summary>
        /// Builds the type name from the namespace and a suffix; for example, 3 gives
        /// StaticTyping.FirstArgumentThree. It loads the type with throwOnError so a missing type
        /// throws, then creates it with its parameterless constructor. A bad index, missing type,
        /// failed constructor or failed cast is caught, printed and turned into a null return. The
        /// Second and Third variants work the same way.
        /// </summary>
        static IFirstVisitable CreateFirstParameterInstance(int numberOfInstance)
        {
            try
            {
                // Create instance of class
                Type type = Type.GetType(typeof(PerformanceTest).Namespace + ".FirstArgument" + instanceNumberNames[numberOfInstance - 1], true);
                object instance = Activator.CreateInstance(type);
                return (IFirstVisitable)instance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return null;
        }

        static ISecondVisitable CreateSecondParameterInstance(int numberOfInstance)
        {
            try
            {
                // Create instance of class
                Type type = Type.GetType(typeof(PerformanceTest).Namespace + ".SecondArgument" + instanceNumberNames[numberOfInstance - 1], true);
                object instance = Activator.CreateInstance(type);
                return (ISecondVisitable)instance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return null;
        }

        static IThirdVisitable CreateThirdParameterInstance(int numberOfInstance)
        {
            try
            {
                // Create instance of class
                Type type = Type.GetType(typeof(PerformanceTest).Namespace + ".ThirdArgument" + instanceNumberNames[numberOfInstance - 1], true);
                object instance = Activator.CreateInstance(type);
                return (IThirdVisitable)instance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// Each array holds n entries in order One, Two and so on. For n above five the extra
        /// entries are null, and for n of zero or less all three arrays are empty.
        /// </summary>
        static void BuildData(int numberOfClassesInHierarchy)
        {
            IList<IFirstVisitable> aList = new List<IFirstVisitable>();
            for (int i = 1; i <= numberOfClassesInHierarchy; i++) aList.Add(CreateFirstParameterInstance(i));
            aS = aList.ToArray();

            IList<ISecondVisitable> bList = new List<ISecondVisitable>();
            for (int i = 1; i <= numberOfClassesInHierarchy; i++) bList.Add(CreateSecondParameterInstance(i));
            bS = bList.ToArray();

            IList<IThirdVisitable> cList = new List<IThirdVisitable>();
            for (int i = 1; i <= numberOfClassesInHierarchy; i++) cList.Add(CreateThirdParameterInstance(i));
            cS = cList.ToArray();
        }

        /// <summary>
        /// Calls Dispatcher.Accept n³ × iterations times, for example 5 × 5 × 5 × 1000 = 125,000
        /// when n is 5. Only the last call's value is kept, so the return is 0 when any array is
        /// empty or iterations is 0.
        /// </summary>
        private long Run(int iterations)
        {
            long result = 0;
            foreach (var a in aS)
                foreach (var b in bS)
                    foreach (var c in cS)
                        for (int i = 0; i < iterations; i++)
                            result = Dispatcher.Accept(a, b, c);
            return result;
        }

        public long Measure(int iterations, int numberOfClassesInHierarchy)
        {
            long result = 0;

            // Instances are built before the timer starts, which keeps reflection cost out of the
            // measured time.
            BuildData(numberOfClassesInHierarchy);
            var hpt = new HPTimer();

            // Resetting before adding means each call reports only its own run; the milliseconds
            // figure is divided by 1000, so 2500 becomes 2.5.
            LastMeasuredElapsedTime = 0;
            hpt.Start();

            result = Run(iterations);

            hpt.Stop();
            LastMeasuredElapsedTime = LastMeasuredElapsedTime + hpt.ElapsedMilliseconds / 1000d;

            // Read after the run, looked up by the current process name with .exe appended, and
            // divided by 1024.
            LastMeasuredPeakWorkingSet = PreciseMeasurements.GetPeakMemoryUsage(Process.GetCurrentProcess().ProcessName + ".exe") / 1024d;

            return result;
        }
    }
}
