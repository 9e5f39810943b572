/*
 * Subclass of B with no members; Dispatcher.Accept matches objects by the exact type name "B2".
 */
namespace Switch
{
    public class B2 : B
    {
        public B2()
        {
        }
    }
}
