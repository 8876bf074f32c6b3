// Stand-in for PathologicalGames' PrefabPool: the instances of one prefab with preload, limit and cull settings.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public class PrefabPool
    {
        public Transform prefab;
        public SpawnPool spawnPool;

        public int preloadAmount = 1;

        public bool limitInstances = false;
        public int limitAmount = 100;
        /// <summary>
        /// At the limit, the oldest spawned instance is despawned and handed out again.
        /// </summary>
        public bool limitFIFO = false;

        public bool cullDespawned = false;
        /// <summary>
        /// Culling keeps at most this many instances, spawned and despawned together.
        /// </summary>
        public int cullAbove = 50;
        public int cullDelay = 60;
        public int cullMaxPerPass = 5;

        public bool logMessages = false;

        private readonly List<Transform> _spawned = new List<Transform>();
        private readonly List<Transform> _despawned = new List<Transform>();
        // Time.time of the next cull pass, or a negative value when none is due.
        private float _nextCullTime = -1;

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }

        /// <summary>
        /// Oldest first.
        /// </summary>
        public List<Transform> spawned
        {
            get { return _spawned; }
        }

        public List<Transform> despawned
        {
            get { return _despawned; }
        }

        public int totalCount
        {
            get { return _spawned.Count + _despawned.Count; }
        }

        internal void Preload()
        {
            int amount = preloadAmount;
            if (limitInstances && amount > limitAmount)
            {
                amount = limitAmount;
            }
            while (totalCount < amount)
            {
                var instance = NewInstance();
                instance.gameObject.SetActive(false);
                _despawned.Add(instance);
            }
        }

        internal Transform SpawnInstance()
        {
            Transform instance;
            if (_despawned.Count > 0)
            {
                instance = _despawned[0];
                _despawned.RemoveAt(0);
            }
            else if (limitInstances && totalCount >= limitAmount)
            {
                if (!limitFIFO || _spawned.Count == 0)
                {
                    Log("limit of " + limitAmount + " reached, nothing spawned");
                    return null;
                }
                instance = _spawned[0];
                _spawned.RemoveAt(0);
                Log("limit reached, reusing the oldest " + instance.name);
            }
            else
            {
                instance = NewInstance();
            }
            _spawned.Add(instance);
            Log("spawned " + instance.name);
            return instance;
        }

        internal void DespawnInstance(Transform instance)
        {
            _spawned.Remove(instance);
            _despawned.Add(instance);
            instance.gameObject.SetActive(false);
            Log("despawned " + instance.name);
            if (cullDespawned && _nextCullTime < 0 && totalCount > cullAbove)
            {
                _nextCullTime = Time.time + cullDelay;
            }
        }

        /// <summary>
        /// PoolManager culls from a coroutine that the pool starts on its SpawnPool after a
        /// despawn. This stub has no coroutine, so a cull happens only when CullUpdate is called
        /// and the time set in DespawnInstance has come.
        /// </summary>
        internal void CullUpdate()
        {
            if (_nextCullTime < 0 || Time.time < _nextCullTime)
            {
                return;
            }
            int culled = 0;
            while (culled < cullMaxPerPass && totalCount > cullAbove && _despawned.Count > 0)
            {
                var instance = _despawned[_despawned.Count - 1];
                _despawned.RemoveAt(_despawned.Count - 1);
                Object.Destroy(instance.gameObject);
                culled++;
            }
            Log("culled " + culled);
            // Another pass follows after cullDelay while the pool is still above cullAbove.
            _nextCullTime = totalCount > cullAbove && _despawned.Count > 0 ? Time.time + cullDelay : -1;
        }

        Transform NewInstance()
        {
            var go = (GameObject)Object.Instantiate(prefab.gameObject);
            go.name = prefab.name + (totalCount + 1).ToString("000");
            var instance = go.transform;
            instance.SetParent(spawnPool.group, false);
            return instance;
        }

        void Log(string msg)
        {
            if (logMessages)
            {
                Debug.Log("PrefabPool " + prefab.name + ": " + msg);
            }
        }
    }
}
