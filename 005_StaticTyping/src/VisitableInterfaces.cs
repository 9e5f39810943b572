/*
 * Three interfaces whose signatures narrow the argument types one stage at a time.
 * IFirstVisitable.Accept takes the second and third arguments as interfaces.
 * ISecondVisitable.Accept2 has one overload per concrete first type, and IThirdVisitable.Accept3
 * has one per pair of concrete first and second types. Each stage's implementer knows its own
 * concrete class and can pass it on statically typed, until all three types are concrete and an
 * IVisitor.Visit overload can be chosen at compile time.
 */
namespace StaticTyping
{
    public interface IFirstVisitable
    {
        long Accept(ISecondVisitable b, IThirdVisitable c);
    }

    public interface ISecondVisitable
    {
        /// <summary>
        /// Five overloads, one per first-argument class; any class implementing this interface must
        /// define all five.
        /// </summary>
        long Accept2(FirstArgumentOne a, IThirdVisitable c);
        long Accept2(FirstArgumentTwo a, IThirdVisitable c);
        long Accept2(FirstArgumentThree a, IThirdVisitable c);
        long Accept2(FirstArgumentFour a, IThirdVisitable c);
        long Accept2(FirstArgumentFive a, IThirdVisitable c);
    }

    public interface IThirdVisitable
    {
        /// <summary>
        /// Twenty-five overloads, ordered by first type and then second type, covering every pair
        /// drawn from the two five-class families.
        /// </summary>
        long Accept3(FirstArgumentOne a, SecondArgumentOne b);
        long Accept3(FirstArgumentOne a, SecondArgumentTwo b);
        long Accept3(FirstArgumentOne a, SecondArgumentThree b);
        long Accept3(FirstArgumentOne a, SecondArgumentFour b);
        long Accept3(FirstArgumentOne a, SecondArgumentFive b);
        long Accept3(FirstArgumentTwo a, SecondArgumentOne b);
        long Accept3(FirstArgumentTwo a, SecondArgumentTwo b);
        long Accept3(FirstArgumentTwo a, SecondArgumentThree b);
        long Accept3(FirstArgumentTwo a, SecondArgumentFour b);
        long Accept3(FirstArgumentTwo a, SecondArgumentFive b);
        long Accept3(FirstArgumentThree a, SecondArgumentOne b);
        long Accept3(FirstArgumentThree a, SecondArgumentTwo b);
        long Accept3(FirstArgumentThree a, SecondArgumentThree b);
        long Accept3(FirstArgumentThree a, SecondArgumentFour b);
        long Accept3(FirstArgumentThree a, SecondArgumentFive b);
        long Accept3(FirstArgumentFour a, SecondArgumentOne b);
        long Accept3(FirstArgumentFour a, SecondArgumentTwo b);
        long Accept3(FirstArgumentFour a, SecondArgumentThree b);
        long Accept3(FirstArgumentFour a, SecondArgumentFour b);
        long Accept3(FirstArgumentFour a, SecondArgumentFive b);
        long Accept3(FirstArgumentFive a, SecondArgumentOne b);
        long Accept3(FirstArgumentFive a, SecondArgumentTwo b);
        long Accept3(FirstArgumentFive a, SecondArgumentThree b);
        long Accept3(FirstArgumentFive a, SecondArgumentFour b);
        long Accept3(FirstArgumentFive a, SecondArgumentFive b);
    }
}
