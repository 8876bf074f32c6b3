using System.Collections.Generic;

/// <summary>
/// 预设资源缓冲池配置：资源路径 -> PrefabPoolOption
/// </summary>
public class PrefabPoolConfig
{
    public Dictionary<string, PrefabPoolOption> config = new Dictionary<string, PrefabPoolOption>();

    /// <summary>
    /// null for a path without an option.
    /// </summary>
    public PrefabPoolOption GetPoolOption(string path)
    {
        PrefabPoolOption option;
        if (config.TryGetValue(path, out option))
        {
            return option;
        }
        return null;
    }
}
