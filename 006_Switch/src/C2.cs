/*
 * Subclass of C with no members; Dispatcher.Accept matches objects by the exact type name "C2".
 */
namespace Switch
{
    public class C2 : C
    {
        public C2()
        {
        }
    }
}
