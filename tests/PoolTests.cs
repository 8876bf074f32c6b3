/*
 * Exercises ResourcePoolManager over the PathologicalGames pools, loading placeholder prefab files
 * from a temporary BundleResources folder. NewManager resets the frame driver, writes the files,
 * points Application.dataPath at the folder and builds the manager, and Dispose deletes that
 * folder after each test. Short names map to paths by kind: "Login" given to the UI calls reaches
 * UI/Prefabs/Login.prefab, and "Hero" given to the game calls reaches GameRes/Prefabs/Hero.prefab.
 * Asynchronous loads and culling move on only when FrameDriver.Step advances time, so the tests
 * control both by stepping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using KEngine;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class PoolTests : IDisposable
{
    public void Dispose()
    {
        // The prefix check limits deletion to a folder NewManager made; if a test never called it,
        // dataPath points elsewhere and that folder is kept.
        if (Application.dataPath.Contains("pooltests-") && Directory.Exists(Application.dataPath))
        {
            Directory.Delete(Application.dataPath, true);
        }
    }

    /// <summary>
    /// GetPrefabPool is keyed by the path below BundleResources, not by the short name passed to
    /// the UI calls.
    /// </summary>
    const string LoginPath = "UI/Prefabs/Login.prefab";

    // A fresh scene and a bundle folder holding the placeholder prefabs UI/Prefabs/Login and
    // GameRes/Prefabs/Hero; the manager is set up unless told otherwise.
    static ResourcePoolManager NewManager(bool setup = true)
    {
        FrameDriver.Reset();
        // The "N" format gives 32 hex digits with no hyphens, so each test gets its own folder and
        // no file is shared between tests.
        string dataPath = Path.Combine(Path.GetTempPath(), "pooltests-" + Guid.NewGuid().ToString("N"));
        foreach (var path in new[] { LoginPath, "GameRes/Prefabs/Hero.prefab" })
        {
            string file = Path.Combine(dataPath, "BundleResources", path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "placeholder");
        }
        // Set after the files exist and before the manager is created, so every load the manager
        // makes looks in this folder.
        Application.dataPath = dataPath;
        var manager = new GameObject("ResourcePoolManager").AddComponent<ResourcePoolManager>();
        if (setup)
        {
            manager.Setup();
        }
        return manager;
    }

    [Fact]
    public void LoadUIAndLoadGamePrefabGiveThePrefabNamedAfterItsFile()
    {
        var manager = NewManager();
        Assert.Equal("Login", manager.LoadUI("Login").name);
        Assert.Equal("Hero", manager.LoadGamePrefab("Hero").name);
        // A name with no file gives null, and loading alone creates no pool for the path; a pool
        // appears only once something is spawned.
        Assert.Null(manager.LoadUI("Missing"));
        Assert.Null(manager.GetPrefabPool(LoginPath));
    }

    [Fact]
    public void SpawnUITwiceGivesTwoInstancesFromOnePrefabPool()
    {
        var manager = NewManager();
        var first = manager.SpawnUI("Login");
        var second = manager.SpawnUI("Login");
        Assert.NotNull(first);
        Assert.NotSame(first, second);
        var pool = manager.GetPrefabPool(LoginPath);
        // preloadAmount 1: the preloaded instance is the first one handed out.
        Assert.Equal(new[] { first, second }, pool.spawned);
        // Two in total: the preloaded instance plus one made for the second call.
        Assert.Equal(2, pool.totalCount);
        Assert.True(first.gameObject.activeInHierarchy);
    }

    [Fact]
    public void DespawnedInstanceIsHandedOutAgain()
    {
        var manager = NewManager();
        var ui = manager.SpawnUI("Login");
        manager.DespawnUI(ui);
        // Despawning deactivates the instance and keeps it for reuse; the second round despawns
        // through the GameObject instead of the Transform, with the same effect.
        Assert.False(ui.gameObject.activeSelf);
        Assert.Same(ui, manager.SpawnUI("Login"));
        manager.DespawnUI(ui.gameObject);
        Assert.Same(ui, manager.SpawnUI("Login"));

        var hero = manager.SpawnGameRes("Hero");
        manager.DespawnGameRes(hero);
        Assert.Same(hero, manager.SpawnGameRes("Hero"));
        manager.DespawnGameRes(hero.gameObject);
        // After the last despawn the hero instance is the only one waiting, so reuse made no extra
        // copy.
        Assert.Single(manager.GetPrefabPool("GameRes/Prefabs/Hero.prefab").despawned);
    }

    [Fact]
    public void SpawnGoPutsTheInstanceUnderTheParent()
    {
        var manager = NewManager();
        var parent = new GameObject("parent");
        Assert.Same(parent.transform, manager.SpawnUIGo("Login", parent).transform.parent);
        Assert.Same(parent.transform, manager.SpawnGameResGo("Hero", parent).transform.parent);
        // An unknown name gives null instead of an object under the parent.
        Assert.Null(manager.SpawnGameResGo("Missing", parent));
    }

    [Fact]
    public void SpawnAsyncCallsTheGetterWithAnInstanceAfterTheLoad()
    {
        var manager = NewManager();
        var got = new List<GameObject>();
        Assert.NotNull(manager.SpawnUIAsync("Login", got.Add));
        Assert.NotNull(manager.SpawnGameResAsync("Hero", got.Add));
        // Nothing is delivered until a frame passes, even though both loaders exist; the getters
        // then run in request order.
        Assert.Empty(got);
        FrameDriver.Step(0.1f);
        Assert.Equal(2, got.Count);
        // StartsWith, because an instance's name can carry more than the prefab's name.
        Assert.StartsWith("Login", got[0].name);
        Assert.StartsWith("Hero", got[1].name);
        // The prefab is pooled now: the getter runs at once and no loader is returned.
        Assert.Null(manager.SpawnUIAsync("Login", got.Add));
        Assert.Equal(3, got.Count);
    }

    [Fact]
    public void MissingPrefabGivesNullAndNoGetterCall()
    {
        var manager = NewManager();
        Assert.Null(manager.SpawnUI("Missing"));
        int calls = 0;
        manager.SpawnGameResAsync("Missing", go => calls++);
        FrameDriver.Step(0.1f);
        FrameDriver.Step(0.1f);
        // Two frames pass, so a late getter call would have been seen.
        Assert.Equal(0, calls);
    }

    [Fact]
    public void WithoutSetupNothingSpawnsAndDespawningDoesNothing()
    {
        var manager = NewManager(setup: false);
        var other = new GameObject("other");
        manager.DespawnUI(other);
        manager.DespawnGameRes(other.transform);
        // Without Setup the object has no pool to return to, so it stays active and untouched.
        Assert.True(other.activeSelf);
        Assert.Null(manager.GetPrefabPool(LoginPath));
    }

    [Theory]
    [InlineData(false, 2, 20)]
    [InlineData(true, 90, 5)]
    public void FirstSpawnCallForAPathFixesItsOptions(bool asyncFirst, int cullDelay, int cullMaxPerPass)
    {
        var manager = NewManager();
        int calls = 0;
        // Both in one frame: the sync call creates the pool while the async load is under way.
        if (asyncFirst)
        {
            manager.SpawnUIAsync("Login", go => calls++);
            manager.SpawnUI("Login");
        }
        else
        {
            manager.SpawnUI("Login");
            manager.SpawnUIAsync("Login", go => calls++);
        }
        FrameDriver.Step(0.1f);
        var pool = manager.GetPrefabPool(LoginPath);
        // Only cullDelay and cullMaxPerPass differ: 2 and 20 when the sync call comes first, 90
        // and 5 when the async one does. The first call's options therefore win, and the second
        // call reuses that pool.
        Assert.Equal(new object[] { 1, true, 20, cullDelay, cullMaxPerPass, false, 100, false },
            new object[] { pool.preloadAmount, pool.cullDespawned, pool.cullAbove, pool.cullDelay, pool.cullMaxPerPass, pool.limitInstances, pool.limitAmount, pool.limitFIFO });
        Assert.Equal(1, calls);
        // One instance per call: the one the sync call returned and the one handed to the single
        // getter call.
        Assert.Equal(2, pool.spawned.Count);
    }

    [Fact]
    public void LimitStopsSpawningOrReusesTheOldestWithFIFO()
    {
        var manager = NewManager();
        var first = manager.SpawnUI("Login");
        var pool = manager.GetPrefabPool(LoginPath);
        pool.limitInstances = true;
        pool.limitAmount = 2;
        var second = manager.SpawnUI("Login");
        // With first and second both out and the limit at 2, a third spawn gives null; once first
        // is despawned, it is handed back.
        Assert.Null(manager.SpawnUI("Login"));
        manager.DespawnUI(first);
        Assert.Same(first, manager.SpawnUI("Login"));

        pool.limitFIFO = true;
        // With FIFO at the limit and nothing free, the instance out longest is taken back and
        // reused. Second has been out longest since first was respawned, so second comes back,
        // then first. The total never passes 2.
        Assert.Same(second, manager.SpawnUI("Login"));
        Assert.Same(first, manager.SpawnUI("Login"));
        Assert.Equal(2, pool.totalCount);
    }

    [Fact]
    public void PreloadMakesInstancesUpToTheLimitWhenThePoolIsCreated()
    {
        FrameDriver.Reset();
        var spawnPool = PoolManager.Pools.Create("Preload");
        var prefab = new GameObject("Coin").transform;
        var prefabPool = new PrefabPool(prefab);
        new PrefabPoolOption(5, false, 0, 0, 0, true, 3, false, false).CopyTo(prefabPool);
        spawnPool.CreatePrefabPool(prefabPool);
        // Creating the pool preloads at once: three instances wait in the despawned list, parked
        // under the spawn pool's group, and the prefab is registered under its own name.
        Assert.Equal(3, prefabPool.despawned.Count);
        Assert.Same(spawnPool.group, prefabPool.despawned[0].parent);
        Assert.Same(prefab, spawnPool.prefabs["Coin"]);
    }

    [Fact]
    public void CullingDestroysDespawnedAboveCullAboveAfterTheDelayAtMostMaxPerPass()
    {
        var manager = NewManager();
        var spawned = new List<Transform>();
        for (int i = 0; i < 4; i++)
        {
            // Four spawns: the preloaded instance and three new ones.
            spawned.Add(manager.SpawnUI("Login"));
        }
        var pool = manager.GetPrefabPool(LoginPath);
        // cullAbove 1 lets culling go down to one waiting instance, and each pass destroys at most
        // two.
        pool.cullAbove = 1;
        pool.cullMaxPerPass = 2;
        foreach (var instance in spawned)
        {
            manager.DespawnUI(instance);
        }
        // cullDelay 2 s: nothing before, two at the first pass, the last one a pass later.
        FrameDriver.Step(1.5f);
        Assert.Equal(4, pool.totalCount);
        // Elapsed time reaches 1.5, 2.1, 3.6 and 4.2 s; the count drops only in the steps that
        // cross 2 s and 4 s.
        FrameDriver.Step(0.6f);
        Assert.Equal(2, pool.totalCount);
        FrameDriver.Step(1.5f);
        Assert.Equal(2, pool.totalCount);
        FrameDriver.Step(0.6f);
        Assert.Equal(1, pool.totalCount);
        // Under Unity's overloaded equality a destroyed object compares equal to null, so one
        // non-null transform means the other three were destroyed.
        Assert.Single(spawned.FindAll(t => t != null));
    }
}
