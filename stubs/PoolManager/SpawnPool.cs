// Stand-in for PathologicalGames' SpawnPool: prefab pools under one group, spawning and despawning.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
        public string poolName;

        /// <summary>
        /// Prefabs of this pool's prefab pools, by prefab name.
        /// </summary>
        public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

        private readonly List<PrefabPool> _prefabPools = new List<PrefabPool>();

        /// <summary>
        /// Spawned and despawned instances sit under the group.
        /// </summary>
        public Transform group
        {
            get { return transform; }
        }

        /// <summary>
        /// Adds the prefab pool and preloads its instances.
        /// </summary>
        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            if (GetPrefabPool(prefabPool.prefab) != null)
            {
                Debug.LogError("SpawnPool " + poolName + ": prefab " + prefabPool.prefab.name + " already has a pool");
                return;
            }
            prefabPool.spawnPool = this;
            _prefabPools.Add(prefabPool);
            prefabs[prefabPool.prefab.name] = prefabPool.prefab;
            prefabPool.Preload();
        }

        /// <summary>
        /// Hands out a despawned instance, else a new one; null when the pool's limit stops it. A
        /// prefab without a pool gets one with the default settings.
        /// </summary>
        public Transform Spawn(Transform prefab)
        {
            var prefabPool = GetPrefabPool(prefab);
            if (prefabPool == null)
            {
                prefabPool = new PrefabPool(prefab);
                CreatePrefabPool(prefabPool);
            }
            var instance = prefabPool.SpawnInstance();
            if (instance != null)
            {
                instance.gameObject.SetActive(true);
            }
            return instance;
        }

        public void Despawn(Transform instance)
        {
            foreach (var prefabPool in _prefabPools)
            {
                if (prefabPool.spawned.Contains(instance))
                {
                    prefabPool.DespawnInstance(instance);
                    return;
                }
            }
            Debug.LogError("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " was not spawned by this pool");
        }

        PrefabPool GetPrefabPool(Transform prefab)
        {
            foreach (var prefabPool in _prefabPools)
            {
                if (prefabPool.prefab == prefab)
                {
                    return prefabPool;
                }
            }
            return null;
        }

        void Update()
        {
            foreach (var prefabPool in _prefabPools)
            {
                prefabPool.CullUpdate();
            }
        }

        void OnDestroy()
        {
            PoolManager.Pools.Remove(this);
        }
    }
}
