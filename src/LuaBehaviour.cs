/*
 * Runs a Lua script as a GameObject's behaviour. Setup executes the script in a private table that
 * falls back to Lua globals, then reads its awake, start, update and ondestroy functions, and the
 * Unity callbacks forward to those. Every instance shares one static LuaEnv and one static GC
 * timer.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class Injection
{
    public string name;
    public GameObject value;
}

[LuaCallCSharp(GenFlag.No)]
public class LuaBehaviour : MonoBehaviour
{
    /// <summary>
    /// 清理内存间隔时间
    /// </summary>
    internal const float GCInterval = 1;

    internal static LuaEnv luaEnv = new LuaEnv(); //all lua behaviour shared one luaEnv only!

    internal static float lastGCTime = 0;
    public TextAsset textAsset;
    protected Action luaAwake;

    protected Action luaStart;
    protected Action luaUpdate;
    protected Action luaOnDestroy;

    protected LuaTable scriptEnv;

    //使用此脚本时，此文件需要绑定，并且injections调用时传入绑定物体
    public Injection[] injections;

    /// <summary>
    /// 加载lua文件
    /// </summary>
    /// <param name="script">lua代码字符串</param>
    /// <returns></returns>
    public virtual bool Setup(string script)
    {
        if (string.IsNullOrEmpty(script))
        {
            return false;
        }

        // A second Setup on the same component returns false, so the first table and its bound
        // functions are kept.
        if (scriptEnv != null)
        {
            return false;
        }

        scriptEnv = luaEnv.NewTable();

        // Through this metatable, names missing from scriptEnv are read from Lua globals, while
        // assignments stay in scriptEnv. The local handle is disposed once it is attached.
        var meta = luaEnv.NewTable();
        meta.Set("__index", luaEnv.Global);
        scriptEnv.SetMetaTable(meta);
        meta.Dispose();

        scriptEnv.Set("self", this);
        foreach (var injection in injections)
        {
            scriptEnv.Set(injection.name, injection.value);
        }

        luaEnv.DoString(script, "LuaBehaviour", scriptEnv);

        scriptEnv.Get("awake", out luaAwake);
        scriptEnv.Get("start", out luaStart);
        scriptEnv.Get("update", out luaUpdate);
        scriptEnv.Get("ondestroy", out luaOnDestroy);

        return true;
    }

    void Awake()
    {
        Setup(textAsset.text);

        if (luaAwake != null)
        {
            luaAwake();
        }
        luaAwake = null;
    }

    // Use this for initialization
    protected void Start()
    {
        if (luaStart != null)
        {
            luaStart();
        }
    }

    // Update is called once per frame
    protected void Update()
    {
        if (luaUpdate != null)
        {
            luaUpdate();
        }

        // lastGCTime is static, so with many instances only the first one to see a gap over one
        // second ticks. For example, with lastGCTime at 3.0 and Time.time at 4.2, it ticks and
        // stores 4.2.
        if (Time.time - LuaBehaviour.lastGCTime > GCInterval)
        {
            luaEnv.Tick();
            LuaBehaviour.lastGCTime = Time.time;
        }
    }

    protected virtual void OnDestroy()
    {
        if (luaOnDestroy != null)
        {
            luaOnDestroy();
        }

        luaOnDestroy = null;
        luaUpdate = null;
        luaStart = null;
        if (scriptEnv != null)
        {
            scriptEnv.Dispose();
        }

        injections = null;
    }
}
