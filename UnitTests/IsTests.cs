/*
 * Checks the Is benchmark's full dispatch count and its result when an argument is null.
 */
using Is;
using Xunit;

namespace UnitTests
{
    public class IsTests
    {
        [Fact]
        public void MeasureReachesTheVisitOfEveryCombination()
        {
            var test = new PerformanceTest();
            var first = test.Measure(2, 5);
            // Counts accumulate across runs, so the increase is checked: 2 iterations x 125
            // triples.
            Assert.Equal(2 * 125, test.Measure(2, 5) - first);
        }

        [Fact]
        public void NullSecondOrThirdArgumentEndsInZero()
        {
            // A null in the second or third position is asserted to give 0 rather than an
            // exception.
            Assert.Equal(0, Dispatcher.Accept(new A1(), null, new C1()));
            Assert.Equal(0, Dispatcher.Accept(new A5(), new B5(), null));
        }
    }
}
