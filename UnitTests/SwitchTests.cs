/*
 * Checks the Switch benchmark's full dispatch count and that matching is by exact class.
 */
using Switch;
using Xunit;

namespace UnitTests
{
    public class SwitchTests
    {
        /// <summary>
        /// This subclass's runtime type name differs from A1's, so a match on exact names cannot
        /// pick an A1 case for it.
        /// </summary>
        private class DerivedFromA1 : A1
        {
        }

        [Fact]
        public void MeasureReachesTheVisitOfEveryCombination()
        {
            var test = new PerformanceTest();
            var first = test.Measure(2, 5);
            Assert.Equal(2 * 125, test.Measure(2, 5) - first);
        }

        [Fact]
        public void OnlyExactClassNamesMatch()
        {
            // Although an A1 overload would accept this instance, a result of 0 is asserted.
            Assert.Equal(0, Dispatcher.Accept(new DerivedFromA1(), new B1(), new C1()));
        }
    }
}
