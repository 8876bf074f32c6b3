// Stand-in for DOTween's extension assemblies (version shortcuts, tk2d, NGUI, Pro and animation components); named by LuaGenConfig only.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions43
    {
    }

    public static class ShortcutExtensions46
    {
    }

    public static class ShortcutExtensions50
    {
    }

    public static class ShortcutExtensionsTk2d
    {
    }

    public static class DOTweenNGUIExt
    {
    }

    public static class ShortcutExtensionsPro
    {
    }

    public class DOTweenAnimation : Core.ABSAnimationComponent
    {
    }

    public class DOTweenPath : Core.ABSAnimationComponent
    {
    }
}

namespace DG.Tweening.Core
{
    public abstract class ABSAnimationComponent : MonoBehaviour
    {
    }
}

namespace DG.Tweening.Plugins.Options
{
    public enum OrientType
    {
        None,
        ToPath,
        LookAtTransform,
        LookAtPosition,
    }
}
