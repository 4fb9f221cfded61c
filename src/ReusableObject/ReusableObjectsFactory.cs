/*
 * Pools objects per key: each key has a queue of idle objects and a list of live ones.
 * RiseReusableObject takes an idle object, building one through the creator if none is left, and
 * marks it live. DownReusableObject returns it to the idle queue.
 */
using System;
using System.Collections.Generic;

namespace FrozenFramework.ReusableObject
{
    public class ReusableObjectsFactory<T>
    {
        private IDictionary<T, Queue<IReusableObject<T>>>	_reusableObjectsPool;
        private IDictionary<T, IList<IReusableObject<T>>>	_liveObjects;        
		private ICreateReusableObject<T>					_createReusableObject;
 
#region Constructors

public ReusableObjectsFactory(ICreateReusableObject<T> createReusableObject)
{
    _reusableObjectsPool = new Dictionary<T, Queue<IReusableObject<T>>>();
    _liveObjects = new Dictionary<T, IList<IReusableObject<T>>>();
    _createReusableObject = createReusableObject;
}

#endregion

#region Public API

public void Create(T type)
{
    if (!_reusableObjectsPool.ContainsKey(type))
    {
        _reusableObjectsPool[type] = new Queue<IReusableObject<T>>();
    }

    if (!_liveObjects.ContainsKey(type))
    {
        _liveObjects[type] = new List<IReusableObject<T>>();
    }

    // Both collections are made before enqueueing, so later Rise and Down calls can index them by
    // this key without checks.
    _reusableObjectsPool[type].Enqueue(_createReusableObject.Create(type));
}

public int GetLiveNumberOfObjects(T type)
{
    return GetLiveObjects(type).Count;
}

public IList<IReusableObject<T>> GetLiveObjects(T type)
{
    if (!_liveObjects.ContainsKey(type))
    {
        _liveObjects[type] = new List<IReusableObject<T>>();
    }

    return _liveObjects[type];
}

public IReusableObject<T> RiseReusableObject(T type)
{
    // If the queue is missing or empty, Create adds exactly one object, and it is dequeued
    // straight away. For example, the first Rise for a new key builds one object.
    if ((!_reusableObjectsPool.ContainsKey(type)) || (_reusableObjectsPool[type].Count == 0))
    {
        Create(type);
    }

    IReusableObject<T> risedObject = _reusableObjectsPool[type].Dequeue();
    _liveObjects[type].Add(risedObject);
    return risedObject;
}

public void DownReusableObject(IReusableObject<T> reusableObject)
{
    // The object must be live under its own Type key, otherwise the indexer throws.
    _liveObjects[reusableObject.Type].Remove(reusableObject);
    _reusableObjectsPool[reusableObject.Type].Enqueue(reusableObject);
}

public void DeactivateAll()
{
    foreach(var type_liveObjects in _liveObjects)
    {
        // The loop ends only if Deactivate removes the object from this key's live list, for
        // example by calling DownReusableObject.
        while(GetLiveObjects(type_liveObjects.Key).Count > 0)
        {
            GetLiveObjects(type_liveObjects.Key)[0].Deactivate();
        }
    }
}

/// <summary>
/// Empties every idle queue into one list. Later Rise calls therefore build fresh objects.
/// </summary>
public IList<IReusableObject<T>> GetNotUsedObjects()
{
    IList<IReusableObject<T>> list = new List<IReusableObject<T>>();
    foreach (var type_list in _reusableObjectsPool)
    {
        while (type_list.Value.Count > 0)
        {
            list.Add(type_list.Value.Dequeue());
        }
    }

    return list;
}

#endregion
    }
}
