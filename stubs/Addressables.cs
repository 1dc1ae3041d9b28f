// Stand-in for the Addressables package (UnityEngine.AddressableAssets), written from how src/
// calls it: prefabs by key from one table that the host fills, loaded and instantiated in a later
// frame. PhotonNetwork.Instantiate uses the same table.
using System;
using System.Collections.Generic;

namespace UnityEngine.AddressableAssets
{
    public class AsyncOperationHandle<T>
    {
        readonly Func<T> work;
        bool isDone;
        Action<AsyncOperationHandle<T>> completed;

        internal AsyncOperationHandle(Func<T> work)
        {
            this.work = work;
        }

        public T Result { get; private set; }

        // A handler added to a finished operation runs at once.
        public event Action<AsyncOperationHandle<T>> Completed
        {
            add
            {
                if (isDone)
                    value(this);
                else
                    completed += value;
            }
            remove { completed -= value; }
        }

        internal void Complete()
        {
            Result = work();
            isDone = true;
            completed?.Invoke(this);
        }
    }

    public static class Addressables
    {
        // Prefabs by key; each builds a new, inactive instance of its prefab.
        public static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        static readonly HashSet<GameObject> instances = new HashSet<GameObject>();

        public static AsyncOperationHandle<T> LoadAssetAsync<T>(string key)
        {
            return Start(() => (T)(object)prefabs[key]());
        }

        public static AsyncOperationHandle<GameObject> InstantiateAsync(string key)
        {
            return Start(() =>
            {
                GameObject instance = prefabs[key]();
                instances.Add(instance);
                instance.SetActive(true);
                return instance;
            });
        }

        // Only objects made by InstantiateAsync are released, and so destroyed.
        public static void ReleaseInstance(GameObject instance)
        {
            if (instances.Remove(instance))
                Object.Destroy(instance);
        }

        // Frees what the load made.
        public static void Release<T>(AsyncOperationHandle<T> handle)
        {
            Object.Destroy(handle.Result as Object);
        }

        static AsyncOperationHandle<T> Start<T>(Func<T> work)
        {
            AsyncOperationHandle<T> handle = new AsyncOperationHandle<T>(work);
            EngineHost.nextFrame.Add(handle.Complete);
            return handle;
        }
    }
}
