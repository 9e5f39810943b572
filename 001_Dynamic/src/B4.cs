/*
 * Adds no members to B; 25 Visit overloads accept B4 as argument two.
 */
namespace Dynamic
{
	public class B4 : B
	{
	}
}
