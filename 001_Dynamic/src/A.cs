namespace Dynamic
{
	/// <summary>
	/// Base of the A variants; Dispatcher.Accept takes it, and only the concrete type picks a Visit.
	/// </summary>
	public abstract class A
	{
	}
}
