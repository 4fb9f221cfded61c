
namespace FrozenFramework.Patterns
{
	/// <summary>
	/// A state saved by an IOriginator; only the originator that made it reads it.
	/// </summary>
	public interface IMemento
	{
	}
}
