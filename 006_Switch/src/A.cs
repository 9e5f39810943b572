namespace Switch
{
    /// <summary>
    /// Base of the A1 to A5 kinds; Dispatcher.Accept switches on their exact type names.
    /// </summary>
    public abstract class A
    {
    }
}
