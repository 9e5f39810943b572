namespace Switch
{
    /// <summary>
    /// Base of the B1 to B5 kinds; Dispatcher.Accept switches on their exact type names.
    /// </summary>
    public abstract class B
    {
    }
}
