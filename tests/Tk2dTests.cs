using UnityEngine;
using Xunit;

public class Tk2dTests
{
    // A four-frame clip at 4 fps (a frame every 0.25 s) whose frame 2 triggers an event; the
    // sprite beside the animator shows sprite id 10 + frame.
    static tk2dSpriteAnimator MakeAnimator(tk2dSpriteAnimationClip.WrapMode wrapMode)
    {
        var data = new GameObject("data").AddComponent<tk2dSpriteCollectionData>();
        var clip = new tk2dSpriteAnimationClip { name = "walk", fps = 4, wrapMode = wrapMode, frames = new tk2dSpriteAnimationFrame[4] };
        for (int i = 0; i < 4; i++)
        {
            clip.frames[i] = new tk2dSpriteAnimationFrame { spriteCollection = data, spriteId = 10 + i, triggerEvent = i == 2 };
        }
        var library = new GameObject("library").AddComponent<tk2dSpriteAnimation>();
        library.clips = new[] { new tk2dSpriteAnimationClip { name = "idle" }, clip };
        var go = new GameObject("hero");
        go.AddComponent<tk2dSprite>();
        return tk2dSpriteAnimator.AddComponent(go, library, 1);
    }

    [Theory]
    [InlineData(tk2dSpriteAnimationClip.WrapMode.Once, 1, 1, "")]
    [InlineData(tk2dSpriteAnimationClip.WrapMode.Once, 2, 2, "e2")]
    [InlineData(tk2dSpriteAnimationClip.WrapMode.Once, 4, 3, "e2 done")]
    [InlineData(tk2dSpriteAnimationClip.WrapMode.Once, 6, 3, "e2 done")]
    [InlineData(tk2dSpriteAnimationClip.WrapMode.Loop, 6, 2, "e2 e2")]
    [InlineData(tk2dSpriteAnimationClip.WrapMode.Loop, 9, 1, "e2 e2")]
    public void AnimatorAdvancesAtClipFpsAsFramesPass(tk2dSpriteAnimationClip.WrapMode wrapMode, int frames, int expectedFrame, string expectedCalls)
    {
        FrameDriver.Reset();
        var animator = MakeAnimator(wrapMode);
        string calls = "";
        animator.AnimationEventTriggered = (a, clip, frame) => calls += " e" + frame;
        animator.AnimationCompleted = (a, clip) => calls += " done";
        animator.Play(animator.DefaultClip);
        for (int i = 0; i < frames; i++)
        {
            FrameDriver.Step(0.25f);
        }
        Assert.Equal(expectedFrame, animator.CurrentFrame);
        Assert.Equal(10 + expectedFrame, animator.Sprite.spriteId);
        Assert.Equal(expectedCalls, calls.Trim());
        Assert.Equal(!expectedCalls.EndsWith("done"), animator.Playing);
    }

    [Fact]
    public void PausedAnimatorHoldsItsFrame()
    {
        FrameDriver.Reset();
        var animator = MakeAnimator(tk2dSpriteAnimationClip.WrapMode.Loop);
        animator.Play("walk");
        animator.Pause();
        FrameDriver.Step(0.25f);
        Assert.Equal(0, animator.CurrentFrame);
        animator.Resume();
        tk2dSpriteAnimator.g_Paused = true;
        try
        {
            FrameDriver.Step(0.25f);
            Assert.Equal(0, animator.CurrentFrame);
        }
        finally
        {
            tk2dSpriteAnimator.g_Paused = false;
        }
        FrameDriver.Step(0.25f);
        Assert.Equal(1, animator.CurrentFrame);
        Assert.True(animator.IsPlaying("walk"));
    }
}
