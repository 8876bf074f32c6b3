/*
 * Carries the preload, cull and limit settings for one pool as plain values, so they can be chosen
 * before a PathologicalGames PrefabPool exists and then written onto it by CopyTo.
 */
using PathologicalGames;

/// <summary>
/// 预设池配置：创建PrefabPool前拷贝到PrefabPool上
/// </summary>
public class PrefabPoolOption
{
    public int preloadAmount;
    public bool cullDespawned;
    public int cullAbove;
    public int cullDelay;
    public int cullMaxPerPass;
    public bool limitInstances;
    public int limitAmount;
    public bool limitFIFO;
    public bool logMessages;

    public PrefabPoolOption(int preloadAmount, bool cullDespawned, int cullAbove, int cullDelay, int cullMaxPerPass,
        bool limitInstances, int limitAmount, bool limitFIFO, bool logMessages)
    {
        this.preloadAmount = preloadAmount;
        this.cullDespawned = cullDespawned;
        this.cullAbove = cullAbove;
        this.cullDelay = cullDelay;
        this.cullMaxPerPass = cullMaxPerPass;
        this.limitInstances = limitInstances;
        this.limitAmount = limitAmount;
        this.limitFIFO = limitFIFO;
        this.logMessages = logMessages;
    }

    /// <summary>
    /// Overwrites all nine settings, replacing whatever defaults the pool had, and leaves prefab
    /// and spawnPool alone. Values pass unchecked, so a limitAmount below preloadAmount, or a zero
    /// or negative count, is left for the pool to deal with.
    /// </summary>
    public void CopyTo(PrefabPool prefabPool)
    {
        prefabPool.preloadAmount = preloadAmount;
        prefabPool.cullDespawned = cullDespawned;
        prefabPool.cullAbove = cullAbove;
        prefabPool.cullDelay = cullDelay;
        prefabPool.cullMaxPerPass = cullMaxPerPass;
        prefabPool.limitInstances = limitInstances;
        prefabPool.limitAmount = limitAmount;
        prefabPool.limitFIFO = limitFIFO;
        prefabPool.logMessages = logMessages;
    }
}
