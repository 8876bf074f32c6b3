/*
 * Drives tk2d sprite, clipped sprite, sprite-from-texture, animator and font types through xLua
 * scripts, then checks both what the scripts return and the C# state they leave behind. Most
 * scripts end by calling a constructor or method with wrong arguments under pcall, so the last
 * returned value is the binding's error message. FrameDriver.Step advances time so animator
 * updates run. The font test changes a static version field and restores it in a finally block.
 */
using UnityEngine;
using XLua;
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
            // Only frame 2 has triggerEvent set, so a full play of the clip fires exactly one
            // event, reported as frame 2.
            clip.frames[i] = new tk2dSpriteAnimationFrame { spriteCollection = data, spriteId = 10 + i, triggerEvent = i == 2 };
        }
        var library = new GameObject("library").AddComponent<tk2dSpriteAnimation>();
        // The empty idle clip sits at index 0, so walk is clip 1, the index passed to AddComponent
        // below.
        library.clips = new[] { new tk2dSpriteAnimationClip { name = "idle" }, clip };
        var go = new GameObject("hero");
        go.AddComponent<tk2dSprite>();
        return tk2dSpriteAnimator.AddComponent(go, library, 1);
    }

    [Fact]
    public void LuaBuildsAndReshapesTk2dSprites()
    {
        FrameDriver.Reset();
        var texture = new Texture2D(200, 100) { name = "ship" };
        // Sprites are added by name and by id; the unknown name 'boat' is expected to yield nil
        // rather than raise, while AddComponent with no sprite argument must fail with the
        // invalid-arguments error.
        var result = TestLua.Run(@"
            local go = CS.tk2dSprite.CreateFromTexture(texture, size, {x = 0, y = 0, width = 200, height = 100}, {x = 0, y = 0})
            local data = go:GetComponent('tk2dSprite').Collection
            local byName = CS.tk2dSprite.AddComponent(CS.UnityEngine.GameObject('b'), data, 'ship')
            local missing = CS.tk2dSprite.AddComponent(CS.UnityEngine.GameObject('c'), data, 'boat')
            local sprite = CS.tk2dSprite.AddComponent(CS.UnityEngine.GameObject('d'), data, 0)
            sprite:ReshapeBounds({x = -1, y = 0, z = 0}, {x = 1, y = 1, z = 0})
            sprite:Build()
            sprite:ForceBuild()
            local ok, err = pcall(CS.tk2dSprite.AddComponent, sprite.gameObject, data)
            return sprite, byName ~= nil, missing == nil, CS.tk2dSprite() ~= nil, err",
            "texture", texture, "size", new tk2dSpriteCollectionSize());
        var sprite = (tk2dSprite)result[0];
        // 200x100 pixels at 100 per unit, anchored at the lower left: (0, 0)-(2, 1). Moving min
        // by (-1, 0) and max by (1, 1) gives (-1, 0)-(3, 2) through the scale and the position.
        Assert.Equal(new Vector3(2, 2, 1), sprite.scale);
        Assert.Equal(new Vector3(-1, 0, 0), sprite.transform.localPosition);
        Assert.Equal(new Vector3(-1, 0, 0), sprite.GetBounds().min + sprite.transform.localPosition);
        Assert.Equal(new Vector3(3, 2, 0), sprite.GetBounds().max + sprite.transform.localPosition);
        Assert.Equal(new object[] { true, true, true }, result[1..4]);
        Assert.StartsWith("invalid arguments to tk2dSprite.AddComponent!", (string)result[4]);
    }

    [Fact]
    public void LuaClipsATk2dClippedSpriteAndSizesItsCollider()
    {
        FrameDriver.Reset();
        var data = tk2dSprite.CreateFromTexture(new Texture2D(200, 100), new tk2dSpriteCollectionSize(), new Rect(0, 0, 200, 100), Vector2.zero).GetComponent<tk2dSprite>().Collection;
        var clipped = new GameObject("clipped").AddComponent<tk2dClippedSprite>();
        clipped.SetSprite(data, 0);
        // ClipRect (0.5, 0, 0.5, 0.5) makes the top right corner (1, 0.5); writing the backing
        // field _clipBottomLeft to (0.25, 0) moves the left edge, so the width reads 1 - 0.25 =
        // 0.75.
        var result = TestLua.Run(@"
            clipped.CreateBoxCollider = true
            clipped.ClipRect = {x = 0.5, y = 0, width = 0.5, height = 0.5}
            local right = clipped.clipTopRight
            clipped._clipBottomLeft = {x = 0.25, y = 0}
            local left = clipped.clipBottomLeft
            local ok, err = pcall(CS.tk2dClippedSprite, 1)
            return right.x, right.y, left.x, clipped.ClipRect.width, clipped.CreateBoxCollider, err",
            "clipped", clipped);
        Assert.Equal(new object[] { 1.0, 0.5, 0.25, 0.75, true }, result[0..5]);
        Assert.StartsWith("invalid arguments to tk2dClippedSprite constructor!", (string)result[5]);
        // The collider follows the last build, the clip rectangle (0.5, 0)-(1, 0.5) of 2x1 units.
        var box = clipped.GetComponent<BoxCollider>();
        // The sprite is 2 by 1 units, so the clip spans x 1 to 2 and y 0 to 0.5, giving center
        // (1.5, 0.25) and size (1, 0.5); the later _clipBottomLeft write does not show up, so
        // writing that field does not rebuild the collider.
        Assert.Equal(new Vector3(1.5f, 0.25f, 0), box.center);
        Assert.Equal(new Vector3(1, 0.5f, 0), box.size);
    }

    [Fact]
    public void LuaCreatesAndClearsASpriteFromTexture()
    {
        FrameDriver.Reset();
        var go = new GameObject("from texture");
        var sprite = go.AddComponent<tk2dSprite>();
        var fromTexture = go.AddComponent<tk2dSpriteFromTexture>();
        // HasSpriteCollection reads false, true after Create, false after Clear, and true again
        // after ForceBuild, which rebuilds from the stored texture and size with the new anchor;
        // the Lua 50 comes back as a double.
        var result = TestLua.Run(@"
            local before = f.HasSpriteCollection
            f:Create(size, texture, CS.tk2dBaseSprite.Anchor.LowerLeft)
            local created = f.HasSpriteCollection
            f:Clear()
            local cleared = f.HasSpriteCollection
            f.anchor = CS.tk2dBaseSprite.Anchor.UpperRight
            f:ForceBuild()
            local ok, err = pcall(CS.tk2dSpriteFromTexture, 1)
            return before, created, cleared, f.HasSpriteCollection, f.texture == texture, f.spriteCollectionSize.pixelsPerMeter, err",
            "f", fromTexture, "texture", new Texture2D(200, 100), "size", new tk2dSpriteCollectionSize { pixelsPerMeter = 50 });
        Assert.Equal(new object[] { false, true, false, true, true, 50.0 }, result[0..6]);
        Assert.StartsWith("invalid arguments to tk2dSpriteFromTexture constructor!", (string)result[6]);
        // 4x2 units hanging left and down from the upper right anchor.
        Assert.Equal(new Vector3(-2, -1, 0), sprite.GetBounds().center);
    }

    [Fact]
    public void LuaPlaysATk2dAnimatorAndHearsItsCallbacks()
    {
        FrameDriver.Reset();
        var library = MakeAnimator(tk2dSpriteAnimationClip.WrapMode.Once).Library;
        using (var env = new LuaEnv())
        {
            env.Global.Set("library", library);
            // Lua integers come back as long: PlayFromFrame makes CurrentFrame 1, and
            // GetClipIdByName finds walk at index 1.
            var result = env.DoString(@"
                calls = ''
                anim = CS.tk2dSpriteAnimator.AddComponent(CS.UnityEngine.GameObject('a'), library, 1)
                anim.AnimationEventTriggered = function(a, clip, frame) calls = calls .. ' e' .. frame end
                anim.AnimationCompleted = function(a, clip) calls = calls .. ' done ' .. clip.name end
                anim:SetFrame(2, false)
                anim:PlayFromFrame('walk', 1)
                local ok, err = pcall(anim.Play, anim, anim.DefaultClip, 1)
                return anim:IsPlaying('walk'), anim.CurrentFrame, anim:GetClipIdByName('walk'), anim:GetClipById(0).name, CS.tk2dSpriteAnimator.DefaultFps, err");
            Assert.Equal(new object[] { true, 1L, 1L, "idle", 0.0 }, result[0..5]);
            Assert.StartsWith("invalid arguments to tk2dSpriteAnimator.Play!", (string)result[5]);
            // At 4 fps each 0.25 s step moves one frame: starting on frame 1, playback reaches
            // frame 2 and fires its event, and by the third step the Once clip has run past frame
            // 3 and reports completion.
            FrameDriver.Step(0.25f);
            FrameDriver.Step(0.25f);
            FrameDriver.Step(0.25f);
            env.Global.Get("calls", out string calls);
            Assert.Equal(" e2 done walk", calls);
            // PlayFrom starts 0.5 s in, two frames at 4 fps; SetFrame still moves the frame while
            // paused, and StopAndResetFrame clears playing, the frame and the clip time.
            result = env.DoString(@"
                anim:PlayFrom('walk', 0.5)
                anim:Pause()
                anim:SetFrame(1)
                local frame, paused = anim.CurrentFrame, anim.Paused
                anim:StopAndResetFrame()
                return frame, paused, anim.Playing, anim.CurrentFrame, anim.ClipTimeSeconds");
            Assert.Equal(new object[] { 1L, true, false, 0L, 0.0 }, result);
        }
    }

    [Fact]
    public void LuaUpgradesATk2dFont()
    {
        int currentVersion = tk2dFont.CURRENT_VERSION;
        try
        {
            // Upgrade brings a fresh font to the script's version 3, recreates the cleared
            // sizeDef, keeps the charPadX set beforehand and leaves gradientCount at 1.
            var result = TestLua.Run(@"
                local font = CS.tk2dFont()
                font.sizeDef = nil
                font.charPadX = 2
                CS.tk2dFont.CURRENT_VERSION = 3
                font:Upgrade()
                local ok, err = pcall(CS.tk2dFont, 1)
                return font.version, font.sizeDef ~= nil, font.charPadX, font.gradientCount, err");
            Assert.Equal(new object[] { 3L, true, 2L, 1L }, result[0..4]);
            Assert.StartsWith("invalid arguments to tk2dFont constructor!", (string)result[4]);
        }
        finally
        {
            tk2dFont.CURRENT_VERSION = currentVersion;
        }
    }
}
