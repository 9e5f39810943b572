/*
 * Subclass of A with no members; Dispatcher.Accept matches objects by the exact type name "A3".
 */
namespace Switch
{
    public class A3 : A
    {
        public A3()
        {
        }
    }
}
