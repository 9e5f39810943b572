/*
 * Builds one instance of each of the first n A, B and C subclasses by name, then times how long it
 * takes to push every triple through Dispatcher.Accept a set number of times, recording elapsed
 * time and a peak-memory figure. Measure drives the sequence: BuildData fills the static arrays,
 * Run loops over them, and the timer brackets only Run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PreciseMeasurements;

namespace Dynamic
{
	public class PerformanceTest
	{
		private static readonly Dispatcher dispatcher = new Dispatcher();
		private static A[] aS;
		private static B[] bS;
		private static C[] cS;

		public double LastMeasuredPeakWorkingSet { get; private set; }

		public double LastMeasuredElapsedTime { get; private set; }

		private static A CreateFirstParameterInstance(int numberOfInstance)
		{
			try
			{
				// Builds the name from this class's namespace, so 3 gives Dynamic.A3. Because
				// throwOnError is true, an unknown number throws; that exception, like a failed
				// cast, is printed and null is returned.
				var type = Type.GetType(typeof(PerformanceTest).Namespace + ".A" + numberOfInstance, true);
				var obj = Activator.CreateInstance(type);
				return (A)obj;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}
			return null;
		}

		private static B CreateSecondParameterInstance(int numberOfInstance)
		{
			try
			{
				var type = Type.GetType(typeof(PerformanceTest).Namespace + ".B" + numberOfInstance, true);
				var obj = Activator.CreateInstance(type);
				return (B)obj;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}
			return null;
		}

		private static C CreateThirdParameterInstance(int numberOfInstance)
		{
			try
			{
				var type = Type.GetType(typeof(PerformanceTest).Namespace + ".C" + numberOfInstance, true);
				var obj = Activator.CreateInstance(type);
				return (C)obj;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}
			return null;
		}

		private static void BuildData(int numberOfClassesInHierarchy)
		{
			IList<A> listA = new List<A>();
			for (var i = 1; i <= numberOfClassesInHierarchy; i++)
			{
				listA.Add(CreateFirstParameterInstance(i));
			}
			aS = listA.ToArray();

			IList<B> listB = new List<B>();
			for (var j = 1; j <= numberOfClassesInHierarchy; j++)
			{
				listB.Add(CreateSecondParameterInstance(j));
			}
			bS = listB.ToArray();

			IList<C> listC = new List<C>();
			for (var k = 1; k <= numberOfClassesInHierarchy; k++)
			{
				listC.Add(CreateThirdParameterInstance(k));
			}
			cS = listC.ToArray();
		}

		private long Run(int iterations)
		{
			var result = 0L;

			// n types per hierarchy give n³ triples, each dispatched iterations times: n = 5 with
			// 1000 iterations makes 125,000 calls. The method returns the last call's counter
			// value.
			foreach (var a in aS)
			foreach (var b in bS)
			foreach (var c in cS)
			for (var i = 0; i < iterations; i++)
				result = Dispatcher.Accept(a, b, c);
			return result;
		}

		public long Measure(int iterations, int numberOfClassesInHierarchy)
		{
			long result = 0;

			BuildData(numberOfClassesInHierarchy);

			PreciseMeasurements.HiPerfTimer timer = new HiPerfTimer();

			LastMeasuredElapsedTime = 0;
			timer.Start();

			result = Run(iterations);

			timer.Stop();
			// Divides by 1000d in floating point so the fraction is kept: 2500 becomes 2.5, not 2.
			LastMeasuredElapsedTime += timer.ElapsedMilliseconds / 1000d;
			LastMeasuredPeakWorkingSet =
				PreciseMeasurements.PreciseMeasurements.GetPeakMemoryUsage(
					Process.GetCurrentProcess().ProcessName + ".exe") / 1024d;
			return result;
		}
	}
}
