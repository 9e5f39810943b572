/*
 * Picks the Visit overload at call time from the arguments' runtime types, and returns 0 when
 * binding fails.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace Dynamic
{
	public class Dispatcher
	{
		public static long Accept(A a, B b, C c)
		{
			try
			{
				return Multimethod.Visit((dynamic)a, (dynamic)b, (dynamic)c);
			}
			catch (RuntimeBinderException)
			{
				return 0;
			}
		}
	}
}
