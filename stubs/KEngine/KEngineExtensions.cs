// Stand-in for KEngine's extension methods: GameObject.SetParent.
using UnityEngine;

public static class KEngineExtensions
{
    /// <summary>
    /// Puts the object under parent keeping its local position, rotation and scale (null: scene root).
    /// </summary>
    public static void SetParent(this GameObject obj, GameObject parent)
    {
        obj.transform.SetParent(parent == null ? null : parent.transform, false);
    }
}
