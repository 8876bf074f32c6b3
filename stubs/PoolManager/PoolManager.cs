// Stand-in for PathologicalGames' PoolManager: the registry of spawn pools by name.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict
    {
        private readonly Dictionary<string, SpawnPool> _pools = new Dictionary<string, SpawnPool>();

        public SpawnPool this[string poolName]
        {
            get { return _pools[poolName]; }
        }

        /// <summary>
        /// Makes a GameObject "poolName" + "Pool" holding a new SpawnPool. A name already in use by
        /// a live pool gives null.
        /// </summary>
        public SpawnPool Create(string poolName)
        {
            SpawnPool existing;
            if (_pools.TryGetValue(poolName, out existing) && existing != null)
            {
                Debug.LogError("PoolManager: a pool named " + poolName + " already exists");
                return null;
            }
            var go = new GameObject(poolName + "Pool");
            var pool = go.AddComponent<SpawnPool>();
            pool.poolName = poolName;
            _pools[poolName] = pool;
            return pool;
        }

        internal void Remove(SpawnPool pool)
        {
            SpawnPool existing;
            if (pool.poolName != null && _pools.TryGetValue(pool.poolName, out existing) && ReferenceEquals(existing, pool))
            {
                _pools.Remove(pool.poolName);
            }
        }
    }
}
