/*
 * Subclass of B with no members; Dispatcher.Accept matches objects by the exact type name "B3".
 */
namespace Switch
{
    public class B3 : B
    {
        public B3()
        {
        }
    }
}
