/*
 * Subclass of A with no members; Dispatcher.Accept matches objects by the exact type name "A1".
 */
namespace Switch
{
    public class A1 : A
    {
        public A1()
        {
        }
    }
}
