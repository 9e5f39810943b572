/*
 * Subclass of A with no members; Dispatcher.Accept matches objects by the exact type name "A5".
 */
namespace Switch
{
    public class A5 : A
    {
        public A5()
        {
        }
    }
}
