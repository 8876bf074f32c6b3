// Stand-in for 2D Toolkit (tk2d) sprite collections: named sprite definitions with their bounds.
using UnityEngine;

/// <summary>
/// Pixels per world unit used when a collection is made from a texture.
/// </summary>
public class tk2dSpriteCollectionSize
{
    public float pixelsPerMeter = 100;
}

public class tk2dSpriteDefinition
{
    public string name;
    // Center and size of the sprite in local space.
    public Vector3[] boundsData = new Vector3[] { Vector3.zero, Vector3.zero };
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
    public string spriteCollectionName;
    public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];
    public Texture[] textures = new Texture[0];

    public tk2dSpriteDefinition GetSpriteDefinition(int id)
    {
        return id >= 0 && id < spriteDefinitions.Length ? spriteDefinitions[id] : null;
    }

    public int GetSpriteIdByName(string name)
    {
        for (int i = 0; i < spriteDefinitions.Length; i++)
        {
            if (spriteDefinitions[i] != null && spriteDefinitions[i].name == name)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// A collection on a new GameObject holding one sprite: the region of the texture, its pixel
    /// anchor at the local origin.
    /// </summary>
    internal static tk2dSpriteCollectionData CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size, Rect region, Vector2 anchor)
    {
        float ppm = size != null && size.pixelsPerMeter > 0 ? size.pixelsPerMeter : 100;
        var def = new tk2dSpriteDefinition();
        def.name = texture.name;
        def.boundsData[0] = new Vector3((region.width * 0.5f - anchor.x) / ppm, (region.height * 0.5f - anchor.y) / ppm, 0);
        def.boundsData[1] = new Vector3(region.width / ppm, region.height / ppm, 0);
        var data = new GameObject("SpriteFromTexture " + texture.name).AddComponent<tk2dSpriteCollectionData>();
        data.spriteCollectionName = texture.name;
        data.spriteDefinitions = new tk2dSpriteDefinition[] { def };
        data.textures = new Texture[] { texture };
        return data;
    }
}

public class tk2dSpriteCollection : MonoBehaviour
{
}
