/*
 * Routes three objects to one of 125 Multimethod.Visit calls, chosen by the runtime types of all
 * three. The call is therefore made with the concrete types instead of the base types A, B and C.
 * The subclasses A1 to C5 hold no state or behavior, so only their exact runtime type names matter
 * here. Dispatch goes through three nested string switches. The name of a's type picks one of five
 * blocks, the name of b's type picks one of five sections inside that block, and the name of c's
 * type picks the call. Any combination the switches do not cover ends at a single fallback that
 * returns 0.
 */
namespace Switch
{
    /// <summary>
    /// Has no fields. Accept is static, so callers need no instance and no setup call before
    /// dispatching.
    /// </summary>
    public class Dispatcher
    {
        /// <summary>
        /// Returns whatever the chosen Visit call returns. It returns 0 when the exact type of any
        /// argument that gets examined is not among the five listed for its parameter. Example:
        /// Accept(new A3(), new B5(), new C2()) matches "A3", then "B5", then "C2", and returns
        /// Multimethod.Visit((A3)a, (B5)b, (C2)c). Each argument that is examined must be non-null,
        /// because GetType() on null throws NullReferenceException.
        /// </summary>
        public static long Accept(A a, B b, C c)
        {
            // GetType().Name gives the simple name of the exact runtime type, with no namespace
            // and none of its base types. An object whose class derives from A1 reports its own
            // class name, so it matches no case here and falls through to return 0. The string
            // cases are compared case-sensitively.
            switch (a.GetType().Name)
            {
                // Every outer block has the same shape: a five-way switch on b whose sections each
                // hold a five-way switch on c. That gives 25 Visit calls per A type, 5 × 5 × 5 =
                // 125 in all.
                case "A1":
                    // b's type is read only after a has matched one of the five names. If a's name
                    // matches nothing, a null b or c is never dereferenced and the result is 0.
                    switch (b.GetType().Name)
                    {
                        case "B1":
                            // The casts turn the runtime name match into static types, so
                            // compile-time overload resolution on Multimethod.Visit sees the exact
                            // triple, here A1 and B1 with one of C1 to C5.
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A1)a, (B1)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A1)a, (B1)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A1)a, (B1)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A1)a, (B1)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A1)a, (B1)b, (C5)c);
                            }
                            // Reached only when c's type name is none of C1 to C5. C# does not
                            // allow control to fall into the next case section, so this break is
                            // required. It leaves the switch on b, after which the outer break and
                            // the final return 0 run.
                            break;
                        // Same five C cases as the B1 section. Only the cast applied to b differs,
                        // so swapping two sections or cases changes nothing, since each name can
                        // match only one case.
                        case "B2":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A1)a, (B2)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A1)a, (B2)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A1)a, (B2)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A1)a, (B2)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A1)a, (B2)b, (C5)c);
                            }
                            break;
                        case "B3":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A1)a, (B3)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A1)a, (B3)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A1)a, (B3)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A1)a, (B3)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A1)a, (B3)b, (C5)c);
                            }
                            break;
                        case "B4":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A1)a, (B4)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A1)a, (B4)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A1)a, (B4)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A1)a, (B4)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A1)a, (B4)b, (C5)c);
                            }
                            break;
                        // Last section of the A1 block; a b whose type is B5 exactly, not a
                        // subclass of it, lands here.
                        case "B5":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A1)a, (B5)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A1)a, (B5)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A1)a, (B5)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A1)a, (B5)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A1)a, (B5)b, (C5)c);
                            }
                            // Taken when a is A1 and b is B5 but c's name is unmatched.
                            break;
                    }
                    // Reached when b's name matched none of B1 to B5, or when any inner switch on
                    // c in this block found no match. In both cases the outer switch is left and
                    // the fallback runs.
                    break;
                // The A2 block mirrors the A1 block line for line. Only the cast on a changes, and
                // the same holds for the three blocks after it.
                case "A2":
                    switch (b.GetType().Name)
                    {
                        case "B1":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A2)a, (B1)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A2)a, (B1)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A2)a, (B1)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A2)a, (B1)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A2)a, (B1)b, (C5)c);
                            }
                            break;
                        // For A2 with B2, the five calls differ only in which C type c is cast to.
                        case "B2":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A2)a, (B2)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A2)a, (B2)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A2)a, (B2)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A2)a, (B2)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A2)a, (B2)b, (C5)c);
                            }
                            break;
                        case "B3":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A2)a, (B3)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A2)a, (B3)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A2)a, (B3)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A2)a, (B3)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A2)a, (B3)b, (C5)c);
                            }
                            break;
                        case "B4":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A2)a, (B4)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A2)a, (B4)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A2)a, (B4)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A2)a, (B4)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A2)a, (B4)b, (C5)c);
                            }
                            break;
                        case "B5":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A2)a, (B5)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A2)a, (B5)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A2)a, (B5)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A2)a, (B5)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A2)a, (B5)b, (C5)c);
                            }
                            break;
                    }
                    // Exits the A2 block, whether b went unmatched or c did, so neither case ever
                    // reaches the A3 block.
                    break;
                // Example: new A3() paired with an object whose class derives from B2, rather than
                // being B2 itself, has that subclass's name. No section below matches it, and
                // Accept returns 0 without calling Visit.
                case "A3":
                    switch (b.GetType().Name)
                    {
                        case "B1":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A3)a, (B1)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A3)a, (B1)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A3)a, (B1)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A3)a, (B1)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A3)a, (B1)b, (C5)c);
                            }
                            break;
                        case "B2":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A3)a, (B2)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A3)a, (B2)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A3)a, (B2)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A3)a, (B2)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A3)a, (B2)b, (C5)c);
                            }
                            break;
                        // For A3 with B3, a C3 argument selects Visit((A3)a, (B3)b, (C3)c); every
                        // other name from C1 to C5 selects its own cast.
                        case "B3":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A3)a, (B3)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A3)a, (B3)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A3)a, (B3)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A3)a, (B3)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A3)a, (B3)b, (C5)c);
                            }
                            break;
                        case "B4":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A3)a, (B4)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A3)a, (B4)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A3)a, (B4)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A3)a, (B4)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A3)a, (B4)b, (C5)c);
                            }
                            break;
                        case "B5":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A3)a, (B5)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A3)a, (B5)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A3)a, (B5)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A3)a, (B5)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A3)a, (B5)b, (C5)c);
                            }
                            break;
                    }
                    // Exits the A3 block on any unmatched b or c, so control goes to the fallback.
                    break;
                // The A4 block covers every pairing of B1–B5 with C1–C5 for A4. A new C subclass
                // would be reached only through a case added to each of the five inner switches
                // here, as in every other block.
                case "A4":
                    switch (b.GetType().Name)
                    {
                        case "B1":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A4)a, (B1)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A4)a, (B1)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A4)a, (B1)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A4)a, (B1)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A4)a, (B1)b, (C5)c);
                            }
                            break;
                        case "B2":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A4)a, (B2)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A4)a, (B2)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A4)a, (B2)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A4)a, (B2)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A4)a, (B2)b, (C5)c);
                            }
                            break;
                        case "B3":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A4)a, (B3)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A4)a, (B3)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A4)a, (B3)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A4)a, (B3)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A4)a, (B3)b, (C5)c);
                            }
                            break;
                        case "B4":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A4)a, (B4)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A4)a, (B4)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A4)a, (B4)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A4)a, (B4)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A4)a, (B4)b, (C5)c);
                            }
                            break;
                        // Last section for A4. Its C5 case is the only call in the whole method
                        // that pairs A4 with B5 and C5.
                        case "B5":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A4)a, (B5)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A4)a, (B5)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A4)a, (B5)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A4)a, (B5)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A4)a, (B5)b, (C5)c);
                            }
                            break;
                    }
                    // Exits the A4 block on any unmatched b or c.
                    break;
                // A5 is the last outer case. An a whose exact type is A itself, or any class other
                // than A1 to A5, skips every block.
                case "A5":
                    switch (b.GetType().Name)
                    {
                        case "B1":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A5)a, (B1)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A5)a, (B1)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A5)a, (B1)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A5)a, (B1)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A5)a, (B1)b, (C5)c);
                            }
                            break;
                        case "B2":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A5)a, (B2)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A5)a, (B2)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A5)a, (B2)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A5)a, (B2)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A5)a, (B2)b, (C5)c);
                            }
                            break;
                        case "B3":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A5)a, (B3)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A5)a, (B3)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A5)a, (B3)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A5)a, (B3)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A5)a, (B3)b, (C5)c);
                            }
                            break;
                        case "B4":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A5)a, (B4)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A5)a, (B4)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A5)a, (B4)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A5)a, (B4)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A5)a, (B4)b, (C5)c);
                            }
                            break;
                        // Example: Accept(new A5(), new B5(), new C5()) takes the last case at
                        // every level and returns Multimethod.Visit((A5)a, (B5)b, (C5)c).
                        case "B5":
                            switch (c.GetType().Name)
                            {
                                case "C1":
                                    return Multimethod.Visit((A5)a, (B5)b, (C1)c);
                                case "C2":
                                    return Multimethod.Visit((A5)a, (B5)b, (C2)c);
                                case "C3":
                                    return Multimethod.Visit((A5)a, (B5)b, (C3)c);
                                case "C4":
                                    return Multimethod.Visit((A5)a, (B5)b, (C4)c);
                                case "C5":
                                    return Multimethod.Visit((A5)a, (B5)b, (C5)c);
                            }
                            // Reached only for an A5 and B5 pair whose c has a type name outside
                            // C1 to C5.
                            break;
                    }
                    // Last break of the outer switch. Like the other four, it passes control to
                    // the fallback below.
                    break;
            }
            // Shared fallback for every unmatched path. Because it returns 0, a caller cannot tell
            // it apart from a Visit call that itself returns 0.
            return 0;
        }
    }
}
