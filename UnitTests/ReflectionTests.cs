/*
 * Checks the Reflection benchmark's full dispatch count and its behavior with a null argument.
 */
using System;
using Reflection;
using Xunit;

namespace UnitTests
{
    public class ReflectionTests
    {
        [Fact]
        public void MeasureReachesTheVisitOfEveryCombination()
        {
            var test = new PerformanceTest();
            var first = test.Measure(2, 5);
            Assert.Equal(2 * 125, test.Measure(2, 5) - first);
        }

        [Fact]
        public void AcceptWithNullArgumentThrows()
        {
            // Unlike the Is variant, which returns 0, a null argument here is expected to raise
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => Dispatcher.Accept(new A1(), null, new C1()));
        }
    }
}
