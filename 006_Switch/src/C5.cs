/*
 * Subclass of C with no members; Dispatcher.Accept matches objects by the exact type name "C5".
 */
namespace Switch
{
    public class C5 : C
    {
        public C5()
        {
        }
    }
}
