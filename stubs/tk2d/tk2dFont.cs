// Stand-in for 2D Toolkit (tk2d) fonts and text: the font asset's settings as plain fields.
using UnityEngine;

public class tk2dFont : MonoBehaviour
{
    public static int CURRENT_VERSION = 1;

    public TextAsset bmFont;
    public Material material;
    public Texture texture;
    public Texture2D gradientTexture;
    public bool dupeCaps = false;
    public bool flipTextureY = false;
    public bool proxyFont = false;
    public tk2dSpriteCollectionSize sizeDef = new tk2dSpriteCollectionSize();
    public int gradientCount = 1;
    public bool manageMaterial = false;
    public bool loadable = false;
    public int charPadX = 0;
    public tk2dFontData data;
    public int version = 0;

    /// <summary>
    /// Brings a font saved by an older version up to CURRENT_VERSION, filling in a missing size.
    /// </summary>
    public void Upgrade()
    {
        if (version >= CURRENT_VERSION)
        {
            return;
        }
        if (sizeDef == null)
        {
            sizeDef = new tk2dSpriteCollectionSize();
        }
        version = CURRENT_VERSION;
    }
}

public class tk2dFontData : MonoBehaviour
{
}

public class tk2dTextMesh : MonoBehaviour
{
}
