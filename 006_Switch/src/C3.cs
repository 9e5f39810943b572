/*
 * Subclass of C with no members; Dispatcher.Accept matches objects by the exact type name "C3".
 */
namespace Switch
{
    public class C3 : C
    {
        public C3()
        {
        }
    }
}
