// Stand-in for the rest of NGUI (and the game's NGUI add-ons) that LuaGenConfig names: empty declarations.
using UnityEngine;

/// <summary>
/// Only the nested enums remain here, whereas NGUI's UIBasicSprite also carries the sprite's type,
/// fill, flip and border members; none of these exist in this stub.
/// </summary>
public abstract class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
        Advanced,
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
        Radial90,
        Radial180,
        Radial360,
    }

    public enum AdvancedType
    {
        Invisible,
        Sliced,
        Tiled,
    }

    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }
}

/// <summary>
/// From here on, the classes are empty, unlike NGUI's, keeping only their names, base classes and
/// nested delegate types.
/// </summary>
public class UISprite : UIBasicSprite { }
public class UITexture : UIBasicSprite { }
public class UIPanel : UIRect { }
public class UIInput : UIWidgetContainer { }
public class UIToggle : UIWidgetContainer { }
public class UIScrollBar : UIProgressBar { }
public class UIPopupList : UIWidgetContainer { }
public class UIGrid : UIWidgetContainer { }
public class UITable : UIWidgetContainer { }
public class UIPageGrid : UIGrid { }
public class UIButtonOffset : MonoBehaviour { }
public class UIButtonRotation : MonoBehaviour { }
public class UIButtonScale : MonoBehaviour { }
public class UICenterOnChild : MonoBehaviour { }
public class UICenterOnClick : MonoBehaviour { }
public class UIDragCamera : MonoBehaviour { }
public class UIDragDropContainer : MonoBehaviour { }
public class UIDragDropItem : MonoBehaviour { }
public class UIDragDropRoot : MonoBehaviour { }
public class UIDragObject : MonoBehaviour { }
public class UIDragScrollView : MonoBehaviour { }
public class UIPlayAnimation : MonoBehaviour { }
public class UIPlaySound : MonoBehaviour { }
public class UIPlayTween : MonoBehaviour { }
public class UISoundVolume : MonoBehaviour { }
public class UIWrapContent : MonoBehaviour { }
public class UIAnchor : MonoBehaviour { }
public class UIAtlas : MonoBehaviour { }
public class UIFont : MonoBehaviour { }
public class UIRoot : MonoBehaviour { }
public class UIViewport : MonoBehaviour { }
public class UIDrawCall : MonoBehaviour { }
public class UI2DSpriteAnimation : MonoBehaviour { }
public class UISpriteAnimation : MonoBehaviour { }
public class UIEffectRenderQueueSync : MonoBehaviour { }
public class UIFollowTarget : MonoBehaviour { }
public class HUDText : MonoBehaviour { }
public class ActiveAnimation : MonoBehaviour { }
public class SpringPanel : MonoBehaviour { }
public class SpringPosition : MonoBehaviour { }
public class PageScrollView : MonoBehaviour { }
public class UISpriteAnimator : MonoBehaviour { }
public class UISpriteAnimationLibrary : MonoBehaviour { }
public class UISpriteAnimationClip { }
public class UISpriteAnimationFrame { }
public class UISpriteData { }
public class UIGeometry { }
public class BMFont { }
public class BMGlyph { }
public class BMSymbol { }
public static class NGUIMath { }
public static class NGUIText { }
public static class NGUITools { }

public abstract class UITweener : MonoBehaviour { }
public class TweenAlpha : UITweener { }
public class TweenColor : UITweener { }
public class TweenPosition : UITweener { }
public class TweenRotation : UITweener { }
public class TweenScale : UITweener { }
public class TweenWidth : UITweener { }

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();
}

public class UIRecycledList : MonoBehaviour
{
    public delegate void OnUpdateItem(GameObject item, int index);
}

public class UIRecycledGrid : MonoBehaviour
{
    public delegate void OnUpdateItem(GameObject item, int index);
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
}
