/*
 * Lets a LuaBehaviour script also define onGUI. The function is read only after a successful base
 * Setup and is called from each Unity OnGUI event.
 */
using UnityEngine;
using XLua;
using System;

[LuaCallCSharp(GenFlag.No)]
public class LuaOnGUIBehaviour : LuaBehaviour
{
	protected Action luaOnGUI;

    public override bool Setup(string script)
    {
        if (base.Setup(script))
        {
            scriptEnv.Get("onGUI", out luaOnGUI);
            return true;
        }
        return false;
    }

    void OnGUI()
    {
        if (luaOnGUI != null)
        {
            luaOnGUI();
        }
    }
}
