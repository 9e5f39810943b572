/*
 * Subclass of C with no members; Dispatcher.Accept matches objects by the exact type name "C4".
 */
namespace Switch
{
    public class C4 : C
    {
        public C4()
        {
        }
    }
}
