/*
 * Subclass of B with no members; Dispatcher.Accept matches objects by the exact type name "B5".
 */
namespace Switch
{
    public class B5 : B
    {
        public B5()
        {
        }
    }
}
