// Stand-in for 2D Toolkit (tk2d) sprite animation: clips of frames played at their fps as the engine's frames pass.
using System;
using UnityEngine;

public class tk2dSpriteAnimationFrame
{
    public tk2dSpriteCollectionData spriteCollection;
    public int spriteId;
    public bool triggerEvent = false;
}

/// <summary>
/// tk2d's WrapMode also has LoopSection, PingPong, RandomFrame, RandomLoop and Single; this stub
/// has only Loop and Once, so clips can only loop or stop at their last frame.
/// </summary>
public class tk2dSpriteAnimationClip
{
    public enum WrapMode
    {
        Loop,
        Once,
    }

    public string name = "Default";
    public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[0];
    public float fps = 30.0f;
    public WrapMode wrapMode = WrapMode.Loop;
}

public class tk2dSpriteAnimation : MonoBehaviour
{
    public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

    public tk2dSpriteAnimationClip GetClipByName(string name)
    {
        int id = GetClipIdByName(name);
        return id == -1 ? null : clips[id];
    }

    public tk2dSpriteAnimationClip GetClipById(int id)
    {
        return id >= 0 && id < clips.Length ? clips[id] : null;
    }

    public int GetClipIdByName(string name)
    {
        for (int i = 0; i < clips.Length; i++)
        {
            if (clips[i] != null && clips[i].name == name)
            {
                return i;
            }
        }
        return -1;
    }
}

/// <summary>
/// Plays clips of a Library on the sprite beside it. Each LateUpdate advances the clip time by
/// the frame's delta time at the clip's fps; every animation frame reached calls
/// AnimationEventTriggered if it triggers an event, and a Once clip that runs past its last frame
/// stops there and calls AnimationCompleted.
/// </summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    public static bool g_Paused = false;

    [SerializeField] tk2dSpriteAnimation library;
    [SerializeField] int defaultClipId = 0;
    public bool playAutomatically = false;

    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

    tk2dSpriteAnimationClip currentClip;
    // Clip time counted in animation frames; its whole part is the frame last reached.
    float clipTime;
    float clipFps = 30.0f;
    int lastFrame = -1;
    bool playing;
    bool paused;

    /// <summary>
    /// Passed as the override fps, plays a clip at its own fps.
    /// </summary>
    public static float DefaultFps
    {
        get { return 0; }
    }

    public tk2dSpriteAnimation Library
    {
        get { return library; }
        set { library = value; }
    }

    public int DefaultClipId
    {
        get { return defaultClipId; }
        set { defaultClipId = value; }
    }

    public tk2dSpriteAnimationClip DefaultClip
    {
        get { return GetClipById(defaultClipId); }
    }

    public tk2dBaseSprite Sprite
    {
        get { return gameObject != null ? GetComponent<tk2dBaseSprite>() : null; }
    }

    public bool Paused
    {
        get { return paused; }
        set { paused = value; }
    }

    public bool Playing
    {
        get { return playing; }
    }

    public tk2dSpriteAnimationClip CurrentClip
    {
        get { return currentClip; }
    }

    public float ClipTimeSeconds
    {
        get { return clipFps > 0 ? clipTime / clipFps : 0; }
    }

    public float ClipFps
    {
        get { return clipFps; }
        set { clipFps = value; }
    }

    public int CurrentFrame
    {
        get { return lastFrame < 0 ? 0 : lastFrame; }
    }

    public static tk2dSpriteAnimator AddComponent(GameObject go, tk2dSpriteAnimation anim, int clipId)
    {
        var animator = go.AddComponent<tk2dSpriteAnimator>();
        animator.Library = anim;
        animator.DefaultClipId = clipId;
        return animator;
    }

    void Start()
    {
        if (playAutomatically)
        {
            Play(DefaultClip);
        }
    }

    public void Play()
    {
        Play(currentClip ?? DefaultClip);
    }

    public void Play(string name)
    {
        Play(GetClipByName(name));
    }

    public void Play(tk2dSpriteAnimationClip clip)
    {
        Play(clip, 0, DefaultFps);
    }

    public void Play(tk2dSpriteAnimationClip clip, float clipStartTime, float overrideFps)
    {
        if (clip != null)
        {
            float fps = overrideFps > 0 ? overrideFps : clip.fps;
            Begin(clip, fps, clipStartTime * fps);
        }
    }

    public void PlayFromFrame(int frame)
    {
        PlayFromFrame(currentClip ?? DefaultClip, frame);
    }

    public void PlayFromFrame(string name, int frame)
    {
        PlayFromFrame(GetClipByName(name), frame);
    }

    public void PlayFromFrame(tk2dSpriteAnimationClip clip, int frame)
    {
        if (clip != null)
        {
            Begin(clip, clip.fps, frame);
        }
    }

    public void PlayFrom(float clipStartTime)
    {
        PlayFrom(currentClip ?? DefaultClip, clipStartTime);
    }

    public void PlayFrom(string name, float clipStartTime)
    {
        PlayFrom(GetClipByName(name), clipStartTime);
    }

    public void PlayFrom(tk2dSpriteAnimationClip clip, float clipStartTime)
    {
        Play(clip, clipStartTime, DefaultFps);
    }

    public void Stop()
    {
        playing = false;
    }

    public void StopAndResetFrame()
    {
        if (currentClip != null)
        {
            clipTime = 0;
            lastFrame = 0;
            ShowFrame(0);
        }
        Stop();
    }

    public bool IsPlaying(string name)
    {
        return playing && currentClip != null && currentClip.name == name;
    }

    public bool IsPlaying(tk2dSpriteAnimationClip clip)
    {
        return playing && currentClip != null && currentClip == clip;
    }

    public tk2dSpriteAnimationClip GetClipById(int id)
    {
        return library == null ? null : library.GetClipById(id);
    }

    public int GetClipIdByName(string name)
    {
        return library == null ? -1 : library.GetClipIdByName(name);
    }

    public tk2dSpriteAnimationClip GetClipByName(string name)
    {
        return library == null ? null : library.GetClipByName(name);
    }

    public void Pause()
    {
        paused = true;
    }

    public void Resume()
    {
        paused = false;
    }

    public void SetFrame(int currFrame)
    {
        SetFrame(currFrame, true);
    }

    public void SetFrame(int currFrame, bool triggerEvent)
    {
        if (currentClip == null)
        {
            currentClip = DefaultClip;
        }
        if (currentClip == null || currentClip.frames.Length == 0)
        {
            return;
        }
        int frame = currFrame % currentClip.frames.Length;
        clipTime = frame;
        lastFrame = frame;
        ShowFrame(frame);
        if (triggerEvent && currentClip.frames[frame].triggerEvent && AnimationEventTriggered != null)
        {
            AnimationEventTriggered(this, currentClip, frame);
        }
    }

    public void UpdateAnimation(float deltaTime)
    {
        if (!playing || paused || g_Paused || currentClip == null || clipFps <= 0)
        {
            return;
        }
        clipTime += deltaTime * clipFps;
        Advance();
    }

    public virtual void LateUpdate()
    {
        UpdateAnimation(Time.deltaTime);
    }

    public void SetSprite(tk2dSpriteCollectionData spriteCollection, int spriteId)
    {
        var sprite = Sprite;
        if (sprite != null)
        {
            sprite.SetSprite(spriteCollection, spriteId);
        }
    }

    // Starts a clip at a time counted in animation frames; the frame there is reached at once.
    void Begin(tk2dSpriteAnimationClip clip, float fps, float startFrames)
    {
        if (clip.frames.Length == 0)
        {
            return;
        }
        currentClip = clip;
        clipFps = fps;
        clipTime = Mathf.Max(0, startFrames);
        if (clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Loop)
        {
            clipTime %= clip.frames.Length;
        }
        lastFrame = Mathf.Min((int)clipTime, clip.frames.Length - 1) - 1;
        playing = true;
        paused = false;
        Advance();
    }

    // Shows the frame clipTime has reached and raises the events of every frame passed since
    // lastFrame, at most one lap of them.
    void Advance()
    {
        var clip = currentClip;
        int count = clip.frames.Length;
        int target = (int)clipTime;
        bool completed = clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once && target >= count;
        if (completed)
        {
            target = count - 1;
        }
        int first = Mathf.Max(lastFrame + 1, target - count + 1);
        lastFrame = target % count;
        clipTime -= target - lastFrame;
        if (first <= target)
        {
            ShowFrame(lastFrame);
        }
        for (int i = first; i <= target && currentClip == clip; i++)
        {
            if (clip.frames[i % count].triggerEvent && AnimationEventTriggered != null)
            {
                AnimationEventTriggered(this, clip, i % count);
            }
        }
        if (completed && currentClip == clip)
        {
            playing = false;
            if (AnimationCompleted != null)
            {
                AnimationCompleted(this, clip);
            }
        }
    }

    void ShowFrame(int frame)
    {
        var f = currentClip.frames[frame];
        if (f != null && f.spriteCollection != null)
        {
            SetSprite(f.spriteCollection, f.spriteId);
        }
    }
}
