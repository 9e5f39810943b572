/*
 * Subclass of B with no members; Dispatcher.Accept matches objects by the exact type name "B1".
 */
namespace Switch
{
    public class B1 : B
    {
        public B1()
        {
        }
    }
}
