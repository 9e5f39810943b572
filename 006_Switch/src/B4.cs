/*
 * Subclass of B with no members; Dispatcher.Accept matches objects by the exact type name "B4".
 */
namespace Switch
{
    public class B4 : B
    {
        public B4()
        {
        }
    }
}
