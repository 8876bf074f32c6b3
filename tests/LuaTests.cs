/*
 * Checks LuaBehaviour and LuaOnGUIBehaviour against a script's lifecycle functions, then plain
 * xLua features: wrapper argument errors caught by pcall, Lua functions read as delegates, and
 * custom loaders for require. The component tests record every logged message and step frames with
 * FrameDriver, and the other tests each make and dispose their own LuaEnv.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XLua;
using Xunit;

public class LuaTests : IDisposable
{
    readonly List<string> logs = new List<string>();

    public LuaTests()
    {
        FrameDriver.Reset();
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
    }

    void OnLog(string text, string stackTrace, LogType type)
    {
        logs.Add(text);
    }

    /// <summary>
    /// Each function logs its own name; awake also reads self and the injected target, so its
    /// message proves both are set before awake runs.
    /// </summary>
    const string Script = @"
        local Debug = CS.UnityEngine.Debug
        function awake() Debug.Log('awake ' .. self.name .. ' ' .. target.name) end
        function start() Debug.Log('start') end
        function update() Debug.Log('update') end
        function ondestroy() Debug.Log('ondestroy') end
        function onGUI() Debug.Log('onGUI') end";

    // As a scene object: its saved fields are in place before it wakes.
    static GameObject Attach<T>(string name, string script) where T : LuaBehaviour
    {
        var go = new GameObject(name);
        // Unity does not call Awake on an inactive object, so textAsset and injections can be set
        // before the later SetActive(true).
        go.SetActive(false);
        var behaviour = go.AddComponent<T>();
        behaviour.textAsset = new TextAsset(script);
        behaviour.injections = new[] { new Injection { name = "target", value = new GameObject("Target") } };
        return go;
    }

    [Fact]
    public void LuaBehaviourRunsItsScriptThroughTheLifecycle()
    {
        var go = Attach<LuaBehaviour>("Hero", Script);
        Assert.Empty(logs);
        go.SetActive(true);
        Assert.Equal(new[] { "awake Hero Target" }, logs);
        FrameDriver.Step(0.1f);
        FrameDriver.Step(0.1f);
        UnityEngine.Object.Destroy(go);
        FrameDriver.Step(0.1f);
        // Traced: awake runs on activation, the first step runs start and update, the second runs
        // update. Destroy takes effect only during the third step, which still runs update before
        // ondestroy.
        Assert.Equal(new[] { "awake Hero Target", "start", "update", "update", "update", "ondestroy" }, logs);
    }

    [Fact]
    public void SetupRefusesAnEmptyScriptAndASecondScript()
    {
        var go = new GameObject("Hero");
        go.SetActive(false);
        var behaviour = go.AddComponent<LuaBehaviour>();
        behaviour.injections = new Injection[0];
        // An empty script is refused, the first non-empty one is kept, and a second is refused.
        // The textAsset set afterwards is ignored as well, since only "first" is logged.
        Assert.False(behaviour.Setup(""));
        Assert.True(behaviour.Setup("function awake() CS.UnityEngine.Debug.Log('first') end"));
        Assert.False(behaviour.Setup("function awake() CS.UnityEngine.Debug.Log('second') end"));
        behaviour.textAsset = new TextAsset("x = 1");
        go.SetActive(true);
        Assert.Equal(new[] { "first" }, logs);
    }

    [Fact]
    public void LuaOnGUIBehaviourCallsOnGUIAndToleratesAScriptWithoutIt()
    {
        Attach<LuaOnGUIBehaviour>("Hud", Script).SetActive(true);
        // This script has no onGUI and no awake or start, and adds nothing to the log, without an
        // error.
        Attach<LuaOnGUIBehaviour>("Plain", "function update() end").SetActive(true);
        FrameDriver.Step(0.1f);
        Assert.Equal(new[] { "awake Hud Target", "start", "update", "onGUI" }, logs);
    }

    [Fact]
    public void PcallCatchesAWrapperArgumentErrorAndWrappersWork()
    {
        var env = new LuaEnv();
        // pcall catches the constructor's argument error, while parameterless construction of both
        // wrappers works and leaves their fields nil.
        object[] results = env.DoString(@"
            local ok, err = pcall(CS.UnityEngine.ResourceRequest, 1)
            local request = CS.UnityEngine.ResourceRequest()
            local b = CS.LuaOnGUIBehaviour()
            return ok, err, request.asset == nil, b.textAsset == nil");
        Assert.Equal(false, results[0]);
        Assert.Contains("invalid arguments to UnityEngine.ResourceRequest constructor!", (string)results[1]);
        Assert.Equal(true, results[2]);
        Assert.Equal(true, results[3]);
        env.Dispose();
    }

    [Fact]
    public void LuaFunctionsBecomeDelegatesAndMissingOnesNull()
    {
        var env = new LuaEnv();
        env.DoString("function onPause(p) paused = p end");
        Action<bool> onPause;
        env.Global.Get<string, Action<bool>>("onPause", out onPause);
        onPause(true);
        bool paused;
        env.Global.Get("paused", out paused);
        Assert.True(paused);
        Action missing;
        // A global that is not defined gives a null delegate rather than an exception.
        env.Global.Get<string, Action>("onQuit", out missing);
        Assert.Null(missing);
        env.Dispose();
    }

    [Fact]
    public void RequireAsksTheLoadersInOrderAndNamesTheChunkAfterTheChangedPath()
    {
        var env = new LuaEnv();
        var asked = new List<string>();
        // Returning null passes require on to the next loader; the second loader rewrites path
        // through ref before returning the chunk.
        env.AddLoader((ref string path) => { asked.Add("first " + path); return null; });
        env.AddLoader((ref string path) =>
        {
            asked.Add("second " + path);
            path = "/data/" + path + ".lua.txt";
            return Encoding.UTF8.GetBytes("error('boom')");
        });
        // The chunk raises 'boom', so require throws a LuaException whose message names the chunk
        // by the rewritten path.
        var e = Assert.Throws<LuaException>(() => env.DoString("require 'ui.login'"));
        Assert.Equal(new[] { "first ui.login", "second ui.login" }, asked);
        Assert.Contains("/data/ui.login.lua.txt", e.Message);
        env.Dispose();
    }
}
