/*
 * Counts dispatches for the Switch benchmark. Whichever overload the caller's casts select, it
 * increments one shared static counter and returns the new total. No overload reads its arguments,
 * so the overloads differ only in the exact triple of parameter types they accept, and an overload
 * called with a null argument still counts the call. The counter is static and never reset. Its
 * value therefore spans every PerformanceTest and every Measure call in the process, so the figure
 * Measure returns is cumulative rather than per run.
 */
namespace Switch
{
    /// <summary>
    /// One Visit overload for each of the 125 exact triples that Dispatcher.Accept casts its arguments
    /// to, and no wider one, so a missing overload fails the build instead of being replaced silently.
    /// </summary>
    public class Multimethod
    {
        /// <summary>
        /// Shared by every overload, so each returns the running count of dispatches in the process.
        /// </summary>
        private static long callCount;

        /// <summary>
        /// The overloads are ordered A1 to A5 outermost, then B1 to B5, then C1 to C5 innermost.
        /// This is the same nesting as Run's loops over aS, bS and cS, each filled in index order
        /// from class 1 upward by BuildData. A triple's place in Run's sweep can therefore be found
        /// by its position in this file.
        /// </summary>
        public static long Visit(A1 a, B1 b, C1 c)
        {
            // Pre-increment returns the value after adding one, so the first dispatch in the
            // process yields 1 and any value an overload returns is at least 1. That keeps every
            // overload result distinct from a result of 0.
            return ++callCount;
        }

        /// <summary>
        /// A worked count, assuming each dispatch lands in exactly one overload: two iterations
        /// over the full 5 x 5 x 5 grid give 250 calls. With the counter at 0, a first Measure(2,
        /// 5) returns 250 and a second returns 500. This is why the tests compare the difference
        /// between runs instead of a raw result.
        /// </summary>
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

        /// <summary>
        /// The A2 block repeats the same 25-entry grid of B1 to B5 by C1 to C5. With fewer classes
        /// per hierarchy, higher-numbered blocks and rows are simply not reached. For example,
        /// Measure(1, 3) builds three instances of each kind, 27 triples, whose three numbers are
        /// all 3 or less.
        /// </summary>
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

        /// <summary>
        /// The counter is a long, which keeps large runs in range. Measure(int.MaxValue, 5) makes
        /// 2,147,483,647 x 125 = 268,435,455,875 dispatches. That exceeds the int range but is far
        /// below the long maximum of about 9.2 x 10^18.
        /// </summary>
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

        /// <summary>
        /// The grid is complete for five classes per hierarchy: 5^3 = 125 overloads. Covering six
        /// classes per hierarchy would take 6^3 = 216 triples, which is 91 more.
        /// </summary>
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

        /// <summary>
        /// The A5 block closes the grid. With five classes, A5 is the last element of aS, so its 25
        /// triples are the final 25 x iterations dispatches of a Run.
        /// </summary>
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

        /// <summary>
        /// This is the last of the 125 overloads. Suppose a single Measure with the defaults, 1000
        /// iterations and five classes, starts from a zero counter and every dispatch reaches an
        /// overload. Then the final value returned here is 5 x 5 x 5 x 1000 = 125,000, the call
        /// count that Program prints.
        /// </summary>
        public static long Visit(A5 a, B5 b, C5 c)
        {
            return ++callCount;
        }
    }
}
