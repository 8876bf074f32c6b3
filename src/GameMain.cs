/*
 * Boots the game. Awake stores this object as Instance and spawns the launcher module from a
 * prefab. Start runs StartGame, which creates the AppEngine, waits for it to initialize, offers
 * exit or skip if the launcher reported an update error, and then builds the Lua environment.
 * InitLuaEnv picks a loader for editor assets, signed encrypted bundles or StreamingAssets, runs
 * main, and caches three Lua lifecycle functions that the focus, pause and quit callbacks forward
 * to. Update ticks Lua, and OnDestroy disposes it.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using KEngine;
using XLua;
using KEngine.UI;
using KSFramework;
using System;
using System.Collections.Generic;

public class GameMain : MonoBehaviour
{
    public static GameMain Instance;

    public GameObject launcherModulePrefab;
    public KLauncherModule launcherModule;
    public AppEngine app { get; private set; }

    private LuaEnv luaEnv;

    Action luaOnApplicationQuit;
    Action<bool> luaOnApplicationFocus;
    Action<bool> luaOnApplicationPause;

    void Awake()
    {
        Instance = this;
        // launcherModule must end up non-null, because StartGame reads its isError and viewer
        // without a null check.
        GameObject launcherModuleGo = GameObject.Instantiate(launcherModulePrefab);
        if (launcherModuleGo != null)
        {
            launcherModule = launcherModuleGo.GetComponent<KLauncherModule>();
        }
        Debug.Log("QuickSDK ChannelType:" + QuickSDKMgr.Instance.GetChannelType());
    }

    void Start()
    {
        StartCoroutine(StartGame());
    }

    /// <summary>
    /// 启动游戏流程：
    /// 1，初始化AppEngine、LauncherModule引擎；
    /// 2，检测Bundle更新；
    /// 3，初始化Lua环境；
    /// 4, 进入主界面。
    /// </summary>
    IEnumerator StartGame()
    {
        //IOS首次启动等2.5秒再初始化,WorkAround崩溃问题,原因是权限请求弹框影响IL2CPP初始化
        if(Application.platform == RuntimePlatform.IPhonePlayer && PlayerPrefs.GetInt("IOSDelayInit",0) != 1)
        {
            yield return new WaitForSeconds(2.5f);
            // The flag is set after the wait, which limits the delay to the first iOS launch. A
            // launch that is interrupted during the wait will wait again next time.
            PlayerPrefs.SetInt("IOSDelayInit", 1);
            Log.Info("IOS Delay init!!!");
        }
        DontDestroyOnLoad(gameObject);
        app = AppEngine.New(gameObject, launcherModule, new IModuleInitable[0]);
        // Polls once per frame until AppEngine reports that it is initialized. The launcher error
        // is read only after this loop ends.
        while (!app.IsInited)
        {
            yield return null;
        }
        if (launcherModule.isError)
        {
            var wait = launcherModule.viewer.ShowDialogue("提示", "游戏更新出错：\n" + launcherModule.ErrorMessage, "退出", "跳过");
            yield return wait;
            // On this result the coroutine ends without starting Lua and leaves the dialogue open.
            // Only Android calls Application.Quit.
            if (wait.isSuccess)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    Application.Quit();
                }
                yield break;
            }
            else
            {
                launcherModule.viewer.CloseDialogue();
            }
        }
        yield return null;
        InitLuaEnv();

        // The launcher module is disposed only after Lua has started, so its viewer stays usable
        // for the error dialogue above.
        if (launcherModule != null)
        {
            launcherModule.Dispose();
            launcherModule = null;
        }
    }
    
    void InitLuaEnv()
    {
        Debuger.BeginRecordTime("LuaEnvInit");
        luaEnv = new LuaEnv();
        if (KResourceModule.IsEditorLoadAsset) {
            // 编辑器下模式,使用外部路径
            luaEnv.AddLoader(
                (ref string filename) => {
                    try {
                        // Dots in a module name become slashes. For example, require 'ui.login'
                        // reads Assets/BundleResources/GameLogic/ui/login.lua.txt. The ref
                        // filename is rewritten to that full path.
                        string abFilePath = "GameLogic/" + filename.Replace('.', '/') + ".lua.txt";
                        filename = Application.dataPath + "/BundleResources/" + abFilePath;
                        byte[] luaBytes =  File.ReadAllBytes(filename);
                        return luaBytes;
                    }catch (Exception e)
                    {
                        Debug.LogError("Lua FileLoader:" + e);
                        return null;
                    }
                });
        }
        else if (KResourceModule.IsEncryptLua) {
            // The public key text is handed to SignatureLoader for each script. If it fails to
            // load, the method returns before any loader is added or main is run.
            var asset = KResourceModule.LoadBundle("key_ras.pub.txt");
            if (asset.ResultObject as TextAsset == null) {
                Log.Error("key_ras.pub load failed!");
                return ;
            }
            luaEnv.AddLoader(new SignatureLoader(
                (asset.ResultObject as TextAsset).text,
                (ref string filename) =>
                {
                    try {
                        byte[] luaBytes = null;
                        string abfilePath = "LuaCode/" + filename.Replace('.', '/') + ".lua.bytes";
                        var item = KResourceModule.LoadBundle(abfilePath);
                        var textAsset = item.ResultObject as UnityEngine.TextAsset;
                        if (textAsset != null) {
                            luaBytes = textAsset.bytes;
                        }
                        // The bundle item is released right after its bytes are copied out. A
                        // missing asset returns null, which XLua takes as this loader not having
                        // the file.
                        item.Release();
                        return luaBytes;
                    } catch (Exception e) {
                        Debug.LogError("Lua FileLoader:" + e);
                        return null;
                    }
                }
            ));
        }
        else {
            // 沙盒下模式,通过规则（Bundle名称）从StreamingAssets目录加载Lua文件
            luaEnv.AddLoader(
                (ref string filename) => {
                    try {
                        string abFilePath = "GameLogic/" + filename.Replace('.', '/') + ".lua.txt";
                        // Uses the same dot-to-slash mapping as the editor loader, but reads
                        // synchronously from StreamingAssets.
                        byte[] luaBytes = KResourceModule.LoadSyncFromStreamingAssets(abFilePath);
                        return luaBytes;
                    }catch (Exception e)
                    {
                        Debug.LogError("Lua FileLoader:" + e);
                        return null;
                    }
                });
        }
        // The globals are fetched only after main has run, so main must define them. A missing
        // global leaves its delegate null, and the matching callback then skips Lua.
        luaEnv.DoString("require 'main'", "chunk");
        luaEnv.Global.Get<string, Action>("onApplicationQuit", out luaOnApplicationQuit);
        luaEnv.Global.Get<string, Action<bool>>("onApplicationFocus", out luaOnApplicationFocus);
        luaEnv.Global.Get<string, Action<bool>>("onApplicationPause", out luaOnApplicationPause);
        Debuger.EndRecordTime(true);
    }

    void Update()
    {
        if (luaEnv != null)
        {
            luaEnv.Tick();
        }
    }
    void OnDestroy()
    {
        Debug.Log("=========GameMain OnDestroy=========");

        if (luaEnv != null)
        {
            luaEnv.Dispose();
            luaEnv = null;
        }
    }

    void OnApplicationQuit()
    {
        Debug.Log("=========GameMain OnApplicationQuit");
        // Focus and pause delegates are dropped first, so no Lua call follows the quit handler.
        // The quit handler runs at most once and is then cleared.
        luaOnApplicationFocus = null;
        luaOnApplicationPause = null;
        if (luaOnApplicationQuit!=null)
        {
            luaOnApplicationQuit();
            luaOnApplicationQuit = null;
        }
    }
    void OnApplicationFocus(bool focus)
    {
        Debug.Log("=========GameMain OnApplicationFocus:"+focus);
        if (luaOnApplicationFocus != null)
        {
            luaOnApplicationFocus(focus);
        }
    }
    void OnApplicationPause(bool pause)
    {
        Debug.Log("=========GameMain OnApplicationPause:" + pause);
        if (luaOnApplicationPause != null)
        {
            luaOnApplicationPause(pause);
        }
    }
}
