// The host's part of a start, as Unity does it: load the start scene, run frames, then send
// focus, pause and quit. Usage: Example [editor|encrypted] (default: streaming-assets mode).
using System;
using System.IO;
using KEngine;
using UnityEngine;

public static class Program
{
    const float FrameTime = 1f / 30;

    public static int Main(string[] args)
    {
        string mode = args.Length > 0 ? args[0] : "streaming";
        if (mode != "streaming" && mode != "editor" && mode != "encrypted")
        {
            Console.Error.WriteLine("usage: Example [editor|encrypted]");
            return 2;
        }
        KResourceModule.IsEditorLoadAsset = mode == "editor";
        KResourceModule.IsEncryptLua = mode == "encrypted";
        // The game's data folder (Assets) is copied beside the program.
        Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Assets");
        Console.WriteLine("Start in " + mode + " mode, data at " + Application.dataPath);

        var gameMain = LoadStartScene();

        // GameMain lets the launcher go once Lua's main has been required.
        int frames = 0;
        while (gameMain.launcherModule != null && frames < 600)
        {
            FrameDriver.Step(FrameTime);
            frames++;
        }
        bool started = gameMain.launcherModule == null;
        Console.WriteLine(started ? "Lua started after " + frames + " frames" : "Lua did not start within " + frames + " frames");

        FrameDriver.SendFocus(false);
        FrameDriver.SendPause(true);
        FrameDriver.Step(FrameTime);
        FrameDriver.Quit();
        return started ? 0 : 1;
    }

    /// <summary>
    /// The start scene: the launcher prefab (an asset, so it sits under an inactive holder), the
    /// GameMain object that instantiates it, and the Umeng manager.
    /// </summary>
    public static GameMain LoadStartScene()
    {
        var assets = new GameObject("Assets");
        assets.SetActive(false);
        var launcher = new GameObject("KLauncher");
        launcher.transform.SetParent(assets.transform, false);
        var vc = launcher.AddComponent<GameLauncherVC>();
        vc.slider = Widget<UISlider>("Slider", launcher);
        vc.hintLbl = Widget<UILabel>("HintLabel", launcher);
        vc.messageBoxPanel = new GameObject("MessageBox");
        vc.messageBoxPanel.transform.SetParent(launcher.transform, false);
        vc.titleLbl = Widget<UILabel>("Title", vc.messageBoxPanel);
        vc.contentLbl = Widget<UILabel>("Content", vc.messageBoxPanel);
        vc.boxLeftBtn = Widget<UIButton>("LeftButton", vc.messageBoxPanel);
        Widget<UILabel>("Label", vc.boxLeftBtn.gameObject);
        vc.boxRightBtn = Widget<UIButton>("RightButton", vc.messageBoxPanel);
        vc.boxRightBtn.transform.localPosition = new Vector3(136, 0);
        Widget<UILabel>("Label", vc.boxRightBtn.gameObject);
        launcher.AddComponent<KLauncherModule>().viewer = vc;

        // Scene objects get their saved fields before Awake runs.
        var gameMainGo = new GameObject("GameMain");
        gameMainGo.SetActive(false);
        var gameMain = gameMainGo.AddComponent<GameMain>();
        gameMain.launcherModulePrefab = launcher;
        gameMainGo.SetActive(true);

        new GameObject("UmengManager").AddComponent<UmengManager>();
        return gameMain;
    }

    static T Widget<T>(string name, GameObject parent) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }
}
