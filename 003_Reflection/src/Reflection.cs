/*
 * Measures the cost of choosing a method at run time from the runtime types of three arguments
 * through reflection. PerformanceTest.Measure builds one instance of each numbered subtype of the
 * three abstract roots by name. Run then feeds every combination of them, repeated a set number of
 * times, to Dispatcher.Accept. Accept looks up the Visit overload on Multimethod that fits the
 * three runtime types and invokes it, and every overload bumps one static counter that all of them
 * share. Measure records a timer reading and a peak memory figure in two properties and returns
 * the last counter value Run saw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Reflection
{
    /// <summary>
    /// Has no members, so an instance contributes only its runtime type to dispatch;
    /// PerformanceTest finds its subtypes A1 through A5 by building their names from its own
    /// namespace, so renaming or moving them breaks that lookup.
    /// </summary>
    public abstract class A
    {
    }

    // Concrete descendants for the first parameter
    public class A1 : A
    {
    }

    public class A2 : A
    {
    }

    public class A3 : A
    {
    }

    public class A4 : A
    {
    }

    public class A5 : A
    {
    }

    /// <summary>
    /// Plays the same role for the second argument; subtypes B1 to B5 are found by the pattern
    /// namespace plus "B" plus a number.
    /// </summary>
    public abstract class B
    {
    }

    // Concrete descendants for the second parameter
    public class B1 : B
    {
    }

    public class B2 : B
    {
    }

    public class B3 : B
    {
    }

    public class B4 : B
    {
    }

    public class B5 : B
    {
    }

    /// <summary>
    /// Plays the same role for the third argument, with C1 to C5 found by the same naming pattern.
    /// </summary>
    public abstract class C
    {
    }

    // Concrete descendants for the third parameter
    public class C1 : C
    {
    }

    public class C2 : C
    {
    }

    public class C3 : C
    {
    }

    public class C4 : C
    {
    }

    public class C5 : C
    {
    }

    public class Dispatcher
    {
        /// <summary>
        /// The parameters are typed as the abstract roots, so a direct call could only bind to
        /// overloads by those static types; reflection lets the choice follow the runtime types
        /// instead.
        /// </summary>
        public static long Accept(A a, B b, C c)
        {
            // The type array comes from runtime types, so arguments of types A2, B3 and C1 select
            // Visit(A2 a, B3 b, C1 c). A null argument throws from GetType before any lookup. The
            // search repeats on every call with nothing cached, so its cost is part of what gets
            // timed.
            var visitMethod = typeof(Multimethod).GetMethod("Visit", new Type[] { a.GetType(), b.GetType(), c.GetType() });

            // Reached when no public Visit fits the types, for example an A6 with no overloads of
            // its own. The counter's first returned value is 1, so a 0 here can only mean that no
            // overload was found.
            if (visitMethod == null)
            {
                return 0;
            }
            else
            {
                // The target argument is ignored for static methods. Invoke returns the long
                // boxed, and the cast unboxes it. An exception thrown inside Visit would arrive
                // wrapped in a TargetInvocationException.
                return (long)visitMethod.Invoke(typeof(Multimethod), new object[] { a, b, c });
            }
        }
    }

    /// <summary>
    /// Holds one Visit overload for each of the 125 combinations of A1–A5, B1–B5 and C1–C5. Their
    /// bodies are identical, so the shared counter is the only observable effect of a call. A new
    /// subtype such as A6 needs 25 more overloads (one per B and C pair) before dispatch can reach
    /// it.
    /// </summary>
    public class Multimethod
    {
        /// <summary>
        /// Shared by all overloads and never reset, so it counts calls across every Measure run in
        /// the process; with two runs of 1250 calls each, the second run ends at 2500.
        /// </summary>
        private static long callCount = 0;

        /// <summary>
        /// Pre-increment returns the new value, so the first call in the process yields 1.
        /// </summary>
        public static long Visit(A1 a, B1 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B1 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B1 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B1 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B1 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B2 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B2 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B2 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B2 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B2 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B3 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B3 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B3 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B3 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B3 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B4 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B4 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B4 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B4 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B4 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B5 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B5 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B5 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B5 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A1 a, B5 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B1 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B1 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B1 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B1 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B1 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B2 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B2 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B2 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B2 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B2 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B3 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B3 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B3 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B3 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B3 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B4 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B4 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B4 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B4 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B4 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B5 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B5 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B5 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B5 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A2 a, B5 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B1 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B1 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B1 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B1 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B1 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B2 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B2 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B2 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B2 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B2 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B3 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B3 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B3 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B3 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B3 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B4 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B4 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B4 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B4 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B4 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B5 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B5 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B5 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B5 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A3 a, B5 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B1 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B1 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B1 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B1 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B1 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B2 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B2 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B2 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B2 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B2 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B3 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B3 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B3 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B3 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B3 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B4 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B4 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B4 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B4 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B4 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B5 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B5 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B5 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B5 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A4 a, B5 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B1 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B1 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B1 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B1 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B1 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B2 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B2 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B2 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B2 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B2 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B3 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B3 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B3 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B3 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B3 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B4 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B4 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B4 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B4 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B4 b, C5 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B5 b, C1 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B5 b, C2 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B5 b, C3 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B5 b, C4 c)
        {
            return ++callCount;
        }

        public static long Visit(A5 a, B5 b, C5 c)
        {
            return ++callCount;
        }
    }

    public class PerformanceTest
    {
        /// <summary>
        /// The value GetPeakMemoryUsage returned during the last Measure, divided by 1024; it stays
        /// 0 until Measure has run.
        /// </summary>
        public double LastMeasuredPeakWorkingSet { get; private set; }
        /// <summary>
        /// The timer reading from the last Measure divided by 1000; it stays 0 until Measure has
        /// run.
        /// </summary>
        public double LastMeasuredElapsedTime { get; private set; }

        /// <summary>
        /// Filled by BuildData and read by Run; the arrays are static, so all PerformanceTest
        /// instances share them and the latest BuildData wins.
        /// </summary>
        private static A[] aS;
        private static B[] bS;
        private static C[] cS;
        private static Dispatcher dispatcher = new Dispatcher();

        /// <summary>
        /// Resolves a type from the namespace of PerformanceTest plus "A" plus the number (3 gives
        /// Reflection.A3) and creates it through its public parameterless constructor. A number
        /// with no matching class, such as 0, 6 or a negative one, ends in a printed exception and
        /// a null result. The cast also throws, inside the try, if the named type is not an A.
        /// </summary>
        private static A CreateFirstParameterInstance(int numberOfInstance)
        {
            try
            {
                // Passing true makes a missing type raise an exception rather than return null,
                // which routes that case into the catch.
                var typeOfA = Type.GetType(typeof(PerformanceTest).Namespace + ".A" + numberOfInstance, true);
                var objectA = Activator.CreateInstance(typeOfA);
                return (A)objectA;
            }
            catch (Exception exception)
            {
                // Printing and falling through lets BuildData carry on, so the missing instance
                // becomes a null array entry.
                Console.WriteLine(exception);
            }

            return null;
        }

        /// <summary>
        /// Same scheme as CreateFirstParameterInstance with "B", so 4 gives B4, and a printed
        /// exception with a null result for numbers that have no class.
        /// </summary>
        private static B CreateSecondParameterInstance(int numberOfInstance)
        {
            try
            {
                var typeOfB = Type.GetType(typeof(PerformanceTest).Namespace + ".B" + numberOfInstance, true);
                var objectB = Activator.CreateInstance(typeOfB);
                return (B)objectB;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }

            return null;
        }

        /// <summary>
        /// Same scheme with "C", so 2 gives C2, and a null result after a printed exception for
        /// numbers that have no class.
        /// </summary>
        private static C CreateThirdParameterInstance(int numberOfInstance)
        {
            try
            {
                var typeOfC = Type.GetType(typeof(PerformanceTest).Namespace + ".C" + numberOfInstance, true);
                var objectC = Activator.CreateInstance(typeOfC);
                return (C)objectC;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }

            return null;
        }

        /// <summary>
        /// Builds one instance per number from 1 to numberOfClassesInHierarchy for each of the
        /// three hierarchies. Zero or less leaves all three arrays empty, so Run makes no calls.
        /// Values above 5 add null entries, which make Accept throw later in Run.
        /// </summary>
        private static void BuildData(int numberOfClassesInHierarchy)
        {
            IList<A> listAToDispatch = new List<A>();
            for (int i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listAToDispatch.Add(CreateFirstParameterInstance(i));
            }

            // ToArray assigns a new array, so data from an earlier Measure call does not carry
            // over.
            aS = listAToDispatch.ToArray();

            IList<B> listBToDispatch = new List<B>();
            for (int i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listBToDispatch.Add(CreateSecondParameterInstance(i));
            }

            bS = listBToDispatch.ToArray();

            IList<C> listCToDispatch = new List<C>();
            for (int i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listCToDispatch.Add(CreateThirdParameterInstance(i));
            }

            cS = listCToDispatch.ToArray();
        }

        /// <summary>
        /// Calls Accept for every combination in the three arrays, iterations times each, so the
        /// total is n cubed times iterations; with five classes per hierarchy and 10 iterations
        /// that is 5×5×5×10 = 1250 calls. BuildData must run first, or the foreach over a null
        /// array throws.
        /// </summary>
        private long Run(int iterations)
        {
            long call = 0;
            foreach (var a in aS)
            {
                foreach (var b in bS)
                {
                    foreach (var c in cS)
                    {
                        // Repeats the same triple, and each pass performs the full GetMethod
                        // search and Invoke again.
                        for (int i = 0; i < iterations; i++)
                        {
                            call = Dispatcher.Accept(a, b, c);
                        }
                    }
                }
            }

            // Only the result of the final call survives. Because the counter is cumulative, on a
            // first run with all overloads present it equals the total call count, 1250 in the
            // example above. Empty arrays or zero iterations leave it at 0.
            return call;
        }

        /// <summary>
        /// Builds fresh data, times only Run, then samples memory, and returns Run's result
        /// unchanged.
        /// </summary>
        public long Measure(int iterations, int numberOfClassesInHierarchy)
        {
            long call = 0;
            // Runs before the timer starts, so reflection-based instance creation is not part of
            // the elapsed time.
            BuildData(numberOfClassesInHierarchy);

            var elapsedTimeProbe = new PreciseMeasurements.HiPerfTimer();
            // Reset before the addition below, so after Measure the property holds only this run's
            // reading.
            this.LastMeasuredElapsedTime = 0;

            // Only the Run call sits between Start and Stop. The reading is then divided by 1000,
            // so 2500 becomes 2.5.
            elapsedTimeProbe.Start();
            call = Run(iterations);
            elapsedTimeProbe.Stop();
            // Use info more precise than milliseconds
            this.LastMeasuredElapsedTime += elapsedTimeProbe.ElapsedMilliseconds / 1000d;

            // The current process name plus ".exe" is passed to GetPeakMemoryUsage, and the result
            // is divided by 1024, so 204800 becomes 200.
            this.LastMeasuredPeakWorkingSet = PreciseMeasurements.PreciseMeasurements.GetPeakMemoryUsage(Process.GetCurrentProcess().ProcessName + ".exe") / 1024d;

            return call;
        }
    }
}
