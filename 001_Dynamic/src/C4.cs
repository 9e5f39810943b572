/*
 * Adds no members to C; 25 Visit overloads accept C4 as argument three.
 */
namespace Dynamic
{
	public class C4 : C
	{
	}
}
