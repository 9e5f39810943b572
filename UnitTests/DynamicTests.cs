/*
 * Checks that the Dynamic benchmark dispatches every triple, and what it returns with six classes.
 */
using Dynamic;
using Xunit;

namespace UnitTests
{
    public class DynamicTests
    {
        [Fact]
        public void MeasureReachesTheVisitOfEveryCombination()
        {
            var test = new PerformanceTest();
            var first = test.Measure(2, 5);
            // Results accumulate across Measure calls, so only the second run's increase is
            // checked: 2 x 125 = 250.
            Assert.Equal(2 * 125, test.Measure(2, 5) - first);
        }

        [Fact]
        public void ClassNumberPastFiveLeavesNullAndAcceptReturnsZero()
        {
            Assert.Equal(0, new PerformanceTest().Measure(1, 6));
        }
    }
}
