/*
 * Subclass of A with no members; Dispatcher.Accept matches objects by the exact type name "A4".
 */
namespace Switch
{
    public class A4 : A
    {
        public A4()
        {
        }
    }
}
