namespace Switch
{
    /// <summary>
    /// Base of the C1 to C5 kinds; Dispatcher.Accept switches on their exact type names.
    /// </summary>
    public abstract class C
    {
    }
}
