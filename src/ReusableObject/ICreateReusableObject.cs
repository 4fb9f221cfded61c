/*
 * Callback that ReusableObjectsFactory calls to build a new object for a given pool key.
 */
namespace FrozenFramework.ReusableObject
{
    public interface ICreateReusableObject<T>
    {
        IReusableObject<T> Create(T type);
    }
}
