/*
 * Empty subclass of A; Multimethod dispatches A3 through 25 overloads taking it first.
 */
namespace Dynamic
{
	public class A3 : A
	{
	}
}
