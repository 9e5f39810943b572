/*
 * Measures the cost of triple dispatch done by hand with chained type tests. Three abstract roots
 * each have five concrete leaves with no members. Dispatcher.Accept takes the three roots, finds
 * each argument's runtime class with is tests in a fixed nesting order, casts, and calls the
 * Multimethod.Visit overload that the compiler binds for that exact triple. Every overload raises
 * one static counter and returns it, so results count dispatches rather than naming the overload
 * that ran. PerformanceTest fills three static arrays with one reflected instance per leaf, runs
 * Accept over every combination a set number of times under a timer, and records elapsed time and
 * peak working set. Measure builds the arrays before Run reads them, and that order is required.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Is
{
    /// <summary>
    /// Root of the first dispatch position. It has no members, so only the runtime class of an
    /// argument carries anything that Accept can branch on.
    /// </summary>
    public abstract class A { }
    /// <summary>
    /// Root of the second dispatch position, tested against B1 to B5 inside each first-argument
    /// branch of Accept.
    /// </summary>
    public abstract class B { }
    /// <summary>
    /// Root of the third dispatch position, tested innermost against C1 to C5, so its tests run
    /// most often.
    /// </summary>
    public abstract class C { }
    /// <summary>
    /// Every leaf from A1 to C5 has only the implicit public parameterless constructor, which
    /// PerformanceTest calls through Activator.CreateInstance. The leaves are not sealed, so an
    /// instance of a class derived from A1 would also pass the a is A1 test and be dispatched as
    /// A1.
    /// </summary>
    public class A1 : A { }
    public class A2 : A { }
    public class A3 : A { }
    public class A4 : A { }
    public class A5 : A { }
    /// <summary>
    /// The B leaves mirror the A leaves; Accept tests them in order B1 to B5.
    /// </summary>
    public class B1 : B { }
    public class B2 : B { }
    public class B3 : B { }
    public class B4 : B { }
    public class B5 : B { }
    /// <summary>
    /// The C leaves mirror the others and are tested last, so a triple ending in C5 pays four
    /// failed c tests before its call.
    /// </summary>
    public class C1 : C { }
    public class C2 : C { }
    public class C3 : C { }
    public class C4 : C { }
    public class C5 : C { }
    /// <summary>
    /// Holds no state; all of its work is in the static Accept, which the timing loop calls once
    /// per dispatch.
    /// </summary>
    public class Dispatcher
    {
        /// <summary>
        /// Finds the three runtime classes with nested is tests and then casts each argument, so
        /// cost depends on position in the chain. A1, B1, C1 needs 3 passing tests before its call;
        /// A5, B5, C5 needs 5 tests per level (4 failing, 1 passing), 15 in all. Returns whatever
        /// the chosen Visit returns, or 0 when no triple matches.
        /// </summary>
        public static long Accept(A a, B b, C c)
        {
            // The a tests are tried in order A1 to A5. As sibling classes, at most one can pass,
            // so the order changes only how many tests run, not which branch is taken. A null a
            // passes none of them and reaches the final return 0.
            if (a is A1)
            {
                // Inside each a branch the same five b tests repeat, and inside each of those the
                // five c tests, giving 25 b tests, 125 c tests and 125 call sites in the method.
                if (b is B1)
                {
                    if (c is C1)
                    {
                        // The casts cannot fail because each type was just confirmed by is. They
                        // give the call static types, so overload resolution at compile time picks
                        // Visit(A1, B1, C1) rather than any wider match, of which none exists.
                        return Multimethod.Visit((A1)a, (B1)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A1)a, (B1)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A1)a, (B1)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A1)a, (B1)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A1)a, (B1)b, (C5)c);
                    }
                }
                // Reached when b was not B1, and also after a B1 branch whose c matched none of C1
                // to C5. In that second case the tests for B2 to B5 all fail, and control leaves
                // the A1 branch.
                if (b is B2)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A1)a, (B2)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A1)a, (B2)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A1)a, (B2)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A1)a, (B2)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A1)a, (B2)b, (C5)c);
                    }
                }
                if (b is B3)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A1)a, (B3)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A1)a, (B3)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A1)a, (B3)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A1)a, (B3)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A1)a, (B3)b, (C5)c);
                    }
                }
                if (b is B4)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A1)a, (B4)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A1)a, (B4)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A1)a, (B4)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A1)a, (B4)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A1)a, (B4)b, (C5)c);
                    }
                }
                if (b is B5)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A1)a, (B5)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A1)a, (B5)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A1)a, (B5)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A1)a, (B5)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A1)a, (B5)b, (C5)c);
                    }
                }
            }
            // Entered only when a was not A1. An A1 argument whose b or c matched nothing also
            // passes by here, fails every remaining a test, and ends at return 0. For example, a
            // is A1, b is B1 and c is null: 1 + 1 + 5 + 4 = 11 tests, then 0.
            if (a is A2)
            {
                if (b is B1)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A2)a, (B1)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A2)a, (B1)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A2)a, (B1)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A2)a, (B1)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A2)a, (B1)b, (C5)c);
                    }
                }
                if (b is B2)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A2)a, (B2)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A2)a, (B2)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A2)a, (B2)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A2)a, (B2)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A2)a, (B2)b, (C5)c);
                    }
                }
                if (b is B3)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A2)a, (B3)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A2)a, (B3)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A2)a, (B3)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A2)a, (B3)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A2)a, (B3)b, (C5)c);
                    }
                }
                if (b is B4)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A2)a, (B4)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A2)a, (B4)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A2)a, (B4)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A2)a, (B4)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A2)a, (B4)b, (C5)c);
                    }
                }
                if (b is B5)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A2)a, (B5)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A2)a, (B5)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A2)a, (B5)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A2)a, (B5)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A2)a, (B5)b, (C5)c);
                    }
                }
            }
            // Third a branch, reached after two failed a tests, so each of its 25 triples pays two
            // extra tests compared with the A1 group.
            if (a is A3)
            {
                if (b is B1)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A3)a, (B1)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A3)a, (B1)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A3)a, (B1)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A3)a, (B1)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A3)a, (B1)b, (C5)c);
                    }
                }
                if (b is B2)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A3)a, (B2)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A3)a, (B2)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A3)a, (B2)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A3)a, (B2)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A3)a, (B2)b, (C5)c);
                    }
                }
                if (b is B3)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A3)a, (B3)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A3)a, (B3)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A3)a, (B3)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A3)a, (B3)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A3)a, (B3)b, (C5)c);
                    }
                }
                if (b is B4)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A3)a, (B4)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A3)a, (B4)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A3)a, (B4)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A3)a, (B4)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A3)a, (B4)b, (C5)c);
                    }
                }
                if (b is B5)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A3)a, (B5)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A3)a, (B5)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A3)a, (B5)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A3)a, (B5)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A3)a, (B5)b, (C5)c);
                    }
                }
            }
            // Fourth a branch, reached after three failed a tests.
            if (a is A4)
            {
                if (b is B1)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A4)a, (B1)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A4)a, (B1)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A4)a, (B1)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A4)a, (B1)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A4)a, (B1)b, (C5)c);
                    }
                }
                if (b is B2)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A4)a, (B2)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A4)a, (B2)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A4)a, (B2)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A4)a, (B2)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A4)a, (B2)b, (C5)c);
                    }
                }
                if (b is B3)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A4)a, (B3)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A4)a, (B3)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A4)a, (B3)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A4)a, (B3)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A4)a, (B3)b, (C5)c);
                    }
                }
                if (b is B4)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A4)a, (B4)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A4)a, (B4)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A4)a, (B4)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A4)a, (B4)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A4)a, (B4)b, (C5)c);
                    }
                }
                if (b is B5)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A4)a, (B5)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A4)a, (B5)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A4)a, (B5)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A4)a, (B5)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A4)a, (B5)b, (C5)c);
                    }
                }
            }
            // Last a branch and the most expensive. Four failed a tests come before it, and B5 and
            // C5 below it each need four failed tests of their own.
            if (a is A5)
            {
                if (b is B1)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A5)a, (B1)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A5)a, (B1)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A5)a, (B1)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A5)a, (B1)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A5)a, (B1)b, (C5)c);
                    }
                }
                if (b is B2)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A5)a, (B2)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A5)a, (B2)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A5)a, (B2)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A5)a, (B2)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A5)a, (B2)b, (C5)c);
                    }
                }
                if (b is B3)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A5)a, (B3)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A5)a, (B3)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A5)a, (B3)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A5)a, (B3)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A5)a, (B3)b, (C5)c);
                    }
                }
                if (b is B4)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A5)a, (B4)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A5)a, (B4)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A5)a, (B4)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A5)a, (B4)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A5)a, (B4)b, (C5)c);
                    }
                }
                if (b is B5)
                {
                    if (c is C1)
                    {
                        return Multimethod.Visit((A5)a, (B5)b, (C1)c);
                    }
                    if (c is C2)
                    {
                        return Multimethod.Visit((A5)a, (B5)b, (C2)c);
                    }
                    if (c is C3)
                    {
                        return Multimethod.Visit((A5)a, (B5)b, (C3)c);
                    }
                    if (c is C4)
                    {
                        return Multimethod.Visit((A5)a, (B5)b, (C4)c);
                    }
                    if (c is C5)
                    {
                        return Multimethod.Visit((A5)a, (B5)b, (C5)c);
                    }
                }
            }
            // Fallback for any null argument or any object outside the leaves and their
            // subclasses; no counter changes on this path. Each Visit call returns at least 1
            // until the long counter overflows, so a 0 marks a triple that was not dispatched.
            return 0L;
        }
    }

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
        /// First overload, in the same order Accept tests them: by A, then B, then C. The
        /// parameters are never read, and every overload has the same body, so only the binding
        /// differs.
        /// </summary>
        public static long Visit(A1 a, B1 b, C1 c)
        {
            // Pre-increment returns the new value, so the first dispatch in the process returns 1
            // and the 1250th returns 1250. The static field is never reset, so the total carries
            // across Measure calls and across PerformanceTest instances.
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

        /// <summary>
        /// Start of the A2 group. Each first-argument class has 25 overloads, 5 for each B leaf, in
        /// the same order as its branch in Accept.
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
        /// A3 group; Accept reaches these after two failed a tests.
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
        /// A4 group; Accept reaches these after three failed a tests.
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
        /// A5 group, called from the last and deepest a branch of Accept.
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
        /// Last overload, reached from the deepest Accept branch after 15 type tests; it returns
        /// the same shared counter as the first.
        /// </summary>
        public static long Visit(A5 a, B5 b, C5 c)
        {
            return ++callCount;
        }
    }

    /// <summary>
    /// Times iterations x n^3 dispatches over one instance of each class numbered 1 to n. The arrays
    /// are static, so each Measure call replaces the data that every instance sees.
    /// </summary>
    public class PerformanceTest
    {
        /// <summary>
        /// Filled by BuildData, where index i holds the leaf numbered i + 1, or null where creation
        /// failed; read by Run. It is null until the first Measure, and enumerating it in Run
        /// before then would throw a NullReferenceException.
        /// </summary>
        private static A[] aS;
        /// <summary>
        /// Same layout as aS, for the second argument.
        /// </summary>
        private static B[] bS;
        /// <summary>
        /// Same layout as aS, for the third argument; Run's innermost type loop walks it.
        /// </summary>
        private static C[] cS;

        /// <summary>
        /// Set only by Measure. It is 0 until the first call and overwritten by each later one, so
        /// it describes only the most recent run.
        /// </summary>
        public double LastMeasuredPeakWorkingSet { get; private set; }

        /// <summary>
        /// Set only by Measure. It covers the Run call alone, and later calls overwrite it.
        /// </summary>
        public double LastMeasuredElapsedTime { get; private set; }

        /// <summary>
        /// Numbers 1 to 5 name a class; any other throws inside the try, is printed and gives null.
        /// </summary>
        private static A CreateFirstParameterInstance(int numberOfInstance)
        {
            try
            {
                // For number 3 this builds the name Is.A3 from the class's own namespace. With
                // throwOnError true, a name that matches no type throws instead of giving null. A
                // name with no assembly part is looked up in the calling assembly and the core
                // library.
                var type = Type.GetType(typeof(PerformanceTest).Namespace + ".A" + numberOfInstance, true);
                // CreateInstance calls the leaf's implicit public parameterless constructor and
                // returns object, which the cast narrows to A.
                return (A)Activator.CreateInstance(type);
            }
            catch (Exception exception)
            {
                // Writes the whole exception to the console. BuildData does not see the failure
                // and keeps looping.
                Console.WriteLine(exception);
            }
            // The null is stored in the array like a real instance. Every triple that contains it
            // makes Accept return 0 without counting.
            return null;
        }

        /// <summary>
        /// Same as CreateFirstParameterInstance, for the B leaves: number 2 becomes Is.B2, and a
        /// number that names no class is printed and gives null.
        /// </summary>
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

        /// <summary>
        /// Same as CreateFirstParameterInstance, for the C leaves: number 5 becomes Is.C5.
        /// </summary>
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

        /// <summary>
        /// Replaces all three static arrays, each with numberOfClassesInHierarchy entries. A value
        /// of 0 or less leaves them empty, so Run does no dispatch and returns 0. Values above 5
        /// add null entries after the five real ones; 7 gives five instances and two nulls per
        /// array.
        /// </summary>
        private static void BuildData(int numberOfClassesInHierarchy)
        {
            var listA = new List<A>();
            // Counts from 1 because the class numbers start at 1, so the array index is one less
            // than the class number.
            for (var i = 1; i <= numberOfClassesInHierarchy; i++)
            {
                listA.Add(CreateFirstParameterInstance(i));
            }
            // Assigned only after the whole list is built, so aS holds either the old array or the
            // complete new one.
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
            // Stays 0 if any array is empty or iterations is 0 or less, since the loop body then
            // never runs.
            long result = 0;
            // The loop order fixes the last triple: the last A, B and C entries, repeated
            // iterations times. For n = 5 and iterations = 10 that is 125 triples times 10, or
            // 1250 calls, and with a fresh counter the result is 1250. For n = 6 the last triple
            // is three nulls, so the result is 0 even though 1250 calls were still counted.
            foreach (var a in aS)
                foreach (var b in bS)
                    foreach (var c in cS)
                        for (var i = 0; i < iterations; i++)
                            result = Dispatcher.Accept(a, b, c);
            // Equals the counter after the final counted call only when the last triple had no
            // null entry.
            return result;
        }

        /// <summary>
        /// The data is built before the clock starts, so instance creation is not timed. The time is
        /// stored in seconds and the peak working set of the whole process in KB.
        /// </summary>
        public long Measure(int iterations, int numberOfClassesInHierarchy)
        {
            // Must come before Run, which enumerates the arrays this sets. Each call rebuilds them
            // from scratch, even for the same count.
            BuildData(numberOfClassesInHierarchy);

            // The timer comes from the PreciseMeasurements namespace. Start and Stop bracket only
            // the Run call, so the reported time includes the loops and Accept but not BuildData
            // or the memory lookup.
            var timer = new PreciseMeasurements.HiPerfTimer();
            timer.Start();
            long result = Run(iterations);
            timer.Stop();
            // Dividing by the double 1000d keeps the fraction, so 1500 becomes 1.5 rather than 1.
            LastMeasuredElapsedTime = timer.ElapsedMilliseconds / 1000d;

            // The lookup name is the current process name with .exe appended, for example MyApp
            // becomes MyApp.exe. The value is read after the timer stops, so the lookup is not in
            // the timed span. Dividing by 1024d keeps the fraction.
            LastMeasuredPeakWorkingSet = PreciseMeasurements.PreciseMeasurements.GetPeakMemoryUsage(Process.GetCurrentProcess().ProcessName + ".exe") / 1024d;
            // Returns Run's result. Because the Visit counter is static and never reset, it grows
            // across calls: two Measure(10, 5) calls in one process return 1250 and then 2500.
            return result;
        }
    }
}
