/*
 * Checks that the StaticTyping benchmark's call count grows by 2 x 125 between two identical runs.
 */
using StaticTyping;
using Xunit;

namespace UnitTests
{
    public class StaticTypingTests
    {
        [Fact]
        public void MeasureReachesTheVisitOfEveryCombination()
        {
            var test = new PerformanceTest();
            var first = test.Measure(2, 5);
            Assert.Equal(2 * 125, test.Measure(2, 5) - first);
        }
    }
}
