// Stand-in for the Unity engine: the types scripts name but the stand-in gives no behaviour of its own.
using System;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
        Return = 13,
        Mouse0 = 323,
        Mouse1 = 324
    }

    /// <summary>
    /// No members here; Unity's SleepTimeout holds the NeverSleep and SystemSetting constants.
    /// </summary>
    public static class SleepTimeout
    {
    }

    public static class SystemInfo
    {
    }

    public sealed class CrashReport
    {
    }

    public static class Resources
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public Material material { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; }
    }

    public class SphereCollider : Collider
    {
    }

    public class MeshCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
    }

    public class Collision
    {
    }

    public static class Physics
    {
    }

    public struct RaycastHit
    {
    }

    public struct Ray
    {
    }

    public struct Plane
    {
    }

    public struct Matrix4x4
    {
    }

    public struct LayerMask
    {
        public int value;
    }

    public struct Keyframe
    {
    }

    public struct Hash128
    {
    }

    public struct SortingLayer
    {
    }

    public class RectOffset
    {
    }

    public class Skybox : Behaviour
    {
    }

    public sealed class ShaderVariantCollection : Object
    {
    }

    public sealed class RenderSettings : Object
    {
    }

    public class Animator : Behaviour
    {
    }

    public class Animation : Behaviour
    {
    }

    public class AnimationState
    {
    }

    public class AnimationClip : Object
    {
    }

    public class AnimationCurve
    {
    }

    public class AnimationEvent
    {
    }

    public struct AnimatorClipInfo
    {
    }

    public struct AnimatorStateInfo
    {
    }

    public struct AnimatorTransitionInfo
    {
    }

    public class AnimatorControllerParameter
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
    }

    public class AnimatorUtility
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class WWW : CustomYieldInstruction
    {
        /// <summary>
        /// Never waits here, so a coroutine yielding it goes on at once; Unity's WWW keeps the
        /// coroutine waiting until the download is done.
        /// </summary>
        public override bool keepWaiting
        {
            get { return false; }
        }
    }

    public class WWWForm
    {
    }

    public class UnityException : Exception
    {
    }

    public class MissingComponentException : Exception
    {
    }

    public class UnassignedReferenceException : Exception
    {
    }

    public class MissingReferenceException : Exception
    {
    }

    public interface ILogHandler
    {
    }

    public interface ILogger : ILogHandler
    {
    }

    public class Logger : ILogger
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
    }

    public static class SceneManager
    {
    }

    public static class SceneUtility
    {
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
