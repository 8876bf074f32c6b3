/*
 * Loads the example host's start scene over a chosen data folder, steps it with FrameDriver, and
 * judges the launcher and the Lua main by the messages logged. The constructor gives each test a
 * fresh driver and both resource flags off, and a test may switch a flag on before loading.
 * LoadStartScene sets Application.dataPath, frames are stepped 0.1 s at a time, and LogCount
 * counts the messages that contain a given text. Only folders whose names hold "gamestart-", the
 * prefix NewDataPath gives them, are deleted in Dispose, so the repository's Assets folder is
 * never removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using KEngine;
using UnityEngine;
using Xunit;

public class GameStartTests : IDisposable
{
    /// <summary>
    /// Every message logged during the test, added by OnLog and searched by substring in LogCount.
    /// </summary>
    readonly List<string> logs = new List<string>();

    public GameStartTests()
    {
        // FrameDriver and the resource flags are used through static members, so their state
        // outlives a test and is reset before each one.
        FrameDriver.Reset();
        KResourceModule.IsEditorLoadAsset = false;
        KResourceModule.IsEncryptLua = false;
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        // Tests that use ShippedDataPath leave dataPath on the repository's Assets folder, which
        // this check keeps.
        if (Application.dataPath.Contains("gamestart-") && Directory.Exists(Application.dataPath))
        {
            Directory.Delete(Application.dataPath, true);
        }
    }

    void OnLog(string text, string stackTrace, LogType type)
    {
        logs.Add(text);
    }

    int LogCount(string part)
    {
        return logs.Count(l => l.Contains(part));
    }

    // The repository's data folder, with the shipped Lua main.
    static string ShippedDataPath()
    {
        // Walks up from the test binary's folder to the first ancestor holding
        // Assets/BundleResources.
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "Assets", "BundleResources")))
        {
            dir = dir.Parent;
        }
        return Path.Combine(dir.FullName, "Assets");
    }

    // A data folder of the test's own: files by path under BundleResources (null: no bundle folder).
    static string NewDataPath(Dictionary<string, byte[]> files)
    {
        // The "N" format gives 32 hex digits with no hyphens, so every call makes a new folder.
        string dataPath = Path.Combine(Path.GetTempPath(), "gamestart-" + Guid.NewGuid().ToString("N"));
        // Null files means no BundleResources folder at all, which the missing-folder test needs;
        // an empty dictionary gives an empty folder.
        if (files != null)
        {
            Directory.CreateDirectory(Path.Combine(dataPath, "BundleResources"));
            foreach (var file in files)
            {
                string path = Path.Combine(dataPath, "BundleResources", file.Key);
                // Keys such as "GameLogic/main.lua.txt" need their subfolders made first.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, file.Value);
            }
        }
        return dataPath;
    }

    // The start scene as the example host builds it, over the given data folder.
    static GameMain LoadStartScene(string dataPath)
    {
        // Set before the scene is loaded, so the scene sees this folder.
        Application.dataPath = dataPath;
        return Program.LoadStartScene();
    }

    static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            FrameDriver.Step(0.1f);
        }
    }

    [Fact]
    public void StartShowsTheLauncherRunsMainAndPassesFocusPauseAndQuitToLuaOnce()
    {
        var gameMain = LoadStartScene(ShippedDataPath());
        var launcher = gameMain.launcherModule;
        var vc = (GameLauncherVC)launcher.viewer;
        var progress = new List<float>();
        // Stops as soon as the launcher module is cleared, or after 20 frames (2 s of 0.1 s
        // steps), recording the slider value on each frame.
        for (int i = 0; i < 20 && gameMain.launcherModule != null; i++)
        {
            FrameDriver.Step(0.1f);
            if (launcher != null)
            {
                progress.Add(vc.slider.value);
            }
        }
        Assert.Null(gameMain.launcherModule);
        // The local still holds the reference, so launcher == null passing means its equality
        // reports the object gone, as Unity does for destroyed objects.
        Assert.True(launcher == null);
        Assert.Equal(1f, progress.Last());
        // The slider must pass through exactly 0.5 on some frame and end at 1.
        Assert.Contains(0.5f, progress);
        Assert.Equal(1, LogCount("正在检查资源更新..."));
        Assert.Equal(1, LogCount("资源检查完成"));
        Assert.Equal(1, LogCount("main.lua: the game's Lua has started"));

        // Once main has run, focus, pause and quit must each reach main.lua exactly once; a count
        // of 2 would mean an event was forwarded twice.
        FrameDriver.SendFocus(false);
        FrameDriver.SendPause(true);
        FrameDriver.Quit();
        Assert.Equal(1, LogCount("main.lua: onApplicationFocus false"));
        Assert.Equal(1, LogCount("main.lua: onApplicationPause true"));
        Assert.Equal(1, LogCount("main.lua: onApplicationQuit"));
    }

    [Theory]
    [InlineData("skip", RuntimePlatform.LinuxPlayer)]
    [InlineData("exit", RuntimePlatform.LinuxPlayer)]
    [InlineData("exit", RuntimePlatform.Android)]
    public void MissingBundleFolderShowsTheUpdateErrorDialog(string button, RuntimePlatform platform)
    {
        // Set before loading so the launcher sees the platform; on Android, Exit is expected to
        // leave FrameDriver running.
        Application.platform = platform;
        string dataPath = NewDataPath(null);
        var gameMain = LoadStartScene(dataPath);
        var launcher = gameMain.launcherModule;
        var vc = (GameLauncherVC)launcher.viewer;
        Step(10);
        Assert.True(launcher.isError);
        Assert.True(vc.messageBoxPanel.activeSelf);
        Assert.Equal("提示", vc.titleLbl.text);
        // The dialog text is the fixed prefix plus the launcher's ErrorMessage, which names the
        // missing folder.
        Assert.Equal("游戏更新出错：\n" + launcher.ErrorMessage, vc.contentLbl.text);
        Assert.Contains(dataPath, launcher.ErrorMessage);
        Assert.Equal("退出", vc.boxLeftBtn.label.text);
        Assert.Equal("跳过", vc.boxRightBtn.label.text);

        // As NGUI's UICamera sends a click.
        (button == "skip" ? vc.boxRightBtn : vc.boxLeftBtn).gameObject.SendMessage("OnClick");
        Step(3);
        if (button == "skip")
        {
            // Lua starts, and finds no main where the bundle folder should be.
            Assert.False(vc.messageBoxPanel.activeSelf);
            Assert.Equal(1, LogCount("Lua FileLoader:"));
        }
        else
        {
            Assert.Equal(platform != RuntimePlatform.Android, FrameDriver.isRunning);
            Assert.Equal(0, LogCount("Lua FileLoader:"));
        }
        // In every case main.lua never runs, since there is no bundle folder.
        Assert.Equal(0, LogCount("main.lua: "));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EditorModeReadsMainFromTheBundleSources(bool withMain)
    {
        // In editor mode main comes from GameLogic/main.lua.txt in the data folder; without that
        // file, one FileLoader error is logged and neither main.lua message appears.
        KResourceModule.IsEditorLoadAsset = true;
        var files = new Dictionary<string, byte[]>();
        if (withMain)
        {
            files["GameLogic/main.lua.txt"] = File.ReadAllBytes(Path.Combine(ShippedDataPath(), "BundleResources", "GameLogic", "main.lua.txt"));
        }
        var gameMain = LoadStartScene(NewDataPath(files));
        Step(10);
        // Focus is sent only after stepping, so its message can reach Lua only if main ran.
        FrameDriver.SendFocus(true);
        Assert.Equal(withMain ? 1 : 0, LogCount("main.lua: the game's Lua has started"));
        Assert.Equal(withMain ? 1 : 0, LogCount("main.lua: onApplicationFocus true"));
        Assert.Equal(withMain ? 0 : 1, LogCount("Lua FileLoader:"));
    }

    [Theory]
    [InlineData("shipped")]
    [InlineData("bad signature")]
    [InlineData("no key")]
    public void EncryptedModeRunsOnlyMainSignedForTheKey(string files)
    {
        // Encrypted mode reads LuaCode/main.lua.bytes. "no key" copies only main, so
        // key_ras.pub.txt is missing. "bad signature" copies the real key with a changed main.
        KResourceModule.IsEncryptLua = true;
        string dataPath = ShippedDataPath();
        if (files != "shipped")
        {
            byte[] signedMain = File.ReadAllBytes(Path.Combine(dataPath, "BundleResources", "LuaCode", "main.lua.bytes"));
            var copy = new Dictionary<string, byte[]> { { "LuaCode/main.lua.bytes", signedMain } };
            if (files == "bad signature")
            {
                // The dictionary holds this same array, so flipping the low bit of the
                // next-to-last byte here changes the file written to the new folder.
                signedMain[signedMain.Length - 2] ^= 1;
                copy["key_ras.pub.txt"] = File.ReadAllBytes(Path.Combine(dataPath, "BundleResources", "key_ras.pub.txt"));
            }
            dataPath = NewDataPath(copy);
        }
        var gameMain = LoadStartScene(dataPath);
        Step(10);
        FrameDriver.SendFocus(true);
        Assert.Equal(files == "shipped" ? 1 : 0, LogCount("main.lua: the game's Lua has started"));
        Assert.Equal(files == "shipped" ? 1 : 0, LogCount("main.lua: onApplicationFocus true"));
        Assert.Equal(files == "bad signature" ? 1 : 0, LogCount("invalid signature"));
        Assert.Equal(files == "no key" ? 1 : 0, LogCount("key_ras.pub load failed!"));
    }

    [Fact]
    public void FirstStartOnIPhoneWaitsOnce()
    {
        // The flag is cleared so the first of two starts counts as the first ever. Only the second
        // start has app within 2 frames, both have it after 30, and the delay is logged once.
        PlayerPrefs.DeleteKey("IOSDelayInit");
        for (int start = 0; start < 2; start++)
        {
            // Each start needs a fresh driver; the platform is set after the reset.
            FrameDriver.Reset();
            Application.platform = RuntimePlatform.IPhonePlayer;
            var gameMain = LoadStartScene(ShippedDataPath());
            Step(2);
            Assert.Equal(start == 1, gameMain.app != null);
            Step(30);
            Assert.NotNull(gameMain.app);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("IOSDelayInit"));
        Assert.Equal(1, LogCount("IOS Delay init!!!"));
    }
}
