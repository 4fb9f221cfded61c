/*
 * Memento pattern interface for an object that saves its state into an IMemento and restores from
 * one.
 */
namespace FrozenFramework.Patterns
{
	public interface IOriginator
	{
	    void SetMemento(IMemento memento);
	    IMemento CreateMemento();
	}
}
