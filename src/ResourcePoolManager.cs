/*
 * A lazily created singleton that survives scene loads and pools prefab instances through
 * PathologicalGames SpawnPools, loading prefabs with KEngine's KResourceModule. Setup must run
 * first, because it creates the option config and one SpawnPool per PoolType. The public UI and
 * GameRes methods turn a prefab name into a bundle path and fetch or create a PrefabPoolOption for
 * it. They then call SpawnSync or SpawnAsync, where a prefab's first spawn loads it and registers
 * a PrefabPool that later spawns reuse.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using PathologicalGames;


///////////////////////////////////
//资源池管理，主要作用是减少GC消耗，缓存资源。从根本上讲，内存资源相当有限，
//且不可预估。为此，必须缓存使用频繁的资源对象
//这里采用对象池实现，对象池有个非常大的弊端，那就是常驻内存，无法释放。
//因此，实际的内存消耗并没有减少，反而增加。
//因此，对于那些比较稀少的资源，就不用对象池，直接从Resources.Load构建，使用完就释放 Resources.UnloadUnusedAssets()
//如内存道具，过场场景GameObject,作为单例存在。
///////////////////////////////////
public class ResourcePoolManager : MonoBehaviour
{
	/// <summary>
	/// Setup creates one SpawnPool per member and names it after the member, so adding a member
	/// adds a pool.
	/// </summary>
	public enum PoolType
	{
		UI,
		Model,
		Effect,
		Audio,
        GameRes
	}

	/// <summary>
	/// Set on quit, so Instance stops creating a new manager during shutdown and returns the
	/// existing reference, or null once that is gone.
	/// </summary>
	private static bool _isQuit;
	static ResourcePoolManager _instance = null;
	public static ResourcePoolManager Instance
	{
		get 
		{
			if (_instance == null && !_isQuit)
			{
				GameObject obj = new GameObject("ResourcePoolManager");
				// AddComponent runs Awake at once on this new active object, so _poolMgrTrans is
				// set before Setup parents the pools to it.
				_instance = obj.AddComponent<ResourcePoolManager>();				
                DontDestroyOnLoad(obj);
			}
			return _instance;
		}
	}

    void Awake()
    {
        _poolMgrTrans = transform;
    }

    void OnApplicationQuit()
    {
        _isQuit = true;
        Debug.Log("ResourcePoolManager OnApplicationQuit");
        Dispose();
    }

    private Transform _poolMgrTrans;
	
	private Dictionary<PoolType, SpawnPool> _spawnPools;
    //已经创建的PrefabPool, 用于取到PrefabPool后，方便修改数据
    private Dictionary<string, PrefabPool> _allPrefabPools;
    //预设资源缓冲池配置
    private PrefabPoolConfig _poolConfig;
	
	public void Setup()
	{
        // Calling Setup again replaces the option config but keeps the pools and PrefabPools
        // already built.
        _poolConfig = new PrefabPoolConfig();
        if (_spawnPools == null)
        {
            //创建全局共享prefabPools
            _allPrefabPools = new Dictionary<string, PrefabPool>();
            //创建SpawnPool
            _spawnPools = new Dictionary<PoolType, SpawnPool>(4);
            // Names and values come from the same enum in declaration order, so index i pairs each
            // PoolType with its own name; index 0 gives UI and a pool named "UI".
            var typeNames = Enum.GetNames(typeof(PoolType));
            var typeValues = Enum.GetValues(typeof(PoolType));
            for (int i = 0; i < typeValues.Length; i++)
            {
                var type = (PoolType)typeValues.GetValue(i);
                // pool set
                var pool = PoolManager.Pools.Create(typeNames[i]);
                pool.group.parent = _poolMgrTrans;
                _spawnPools.Add(type, pool);
            }
        }
	}
	
	public void Dispose()
	{
	}
	
	#region 基接口
    /// <summary>
    /// 预留方法
    /// </summary>
    /// <param name="path"></param>
	public PrefabPool GetPrefabPool(string path)
	{
        // Returns null before Setup and for any path with no registered PrefabPool. Keys are full
        // bundle paths as built by the public spawn methods.
        if (_allPrefabPools == null)
        {
            return null;
        }
		PrefabPool prefabPool;
		if (_allPrefabPools.TryGetValue(path, out prefabPool))
		{
		    return prefabPool;
		}
		return null;
    }
    #endregion

    #region 子接口
    #region SyncMethod1(保留)
    /// <summary>
    /// A prefab already registered by name in the chosen SpawnPool is spawned from directly.
    /// Otherwise the bundle is loaded synchronously, and the GameObject is wrapped in a new
    /// PrefabPool keyed by path, configured and spawned. Returns null if pools are missing or the
    /// load gives no GameObject.
    /// </summary>
    private Transform SpawnSync(string path, string prefabName, PoolType poolType, PrefabPoolOption poolOption)
    {
		if (_spawnPools == null)
        {
            return null;
        }

        SpawnPool pool = _spawnPools[poolType];
        if (pool == null)
        {
            return null;
        }

        //预设对象池里存在，取对象
        Transform prefab;
        if (pool.prefabs.TryGetValue(prefabName, out prefab))
        {
			return pool.Spawn(prefab);
        }
        else
        {
            var loader = KEngine.KResourceModule.LoadBundle(path);
            GameObject obj = loader.ResultObject as GameObject;
            if (obj != null)
            {
                prefab = obj.transform;
                PrefabPool prefabPool = new PrefabPool(prefab);
                _allPrefabPools.Add(path, prefabPool);
                //根据配置表PrefabPool个性化配置
                if (poolOption != null)
                {
                    // The options are copied in before CreatePrefabPool, so the pool is created
                    // with its configured settings.
                    poolOption.CopyTo(prefabPool);
                }
                pool.CreatePrefabPool(prefabPool);
                return pool.Spawn(prefab);
            }
        }
        return null;
    }
    #endregion

    #region AsyncMethod(保留)
    /// <summary>
    /// Uses the same lookup as SpawnSync. On a hit the getter runs at once and null is returned. On
    /// a miss an asynchronous bundle load starts, its loader is returned, and the getter runs when
    /// the load completes. The getter may receive null if the pool spawns nothing.
    /// </summary>
    private KEngine.AbstractResourceLoader SpawnAsync(string path, string prefabName, PoolType poolType, Action<GameObject> getter, PrefabPoolOption poolOption)
    {
		if (_spawnPools == null)
        {
            return null;
        }
        SpawnPool pool = _spawnPools[poolType];
        if (pool == null)
        {
            return null;
        }

        //预设对象池里存在，取对象
        Transform prefab;
        if (pool.prefabs.TryGetValue(prefabName, out prefab))
        {
            if (getter != null)
            {
                Transform instance = pool.Spawn(prefab);
                GameObject go = instance == null ? null : instance.gameObject;
                getter(go);
            }
        }
        else
        {
            KEngine.AbstractResourceLoader loader = KEngine.KResourceModule.LoadBundleAsync(path, delegate(bool isOk, UnityEngine.Object resultObj)
            {
                // A failed load spawns nothing and never calls the getter; it only writes a log
                // line.
                if (!isOk)
                {
                    Debug.Log("创建PrefabPool失败，可能加载完毕时，已经手动Release了" + path);
                    return;
                }

                GameObject obj;
                // The prefab is checked again because another load of the same name may have
                // registered it while this one was pending. In that case the existing prefab is
                // reused.
                if (pool.prefabs.TryGetValue(prefabName, out prefab))
                {
                    if (getter != null)
                    {
                        Transform instance = pool.Spawn(prefab);
                        getter(instance == null ? null : instance.gameObject);
                    }
                }
                else
                {
                    obj = resultObj as GameObject;
                    if (obj != null)
                    {
                        prefab = obj.transform;
                        PrefabPool prefabPool = new PrefabPool(prefab);
                        _allPrefabPools.Add(path, prefabPool);
                        //根据配置表PrefabPool个性化配置
                        if (poolOption != null)
                        {
                            poolOption.CopyTo(prefabPool);
                        }
                        pool.CreatePrefabPool(prefabPool);
                        if (getter != null)
                        {
                            Transform instance = pool.Spawn(prefab);
                            getter(instance == null ? null : instance.gameObject);
                        }
                    }
                }
            });
            return loader;
        }
        return null;
    }
    #endregion

    /// <summary>
    /// Returns the instance to the pool of the given type, and does nothing before Setup.
    /// </summary>
    private void DespawnInternal(Transform instance, PoolType poolType)
    {
        if (_spawnPools == null)
        {
            return;
        }
        SpawnPool pool = _spawnPools[poolType];
        if (pool == null)
        {
            return;
        }
        pool.Despawn(instance);
    }
    #endregion

    #region 游戏资源接口
    //＜1＞同步加载预设
    public GameObject LoadGamePrefab(string prefabName)
    {
        // Builds paths as "GameRes/Prefabs/<name>.prefab", so "Hero" gives
        // "GameRes/Prefabs/Hero.prefab". This load skips the pools and returns the prefab asset,
        // not an instance.
        string path = "GameRes/Prefabs/" + prefabName + ".prefab";
        var loader = KEngine.KResourceModule.LoadBundle(path);
        return (GameObject)loader.ResultObject;
    }

    //＜2＞同步实例化
    public Transform SpawnGameRes(string prefabName)
    {
        string path = "GameRes/Prefabs/" + prefabName + ".prefab";
        // The option is looked up by full path. When it is absent, a default is created and
        // stored, so later spawns of that path reuse it.
        PrefabPoolOption config = _poolConfig.GetPoolOption(path);
        if (config == null)
        {
            // 容量扩张配置; 预设池配置
            config = new PrefabPoolOption(1, true, 20, 2, 20, false, 100, false, true);

            _poolConfig.config.Add(path, config);
        }
        return SpawnSync(path, prefabName, PoolType.GameRes, config);
    }

    public GameObject SpawnGameResGo(string prefabName, GameObject parent = null)
    {
        // Returns null when nothing was spawned. The parent is applied only when one is given.
        Transform instance = SpawnGameRes(prefabName);
        if (instance != null)
        {
            GameObject go = instance.gameObject;
            if (parent != null)
            {
                go.SetParent(parent);
            }
            return go;
        }
        return null;
    }

    //＜3＞异步实例化
    // 原型 PathologicalGames.PoolManager.Pools[name].Spawn(prefabObj); 生成GameObject实例
    // 返回GameObject实例，而非Transform实例
    public KEngine.AbstractResourceLoader SpawnGameResAsync(string prefabName, Action<GameObject> getter)
    {
        string path = "GameRes/Prefabs/" + prefabName + ".prefab";
     
        var config = _poolConfig.GetPoolOption(path);
        if (config == null)
        {
            // 容量扩张配置; 预设池配置
            config = new PrefabPoolOption(1, true, 20, 90, 5, false, 100, false, true);
            _poolConfig.config.Add(path, config);
        }
        // The result is a loader only when the prefab had to be loaded. If it was already pooled,
        // the getter has already run and null is returned.
        return SpawnAsync(path, prefabName, PoolType.GameRes, getter, config);
    }

    //＜4＞回收实例
    public void DespawnGameRes(Transform instance)
    {
        DespawnInternal(instance, PoolType.GameRes);
    }

    //重写DespawnGameRes， 可直接传gameObject
    public void DespawnGameRes(GameObject go)
    {
        // Both overloads route to the GameRes pool; this one passes the object's transform.
        DespawnInternal(go.transform, PoolType.GameRes);
    }

    #endregion

    #region UI管理接口

    //＜1＞同步加载预设
    //加载预设GameObject
    public GameObject LoadUI(string prefabName)
    {
        // UI prefabs live under "UI/Prefabs/". Like LoadGamePrefab, this returns the asset without
        // pooling.
        string fullPath = "UI/Prefabs/" + prefabName + ".prefab";
        
        var loader = KEngine.KResourceModule.LoadBundle(fullPath);
        return (GameObject)loader.ResultObject;
    }

    //＜2＞同步实例化
    public Transform SpawnUI(string prefabName)
    {
        string path = "UI/Prefabs/" + prefabName + ".prefab";
        // Handles options as SpawnGameRes does, but spawns into the UI pool. The option dictionary
        // and _allPrefabPools are shared by path across both types.
        PrefabPoolOption config = _poolConfig.GetPoolOption(path);

        if (config == null)
        {
            // 容量扩张配置; 预设池配置
            config = new PrefabPoolOption(1, true, 20, 2, 20, false, 100, false, true);
            _poolConfig.config.Add(path, config);
        }
        return SpawnSync(path, prefabName, PoolType.UI, config);
    }

    public GameObject SpawnUIGo(string prefabName, GameObject parent = null)
    {
        Transform instance = SpawnUI(prefabName);
        if (instance != null)
        {
            GameObject go = instance.gameObject;
            if (parent != null)
            {
                go.SetParent(parent);
            }
            return go;
        }
        return null;
    }

    //＜3＞异步实例化
    // 原型 PathologicalGames.PoolManager.Pools[name].Spawn(prefabObj); 生成GameObject实例
    // 返回GameObject实例，而非Transform实例
    public KEngine.AbstractResourceLoader SpawnUIAsync(string prefabName, Action<GameObject> getter)
    {
        string path = "UI/Prefabs/" + prefabName + ".prefab";        
        var config = _poolConfig.GetPoolOption(path);

        if (config == null)
        {
            // 容量扩张配置; 预设池配置
            config = new PrefabPoolOption(1, true, 20, 90, 5, false, 100, false, true);
            _poolConfig.config.Add(path, config);
        }
        // Returns a loader only when a load was started, as SpawnGameResAsync does.
        return SpawnAsync(path, prefabName, PoolType.UI, getter, config);
    }

    //＜4＞回收实例
    public void DespawnUI(Transform instance)
    {
        DespawnInternal(instance, PoolType.UI);
    }

    public void DespawnUI(GameObject go)
    {
        DespawnInternal(go.transform, PoolType.UI);
    }

    #endregion
}
