/*
 * Routes a call on three interface-typed arguments to one of 125 static Visit overloads, chosen by
 * the runtime classes of all three arguments. Control enters at Dispatcher.Accept and calls the
 * first argument's Accept, which passes itself, now statically typed as its own class, to the
 * second argument's Accept2. Accept2 passes both on to the third argument's Accept3, and that
 * class calls Multimethod.Visit with all three static types known. Each hop fixes one more
 * argument's concrete class through an interface call, so no casts or type tests are needed. The
 * only state is Multimethod's shared counter, which every Visit overload increments and returns.
 */
namespace StaticTyping {
    /// <summary>
    /// First stage of the dispatch for the first of five first-argument classes. An instance
    /// reaches this point when Dispatcher.Accept calls Accept through the IFirstVisitable
    /// reference, which fixes the runtime class of the first argument.
    /// </summary>
    public class FirstArgumentOne : IFirstVisitable {
        /// <summary>
        /// Inside this method, this has static type FirstArgumentOne, so the compiler binds the
        /// Accept2 overload that takes FirstArgumentOne. The interface call then dispatches on the
        /// runtime class of b. Moving this body into a shared base class would make this statically
        /// the base type and lose that selection, which is why each first-argument class repeats
        /// the same line. A null b throws NullReferenceException here, before c is used.
        /// </summary>
        public long Accept(ISecondVisitable b, IThirdVisitable c) {
            // c passes through untouched; its class is resolved two hops later, in the
            // second-argument class.
            return b.Accept2(this, c);
        }
    }

    /// <summary>
    /// Same shape as FirstArgumentOne, but the identical-looking call below binds the
    /// FirstArgumentTwo overload of Accept2. This class therefore routes to the second overload in
    /// every second-argument class.
    /// </summary>
    public class FirstArgumentTwo : IFirstVisitable {
        public long Accept(ISecondVisitable b, IThirdVisitable c) {
            return b.Accept2(this, c);
        }
    }

    /// <summary>
    /// Routes to the Accept2 overload for FirstArgumentThree. For example, Dispatcher.Accept(new
    /// FirstArgumentThree(), new SecondArgumentOne(), new ThirdArgumentFive()) comes here first and
    /// then goes to SecondArgumentOne.Accept2(FirstArgumentThree, IThirdVisitable).
    /// </summary>
    public class FirstArgumentThree : IFirstVisitable {
        public long Accept(ISecondVisitable b, IThirdVisitable c) {
            return b.Accept2(this, c);
        }
    }

    /// <summary>
    /// Routes to the Accept2 overload for FirstArgumentFour. As in the sibling classes, the body
    /// has to stay in this class so that this carries that static type.
    /// </summary>
    public class FirstArgumentFour : IFirstVisitable {
        public long Accept(ISecondVisitable b, IThirdVisitable c) {
            return b.Accept2(this, c);
        }
    }

    /// <summary>
    /// Last of the five first-argument classes. A sixth such class would need a matching Accept2
    /// overload in each of the five second-argument classes. It would also need five new Accept3
    /// overloads in each third-argument class and 25 new Visit overloads.
    /// </summary>
    public class FirstArgumentFive : IFirstVisitable {
        public long Accept(ISecondVisitable b, IThirdVisitable c) {
            return b.Accept2(this, c);
        }
    }

    /// <summary>
    /// Second stage, reached through ISecondVisitable once the first argument's class is fixed. It
    /// holds one Accept2 overload per first-argument class, five in all. Each overload forwards to
    /// the third argument with this statically typed as SecondArgumentOne.
    /// </summary>
    public class SecondArgumentOne : ISecondVisitable {
        /// <summary>
        /// Here a is statically FirstArgumentOne and this is SecondArgumentOne, so the compiler
        /// binds Accept3(FirstArgumentOne, SecondArgumentOne). The interface call then dispatches
        /// on the runtime class of c. A null c throws NullReferenceException at this point.
        /// </summary>
        public long Accept2(FirstArgumentOne a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        /// <summary>
        /// Same body, different binding: the static type FirstArgumentTwo of a selects
        /// Accept3(FirstArgumentTwo, SecondArgumentOne). Merging the five overloads into one that
        /// takes IFirstVisitable would give a only the interface as its static type, which loses
        /// this selection.
        /// </summary>
        public long Accept2(FirstArgumentTwo a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        /// <summary>
        /// In the worked case (FirstArgumentThree, SecondArgumentOne, ThirdArgumentFive), control
        /// arrives here. It then calls ThirdArgumentFive.Accept3(FirstArgumentThree,
        /// SecondArgumentOne).
        /// </summary>
        public long Accept2(FirstArgumentThree a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFour a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        /// <summary>
        /// Last overload of this class; the five overloads match the five first-argument classes
        /// one for one, in the same order.
        /// </summary>
        public long Accept2(FirstArgumentFive a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
    }

    /// <summary>
    /// Mirror of SecondArgumentOne. The only difference is that this has static type
    /// SecondArgumentTwo, so every forwarded call binds an Accept3 overload whose second parameter
    /// is SecondArgumentTwo.
    /// </summary>
    public class SecondArgumentTwo : ISecondVisitable {
        /// <summary>
        /// Binds Accept3(FirstArgumentOne, SecondArgumentTwo). A triple such as (FirstArgumentOne,
        /// SecondArgumentTwo, ThirdArgumentThree) passes through here on its way to the
        /// third-argument class.
        /// </summary>
        public long Accept2(FirstArgumentOne a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentTwo a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentThree a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFour a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFive a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
    }

    /// <summary>
    /// Third second-argument class; its forwarded calls select Accept3 overloads whose second
    /// parameter is SecondArgumentThree.
    /// </summary>
    public class SecondArgumentThree : ISecondVisitable {
        public long Accept2(FirstArgumentOne a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentTwo a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        /// <summary>
        /// Diagonal case: a and this are both the third class of their kind, so the call selects
        /// Accept3(FirstArgumentThree, SecondArgumentThree).
        /// </summary>
        public long Accept2(FirstArgumentThree a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFour a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFive a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
    }

    /// <summary>
    /// Forwarded calls here select Accept3 overloads that take SecondArgumentFour. Adding a
    /// first-argument class means adding one more overload here too.
    /// </summary>
    public class SecondArgumentFour : ISecondVisitable {
        public long Accept2(FirstArgumentOne a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentTwo a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentThree a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFour a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFive a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
    }

    /// <summary>
    /// Last second-argument class. A sixth one would need its own five Accept2 overloads and an
    /// Accept3 overload for each first-argument class in every third-argument class. It would also
    /// need 25 more Visit overloads.
    /// </summary>
    public class SecondArgumentFive : ISecondVisitable {
        public long Accept2(FirstArgumentOne a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentTwo a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentThree a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFour a, IThirdVisitable c) {
            return c.Accept3(a, this);
        }
        public long Accept2(FirstArgumentFive a, IThirdVisitable c) {
            // Final overload in this class. After this hop only the third argument's class is
            // still unknown, and the interface call on c fixes it.
            return c.Accept3(a, this);
        }
    }

    /// <summary>
    /// Third and final stage, where all three runtime classes are fixed. The class holds 25 Accept3
    /// overloads, one for each combination of first- and second-argument class. Each one calls the
    /// static Visit overload whose third parameter is ThirdArgumentOne.
    /// </summary>
    public class ThirdArgumentOne : IThirdVisitable {
        /// <summary>
        /// Visit is static, so no further dispatch happens: the compiler picks among the 125 Visit
        /// overloads purely from the static types of a, b and this. Here that is
        /// Visit(FirstArgumentOne, SecondArgumentOne, ThirdArgumentOne), the first overload in
        /// Multimethod. On the path from Dispatcher.Accept, none of the three can be null, because
        /// a and b were each this in an earlier hop.
        /// </summary>
        public long Accept3(FirstArgumentOne a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// Overloads are ordered by first-argument class, then by second-argument class, five at a
        /// time; this block of five handles FirstArgumentTwo.
        /// </summary>
        public long Accept3(FirstArgumentTwo a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// FirstArgumentThree block. Its Visit calls resolve to the Multimethod overloads for
        /// FirstArgumentThree with third parameter ThirdArgumentOne.
        /// </summary>
        public long Accept3(FirstArgumentThree a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// FirstArgumentFour block, again in second-argument order from SecondArgumentOne to
        /// SecondArgumentFive.
        /// </summary>
        public long Accept3(FirstArgumentFour a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// FirstArgumentFive block, the last five combinations this class handles.
        /// </summary>
        public long Accept3(FirstArgumentFive a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// The 25th and last combination for ThirdArgumentOne, calling Visit(FirstArgumentFive,
        /// SecondArgumentFive, ThirdArgumentOne).
        /// </summary>
        public long Accept3(FirstArgumentFive a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
    }

    /// <summary>
    /// Same 25 combinations as ThirdArgumentOne; only the static type of this differs, and it
    /// selects Visit overloads that end in ThirdArgumentTwo. A body copied between third-argument
    /// classes still reaches the right target, because this always takes the enclosing class as its
    /// static type.
    /// </summary>
    public class ThirdArgumentTwo : IThirdVisitable {
        /// <summary>
        /// For (FirstArgumentOne, SecondArgumentOne, ThirdArgumentTwo), control lands here and
        /// calls the second Visit overload in Multimethod.
        /// </summary>
        public long Accept3(FirstArgumentOne a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
    }

    /// <summary>
    /// Third-argument class whose Accept3 overloads all call Visit overloads with third parameter
    /// ThirdArgumentThree.
    /// </summary>
    public class ThirdArgumentThree : IThirdVisitable {
        public long Accept3(FirstArgumentOne a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// For (FirstArgumentThree, SecondArgumentThree, ThirdArgumentThree), every hop picks the
        /// third overload or class of its kind, ending at the matching diagonal Visit.
        /// </summary>
        public long Accept3(FirstArgumentThree a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
    }

    /// <summary>
    /// Third-argument class whose Accept3 overloads all call Visit overloads with third parameter
    /// ThirdArgumentFour.
    /// </summary>
    public class ThirdArgumentFour : IThirdVisitable {
        public long Accept3(FirstArgumentOne a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
    }

    /// <summary>
    /// Last third-argument class; its 25 overloads call Visit overloads with third parameter
    /// ThirdArgumentFive.
    /// </summary>
    public class ThirdArgumentFive : IThirdVisitable {
        public long Accept3(FirstArgumentOne a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentOne a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentTwo a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// End of the worked case (FirstArgumentThree, SecondArgumentOne, ThirdArgumentFive): this
        /// calls Visit(FirstArgumentThree, SecondArgumentOne, ThirdArgumentFive).
        /// </summary>
        public long Accept3(FirstArgumentThree a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentThree a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFour a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentOne b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentTwo b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentThree b) { return Multimethod.Visit(a, b, this); }
        public long Accept3(FirstArgumentFive a, SecondArgumentFour b) { return Multimethod.Visit(a, b, this); }
        /// <summary>
        /// Last combination in the whole chain; its Visit target is the last overload in
        /// Multimethod.
        /// </summary>
        public long Accept3(FirstArgumentFive a, SecondArgumentFive b) { return Multimethod.Visit(a, b, this); }
    }

    /// <summary>
    /// Single entry point. Callers hold the three arguments only as interfaces, and this class
    /// starts the chain of three interface calls that narrows them to concrete classes.
    /// </summary>
    public class Dispatcher {
        /// <summary>
        /// For (FirstArgumentThree, SecondArgumentOne, ThirdArgumentFive), the chain runs
        /// FirstArgumentThree.Accept, then SecondArgumentOne.Accept2(FirstArgumentThree, c), then
        /// ThirdArgumentFive.Accept3(FirstArgumentThree, SecondArgumentOne), then Visit. The
        /// returned long comes back unchanged through all four levels. A null argument throws
        /// NullReferenceException at its hop, before Visit runs, so the counter is not incremented.
        /// </summary>
        public static long Accept(IFirstVisitable a, ISecondVisitable b, IThirdVisitable c) { return a.Accept(b, c); }
    }

    /// <summary>
    /// Holds one static Visit overload for each of the 5 × 5 × 5 = 125 class combinations, ordered
    /// by first, then second, then third argument class. No overload reads its arguments; they are
    /// there only so overload resolution picks a distinct method for each combination.
    /// </summary>
    public class Multimethod {
        /// <summary>
        /// Shared by all 125 overloads and by every caller. It starts at 0 and only grows, because
        /// nothing here resets or decrements it.
        /// </summary>
        private static long callCount;

        /// <summary>
        /// Pre-increment returns the new value, so the first Visit call returns 1, the second
        /// returns 2, and so on, whichever overloads ran. The result counts all Visit calls so far;
        /// it does not identify the overload.
        /// </summary>
        public static long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentOne c) { return ++callCount; }
        /// <summary>
        /// Same result rule as the overload above. Only the third parameter type differs, which
        /// makes this the target of ThirdArgumentTwo.Accept3(FirstArgumentOne, SecondArgumentOne).
        /// </summary>
        public static long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentOne b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentTwo b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentThree b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFour b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentOne a, SecondArgumentFive b, ThirdArgumentFive c) { return ++callCount; }
        /// <summary>
        /// Start of the 25 overloads for FirstArgumentTwo. Every block of 25 has the same inner
        /// order, by second-argument class and then by third.
        /// </summary>
        public static long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentOne b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentTwo b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentThree b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFour b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentTwo a, SecondArgumentFive b, ThirdArgumentFive c) { return ++callCount; }
        /// <summary>
        /// Start of the FirstArgumentThree block, in the same inner order as the blocks before it.
        /// </summary>
        public static long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentFour c) { return ++callCount; }
        /// <summary>
        /// Target of the worked case (FirstArgumentThree, SecondArgumentOne, ThirdArgumentFive). If
        /// the counter is 7 when this runs, it returns 8 and the counter stays at 8.
        /// </summary>
        public static long Visit(FirstArgumentThree a, SecondArgumentOne b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentTwo b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentTwo c) { return ++callCount; }
        /// <summary>
        /// Diagonal overload, reached only when all three arguments are the third class of their
        /// kind.
        /// </summary>
        public static long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentThree b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFour b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentThree a, SecondArgumentFive b, ThirdArgumentFive c) { return ++callCount; }
        /// <summary>
        /// Start of the FirstArgumentFour block.
        /// </summary>
        public static long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentOne b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentTwo b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentThree b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFour b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFour a, SecondArgumentFive b, ThirdArgumentFive c) { return ++callCount; }
        /// <summary>
        /// Start of the FirstArgumentFive block, the last 25 overloads.
        /// </summary>
        public static long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentOne b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentTwo b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentThree b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentFour c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFour b, ThirdArgumentFive c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentOne c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentTwo c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentThree c) { return ++callCount; }
        public static long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentFour c) { return ++callCount; }
        /// <summary>
        /// Final combination, reached from ThirdArgumentFive.Accept3(FirstArgumentFive,
        /// SecondArgumentFive). It increments the same counter as the other 124 overloads.
        /// </summary>
        public static long Visit(FirstArgumentFive a, SecondArgumentFive b, ThirdArgumentFive c) { return ++callCount; }
    }
}
