// Stand-in for 2D Toolkit (tk2d) sprites: plain renderers that hold their collection, sprite id, scale and built bounds.
using UnityEngine;

/// <summary>
/// Sprite components hold a collection, a sprite id and a scale. Build takes the current
/// definition's boundsData, read as center then size, multiplies it by the scale and stores the
/// resulting bounds, which GetBounds returns; the scale setter, SetSprite and the clip setters all
/// rebuild. ReshapeBounds derives a new scale from the wanted size and shifts the local position so
/// the min corner moves by exactly dMin. tk2dClippedSprite narrows the built bounds to its clip
/// fractions. tk2dSpriteFromTexture builds a one-sprite collection anchored at half the texture
/// size times the anchor's column and row.
/// </summary>
public abstract class tk2dBaseSprite : MonoBehaviour
{
    public enum Anchor
    {
        LowerLeft, LowerCenter, LowerRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        UpperLeft, UpperCenter, UpperRight,
    }

    [SerializeField] tk2dSpriteCollectionData collection;
    [SerializeField] int _spriteId = 0;
    [SerializeField] Vector3 _scale = Vector3.one;
    Bounds bounds;

    public tk2dSpriteCollectionData Collection
    {
        get { return collection; }
    }

    /// <summary>
    /// Read-only in this stub, unlike tk2d, where spriteId can be set to switch the shown sprite.
    /// </summary>
    public int spriteId
    {
        get { return _spriteId; }
    }

    public Vector3 scale
    {
        get { return _scale; }
        set { _scale = value; Build(); }
    }

    public tk2dSpriteDefinition CurrentSprite
    {
        get { return collection == null ? null : collection.GetSpriteDefinition(_spriteId); }
    }

    public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
    {
        collection = newCollection;
        _spriteId = newSpriteId;
        Build();
    }

    /// <summary>
    /// The bounds of the last build in the sprite's local space: the definition's bounds times the scale.
    /// </summary>
    public Bounds GetBounds()
    {
        return bounds;
    }

    protected void SetBounds(Bounds value)
    {
        bounds = value;
    }

    /// <summary>
    /// Only bounds are computed here and no mesh is built, unlike tk2d, where Build generates the
    /// sprite's mesh.
    /// </summary>
    public virtual void Build()
    {
        var def = CurrentSprite;
        bounds = def == null ? new Bounds() : new Bounds(Vector3.Scale(def.boundsData[0], _scale), Vector3.Scale(def.boundsData[1], _scale));
    }

    public void ForceBuild()
    {
        Build();
    }

    /// <summary>
    /// Moves the built bounds' min by dMin and max by dMax, changing the scale and the local position.
    /// </summary>
    public void ReshapeBounds(Vector3 dMin, Vector3 dMax)
    {
        var def = CurrentSprite;
        if (def == null)
        {
            return;
        }
        Vector3 size = def.boundsData[1];
        Vector3 corner = def.boundsData[0] - size * 0.5f;
        Vector3 newSize = Vector3.Scale(size, _scale) + dMax - dMin;
        Vector3 newScale = new Vector3(
            size.x != 0 ? newSize.x / size.x : _scale.x,
            size.y != 0 ? newSize.y / size.y : _scale.y,
            size.z != 0 ? newSize.z / size.z : _scale.z);
        if (gameObject != null)
        {
            transform.localPosition += Vector3.Scale(corner, _scale) + dMin - Vector3.Scale(corner, newScale);
        }
        scale = newScale;
    }
}

public class tk2dSprite : tk2dBaseSprite
{
    public static tk2dSprite AddComponent(GameObject go, tk2dSpriteCollectionData spriteCollection, int spriteId)
    {
        var sprite = go.AddComponent<tk2dSprite>();
        sprite.SetSprite(spriteCollection, spriteId);
        return sprite;
    }

    public static tk2dSprite AddComponent(GameObject go, tk2dSpriteCollectionData spriteCollection, string spriteName)
    {
        int spriteId = spriteCollection.GetSpriteIdByName(spriteName);
        if (spriteId == -1)
        {
            Debug.LogError("Unable to find sprite named '" + spriteName + "' in sprite collection " + spriteCollection.spriteCollectionName);
            return null;
        }
        return AddComponent(go, spriteCollection, spriteId);
    }

    /// <summary>
    /// Makes a sprite showing the given region of a texture, anchored at a pixel point of that region.
    /// </summary>
    public static GameObject CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size, Rect region, Vector2 anchor)
    {
        var data = tk2dSpriteCollectionData.CreateFromTexture(texture, size, region, anchor);
        var go = new GameObject("Sprite");
        data.transform.parent = go.transform;
        AddComponent(go, data, 0);
        return go;
    }
}

public class tk2dClippedSprite : tk2dBaseSprite
{
    public Vector2 _clipBottomLeft = new Vector2(0, 0);
    public Vector2 _clipTopRight = new Vector2(1, 1);
    public bool CreateBoxCollider = false;

    /// <summary>
    /// The shown part of the sprite, in fractions of its bounds.
    /// </summary>
    public Rect ClipRect
    {
        get { return new Rect(_clipBottomLeft.x, _clipBottomLeft.y, _clipTopRight.x - _clipBottomLeft.x, _clipTopRight.y - _clipBottomLeft.y); }
        set
        {
            _clipBottomLeft = new Vector2(value.x, value.y);
            _clipTopRight = new Vector2(value.x + value.width, value.y + value.height);
            Build();
        }
    }

    public Vector2 clipBottomLeft
    {
        get { return _clipBottomLeft; }
        set { _clipBottomLeft = value; Build(); }
    }

    public Vector2 clipTopRight
    {
        get { return _clipTopRight; }
        set { _clipTopRight = value; Build(); }
    }

    public override void Build()
    {
        base.Build();
        Bounds full = GetBounds();
        Vector3 min = full.min + Vector3.Scale(full.size, new Vector3(_clipBottomLeft.x, _clipBottomLeft.y, 0));
        Vector3 max = full.min + Vector3.Scale(full.size, new Vector3(_clipTopRight.x, _clipTopRight.y, 1));
        var clipped = new Bounds((min + max) * 0.5f, max - min);
        SetBounds(clipped);
        if (CreateBoxCollider && gameObject != null)
        {
            var box = GetComponent<BoxCollider>();
            if (box == null)
            {
                box = gameObject.AddComponent<BoxCollider>();
            }
            box.center = clipped.center;
            box.size = clipped.size;
        }
    }
}

/// <summary>
/// Empty in this stub, unlike tk2d, whose sliced sprite has dimensions and border settings.
/// </summary>
public class tk2dSlicedSprite : tk2dBaseSprite
{
}

public class tk2dTiledSprite : tk2dBaseSprite
{
}

public class tk2dAnimatedSprite : tk2dSprite
{
    public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);
    public delegate void AnimationEventDelegate(tk2dAnimatedSprite sprite, tk2dSpriteAnimationClip clip, tk2dSpriteAnimationFrame frame, int frameNum);
}

/// <summary>
/// Builds a one-sprite collection from a texture and shows it on the sprite beside it.
/// </summary>
public class tk2dSpriteFromTexture : MonoBehaviour
{
    public Texture texture = null;
    public tk2dSpriteCollectionSize spriteCollectionSize = new tk2dSpriteCollectionSize();
    public tk2dBaseSprite.Anchor anchor = tk2dBaseSprite.Anchor.MiddleCenter;
    tk2dSpriteCollectionData spriteCollection;

    public bool HasSpriteCollection
    {
        get { return spriteCollection != null; }
    }

    void Awake()
    {
        ForceBuild();
    }

    public void Create(tk2dSpriteCollectionSize spriteCollectionSize, Texture texture, tk2dBaseSprite.Anchor anchor)
    {
        this.spriteCollectionSize = spriteCollectionSize;
        this.texture = texture;
        this.anchor = anchor;
        ForceBuild();
    }

    public void Clear()
    {
        if (spriteCollection != null)
        {
            Object.DestroyImmediate(spriteCollection.gameObject);
        }
        spriteCollection = null;
    }

    public void ForceBuild()
    {
        Clear();
        if (texture == null)
        {
            return;
        }
        // Columns of the anchor go left, center, right; rows go lower, middle, upper.
        int column = (int)anchor % 3;
        int row = (int)anchor / 3;
        var anchorPixels = new Vector2(texture.width * column * 0.5f, texture.height * row * 0.5f);
        spriteCollection = tk2dSpriteCollectionData.CreateFromTexture(texture, spriteCollectionSize, new Rect(0, 0, texture.width, texture.height), anchorPixels);
        var sprite = gameObject != null ? GetComponent<tk2dBaseSprite>() : null;
        if (sprite != null)
        {
            sprite.SetSprite(spriteCollection, 0);
        }
    }
}
