/*
 * Counts calls to a grid of 125 static Visit overloads, one for every combination of A1–A5, B1–B5
 * and C1–C5. The overloads are chosen at run time: Dispatcher.Accept casts its arguments to
 * dynamic, so the runtime binder matches their actual types against these signatures. Every
 * overload has the same body, which increments the shared static callCount and returns its new
 * value, so the result counts calls but does not tell which overload ran. If an argument's runtime
 * type matches no parameter, no overload applies and the binder throws RuntimeBinderException,
 * which Dispatcher turns into 0.
 */
namespace Dynamic
{
	/// <summary>
	/// Holds only static members, so every caller, including each PerformanceTest run, shares one
	/// counter. The overloads are listed with the A type varying slowest and the C type fastest,
	/// which only helps reading, since source order never affects which overload binds.
	/// </summary>
	public class Multimethod
	{
		/// <summary>
		/// Shared running total of Visit calls for the whole process. It starts at 0 and nothing
		/// here resets it, so a second measurement continues from the first one's total: after a
		/// 5×5×5 grid with 10 iterations it holds 1250, and the next call returns 1251.
		/// </summary>
		private static long callCount;

		/// <summary>
		/// Chosen when the three arguments are, at run time, exactly A1, B1 and C1. The body reads
		/// none of its parameters, only callCount.
		/// </summary>
		public static long Visit(A1 a, B1 b, C1 c)
		{
			// Pre-increment returns the updated value, so the first call in the process returns 1,
			// not 0. A successful call therefore differs from the 0 that Dispatcher returns on a
			// binding failure.
			return ++callCount;
		}

		public static long Visit(A1 a, B1 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B1 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B1 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B1 b, C5 c)
		{
			return ++callCount;
		}

		/// <summary>
		/// Second block of five in the A1 group: the B type moves to B2 and C cycles again from C1
		/// to C5.
		/// </summary>
		public static long Visit(A1 a, B2 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B2 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B2 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B2 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B2 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B3 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B3 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B3 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B3 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B3 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B4 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B4 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B4 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B4 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B4 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B5 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B5 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B5 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B5 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A1 a, B5 b, C5 c)
		{
			return ++callCount;
		}

		/// <summary>
		/// Start of the A2 group, laid out like the A1 group: 25 overloads, with each of B1 to B5
		/// paired with C1 to C5. An A2, B3, C5 argument triple binds to an overload further down in
		/// this group.
		/// </summary>
		public static long Visit(A2 a, B1 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B1 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B1 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B1 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B1 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B2 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B2 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B2 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B2 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B2 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B3 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B3 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B3 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B3 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B3 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B4 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B4 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B4 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B4 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B4 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B5 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B5 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B5 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B5 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A2 a, B5 b, C5 c)
		{
			return ++callCount;
		}

		/// <summary>
		/// A3 group. As in every group, each overload returns ++callCount, so which overload binds
		/// has no effect on the number returned.
		/// </summary>
		public static long Visit(A3 a, B1 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B1 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B1 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B1 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B1 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B2 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B2 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B2 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B2 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B2 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B3 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B3 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B3 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B3 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B3 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B4 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B4 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B4 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B4 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B4 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B5 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B5 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B5 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B5 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A3 a, B5 b, C5 c)
		{
			return ++callCount;
		}

		/// <summary>
		/// A4 group of 25. A new subclass such as an A6 would need 25 more overloads like these
		/// before it could be dispatched; without them, any A6 argument makes Accept return 0.
		/// </summary>
		public static long Visit(A4 a, B1 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B1 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B1 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B1 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B1 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B2 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B2 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B2 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B2 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B2 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B3 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B3 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B3 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B3 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B3 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B4 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B4 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B4 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B4 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B4 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B5 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B5 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B5 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B5 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A4 a, B5 b, C5 c)
		{
			return ++callCount;
		}

		/// <summary>
		/// A5 group, the last of the five. Together the groups cover 5 × 5 × 5 = 125 combinations
		/// with one overload each, so no two overloads tie for the same argument triple.
		/// </summary>
		public static long Visit(A5 a, B1 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B1 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B1 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B1 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B1 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B2 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B2 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B2 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B2 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B2 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B3 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B3 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B3 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B3 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B3 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B4 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B4 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B4 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B4 b, C4 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B4 b, C5 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B5 b, C1 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B5 b, C2 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B5 b, C3 c)
		{
			return ++callCount;
		}

		public static long Visit(A5 a, B5 b, C4 c)
		{
			return ++callCount;
		}

		/// <summary>
		/// Last overload, for A5, B5 and C5, which completes the grid. With five types per
		/// hierarchy, PerformanceTest.Run reaches it when it comes to the final element of all
		/// three arrays.
		/// </summary>
		public static long Visit(A5 a, B5 b, C5 c)
		{
			return ++callCount;
		}
	}
}
