/*
 * Subclass of A with no members; Dispatcher.Accept matches objects by the exact type name "A2".
 */
namespace Switch
{
    public class A2 : A
    {
        public A2()
        {
        }
    }
}
