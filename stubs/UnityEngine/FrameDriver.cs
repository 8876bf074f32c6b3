// Stand-in for the Unity engine's player loop: the host (the example or a test) steps the frames,
// sends focus and pause, and quits, as Unity would call the scripts.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class FrameDriver
    {
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();

        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        private static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();

        private static bool inFrame;

        internal static bool inEndOfFrame;

        private static bool quitRequested;

        /// <summary>
        /// False once the application has quit; Step then does nothing.
        /// </summary>
        public static bool isRunning { get; private set; } = true;

        /// <summary>
        /// Runs one frame: Start for scripts that have not started, Update, coroutines, LateUpdate,
        /// OnGUI, end-of-frame coroutines and the destroys that are due.
        /// </summary>
        public static void Step(float deltaTime)
        {
            if (!isRunning)
            {
                return;
            }
            inFrame = true;
            try
            {
                // Unity also runs FixedUpdate steps and clamps the frame time to
                // Time.maximumDeltaTime. Here no FixedUpdate is sent, and deltaTime is taken as
                // given, however large.
                Time.Advance(deltaTime);
                RunStarts();
                Broadcast("Update");
                ResumeCoroutines(false);
                Broadcast("LateUpdate");
                // Unity may call OnGUI several times a frame, once per GUI event, but this stub
                // sends it once.
                Broadcast("OnGUI");
                inEndOfFrame = true;
                ResumeCoroutines(true);
                inEndOfFrame = false;
                FlushDestroys(false);
            }
            finally
            {
                inFrame = false;
                inEndOfFrame = false;
            }
            if (quitRequested)
            {
                Quit();
            }
        }

        public static void SendFocus(bool focus)
        {
            SendToAll("OnApplicationFocus", focus);
        }

        public static void SendPause(bool pause)
        {
            SendToAll("OnApplicationPause", pause);
        }

        /// <summary>
        /// Ends the run as Unity does: OnApplicationQuit to every script, then every object is
        /// destroyed. Called during a frame, it happens when the frame ends.
        /// </summary>
        public static void Quit()
        {
            if (!isRunning)
            {
                return;
            }
            if (inFrame)
            {
                quitRequested = true;
                return;
            }
            quitRequested = false;
            SendToAll("OnApplicationQuit", null);
            isRunning = false;
            DestroyAll();
        }

        /// <summary>
        /// Clears the scene, the coroutines, time and input for a fresh start.
        /// </summary>
        public static void Reset()
        {
            DestroyAll();
            coroutines.Clear();
            pendingDestroys.Clear();
            quitRequested = false;
            isRunning = true;
            Time.Reset();
            Input.Reset();
            Application.platform = Application.defaultPlatform;
        }

        private static void DestroyAll()
        {
            foreach (var go in gameObjects.ToArray())
            {
                if (ReferenceEquals(go.transform.parent, null))
                {
                    go.DestroyNow();
                }
            }
            gameObjects.Clear();
            FlushDestroys(true);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        private static void FlushDestroys(bool all)
        {
            foreach (var pending in pendingDestroys.ToArray())
            {
                if (all || pending.Value <= Time.time)
                {
                    pendingDestroys.Remove(pending);
                    if (!all)
                    {
                        Object.DestroyImmediate(pending.Key);
                    }
                }
            }
        }

        private static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in gameObjects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (var c in go.components.ToArray())
                {
                    if (c is MonoBehaviour)
                    {
                        list.Add((MonoBehaviour)c);
                    }
                }
            }
            return list;
        }

        private static void RunStarts()
        {
            for (int pass = 0; pass < 8; pass++)
            {
                bool any = false;
                foreach (var b in LiveBehaviours())
                {
                    if (!b.started && b.awake && b.isActiveAndEnabled)
                    {
                        b.started = true;
                        any = true;
                        b.Send("Start");
                    }
                }
                if (!any)
                {
                    return;
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (var b in LiveBehaviours())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    b.Send(message);
                }
            }
        }

        private static void SendToAll(string message, object value)
        {
            foreach (var b in LiveBehaviours())
            {
                if (b.awake && !b.isDestroyed)
                {
                    b.Receive(message, value);
                }
            }
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (!c.finished && c.IsReady(endOfFrame))
                {
                    c.Run();
                }
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;

        internal readonly IEnumerator routine;

        internal bool finished;

        private object current;

        private int yieldFrame;

        private float resumeTime;

        private bool yieldedAtEndOfFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Finish()
        {
            finished = true;
            FrameDriver.coroutines.Remove(this);
        }

        internal bool IsReady(bool endOfFrame)
        {
            bool waitsForEnd = current is WaitForEndOfFrame;
            if (endOfFrame != waitsForEnd)
            {
                return false;
            }
            if (waitsForEnd)
            {
                return !(yieldFrame == Time.frameCount && yieldedAtEndOfFrame);
            }
            if (yieldFrame >= Time.frameCount)
            {
                return false;
            }
            if (current is WaitForSeconds)
            {
                return Time.time >= resumeTime;
            }
            if (current is CustomYieldInstruction)
            {
                return !((CustomYieldInstruction)current).keepWaiting;
            }
            if (current is Coroutine)
            {
                return ((Coroutine)current).finished;
            }
            if (current is AsyncOperation)
            {
                return ((AsyncOperation)current).isDone;
            }
            return true;
        }

        /// <summary>
        /// Runs the routine to its next yield and records what it waits for; an exception ends the
        /// coroutine and is logged, as Unity does.
        /// </summary>
        internal void Run()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || finished)
            {
                Finish();
                return;
            }
            current = routine.Current;
            if (current is IEnumerator && !(current is CustomYieldInstruction))
            {
                current = owner.StartCoroutine((IEnumerator)current);
            }
            if (current is WaitForSeconds)
            {
                resumeTime = Time.time + ((WaitForSeconds)current).seconds;
            }
            yieldFrame = Time.frameCount;
            yieldedAtEndOfFrame = current is WaitForEndOfFrame && FrameDriver.inEndOfFrame;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// With no FixedUpdate here, a coroutine that yields this resumes in the next frame's pass,
    /// like yield null, rather than after physics as in Unity.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !predicate(); }
        }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;

        public WaitWhile(Func<bool> predicate)
        {
            this.predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return predicate(); }
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float waitUntil;

        public WaitForSecondsRealtime(float time)
        {
            // realtimeSinceStartup only moves when Step advances it, so unlike Unity this wait
            // ends after enough stepped time, not wall-clock time.
            waitUntil = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup < waitUntil; }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; protected set; }

        public float progress { get; protected set; }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; protected set; }
    }

    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float unscaledTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float realtimeSinceStartup { get; private set; }

        public static float timeSinceLevelLoad { get; private set; }

        public static int frameCount { get; private set; }

        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float delta)
        {
            frameCount++;
            unscaledDeltaTime = delta;
            unscaledTime += delta;
            // Unity reads realtimeSinceStartup from the clock, whereas here it is the sum of the
            // deltas passed to Step, unaffected by timeScale.
            realtimeSinceStartup += delta;
            deltaTime = delta * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = realtimeSinceStartup = timeSinceLevelLoad = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
