/*
 * Subclass of C with no members; Dispatcher.Accept matches objects by the exact type name "C1".
 */
namespace Switch
{
    public class C1 : C
    {
        public C1()
        {
        }
    }
}
