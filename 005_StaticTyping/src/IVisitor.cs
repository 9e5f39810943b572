/*
 * Declares a visitor with one Visit overload for every combination of five first-argument, five
 * second-argument and five third-argument concrete classes, 5 × 5 × 5 = 125 overloads, each
 * returning a long. Every parameter is a concrete class rather than an interface, so the compiler
 * picks the overload from the static types at the call site, and a caller must already know all
 * three concrete types. The visitable interfaces are what supply those types: their signatures
 * carry the concrete types of earlier arguments forward one stage at a time.
 */
namespace StaticTyping
{
    /// <summary>
    /// An implementer must supply all 125 methods. No overload takes IFirstVisitable,
    /// ISecondVisitable or IThirdVisitable, and an interface does not convert implicitly to a
    /// class, so a call to Visit with arguments held only as those interfaces does not compile.
    /// </summary>
    public interface IVisitor
    {
        /// <summary>
        /// Overloads are ordered by first argument, then second, then third, each running One to
        /// Five. With zero-based indices, a combination's position is first × 25 + second × 5 +
        /// third + 1. For example, FirstArgumentThree, SecondArgumentTwo, ThirdArgumentFour gives 2
        /// × 25 + 1 × 5 + 3 + 1 = 59. The order has no effect on overload resolution, but keeping
        /// it lets a missing combination be found by counting.
        /// </summary>
        long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentOne c);
        long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentTwo c);
        long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentThree c);
        long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentFour c);
        long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentFive c);
        long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentOne c);
        long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentTwo c);
        long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentThree c);
        long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentFour c);
        long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentFive c);
        long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentOne c);
        long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentTwo c);
        long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentThree c);
        long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentFour c);
        long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentFive c);
        long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentOne c);
        long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentTwo c);
        long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentThree c);
        long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentFour c);
        long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentFive c);
        long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentOne c);
        long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentTwo c);
        long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentThree c);
        long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentFour c);
        long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentFive c);
        /// <summary>
        /// The FirstArgumentTwo block repeats the same 5 × 5 grid of second and third types as the
        /// block above. Each first-type block must contain all 25 pairs, or a call with that first
        /// type and a missing pair fails to compile.
        /// </summary>
        long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentOne c);
        long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentTwo c);
        long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentThree c);
        long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentFour c);
        long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentFive c);
        long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentOne c);
        long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentTwo c);
        long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentThree c);
        long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentFour c);
        long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentFive c);
        long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentOne c);
        long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentTwo c);
        long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentThree c);
        long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentFour c);
        long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentFive c);
        long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentOne c);
        long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentTwo c);
        long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentThree c);
        long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentFour c);
        long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentFive c);
        long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentOne c);
        long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentTwo c);
        long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentThree c);
        long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentFour c);
        long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentFive c);
        /// <summary>
        /// Adding a sixth class to any one family adds 25 overloads here, one per pair from the
        /// other two families. A sixth first type needs a new block of 25, while a sixth third type
        /// needs one new line in each of the 25 first-and-second groups. The Accept2 or Accept3
        /// overloads and the five-entry name table in PerformanceTest must grow along with it.
        /// </summary>
        long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentOne c);
        long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentTwo c);
        long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentThree c);
        long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentFour c);
        long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentFive c);
        long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentOne c);
        long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentTwo c);
        long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentThree c);
        long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentFour c);
        long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentFive c);
        long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentOne c);
        long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentTwo c);
        long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentThree c);
        long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentFour c);
        long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentFive c);
        long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentOne c);
        long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentTwo c);
        long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentThree c);
        long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentFour c);
        long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentFive c);
        long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentOne c);
        long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentTwo c);
        long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentThree c);
        long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentFour c);
        long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentFive c);
        /// <summary>
        /// Each signature differs from its neighbours in one parameter type only. Two signatures
        /// with the same three types cannot coexist, so a duplicated line shows up as a compile
        /// error, while a dropped line shows up only when some caller needs it.
        /// </summary>
        long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentOne c);
        long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentThree c);
        long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentFour c);
        long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentFive c);
        long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentOne c);
        long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentThree c);
        long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentFour c);
        long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentFive c);
        long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentOne c);
        long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentThree c);
        long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentFour c);
        long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentFive c);
        long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentOne c);
        long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentThree c);
        long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentFour c);
        long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentFive c);
        long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentOne c);
        long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentThree c);
        long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentFour c);
        long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentFive c);
        /// <summary>
        /// The FirstArgumentFive block ends the grid at FirstArgumentFive, SecondArgumentFive,
        /// ThirdArgumentFive, which is position 4 × 25 + 4 × 5 + 4 + 1 = 125. That equals the total
        /// count, so a complete interface has its final combination at exactly that position.
        /// </summary>
        long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentOne c);
        long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentThree c);
        long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentFour c);
        long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentFive c);
        long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentOne c);
        long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentThree c);
        long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentFour c);
        long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentFive c);
        long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentOne c);
        long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentThree c);
        long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentFour c);
        long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentFive c);
        long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentOne c);
        long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentThree c);
        long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentFour c);
        long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentFive c);
        long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentOne c);
        long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentTwo c);
        long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentThree c);
        long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentFour c);
        long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentFive c);
    }
}
