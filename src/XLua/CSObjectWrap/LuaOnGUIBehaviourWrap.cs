/*
 * Exposes LuaOnGUIBehaviour to Lua with one instance method, Setup, and a constructor reached by
 * calling the class table with no arguments. Each callback finds the translator for the Lua state
 * and turns any C# exception into a Lua error.
 */
using System;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class LuaOnGUIBehaviourWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only Setup is registered on instances, which matches the counts 1, 0, 0 passed here
            // (one method, no getters, no setters).
            Utils.BeginObjectRegister(typeof(LuaOnGUIBehaviour), L, translator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Setup", _m_Setup);
            Utils.EndObjectRegister(typeof(LuaOnGUIBehaviour), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(LuaOnGUIBehaviour), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(LuaOnGUIBehaviour));
            Utils.EndClassRegister(typeof(LuaOnGUIBehaviour), L, translator);
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // A top of 1 is just the class table, as in LuaOnGUIBehaviour(). Passing any
                // argument leads to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    LuaOnGUIBehaviour luaOnGUIBehaviour = new LuaOnGUIBehaviour();
                    translator.Push(L, luaOnGUIBehaviour);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LuaOnGUIBehaviour constructor!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_Setup(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                LuaOnGUIBehaviour luaOnGUIBehaviour = (LuaOnGUIBehaviour)translator.FastGetCSObj(L, 1);
                // Slot 1 is the receiver and slot 2 is converted straight to a string. Setup's
                // bool comes back to Lua as one value.
                string text = LuaAPI.lua_tostring(L, 2);
                bool result = luaOnGUIBehaviour.Setup(text);
                LuaAPI.lua_pushboolean(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
