/*
 * Contract for pooled objects. Type is the pool key, and Activate and Deactivate switch the
 * object's state.
 */
using System;

namespace FrozenFramework.ReusableObject
{
    public interface IReusableObject<T>
    {
        T Type { get; }
        bool IsActive { get; }

        void Activate();
        void Deactivate();
    }
}
