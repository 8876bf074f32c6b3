/*
 * Exposes the static NGUIDebug API to Lua. CreateInstance, Log, Clear and DrawBounds are class
 * functions, and debugRaycast is a static property with a getter and a setter. Calling the class
 * table with no arguments also constructs an NGUIDebug directly. Static wrappers read their
 * arguments from slot 1, and Log chooses between a params-array overload and a string overload.
 * Every C# exception is reported to Lua as an error.
 */
using System;
using UnityEngine;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class NGUIDebugWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(NGUIDebug), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(NGUIDebug), L, translator, null, null, null, null, null);
            // The 5 counts the class functions plus UnderlyingSystemType. The two 1s are the
            // static getter and setter for debugRaycast.
            Utils.BeginClassRegister(typeof(NGUIDebug), L, __CreateInstance, 5, 1, 1);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateInstance", _m_CreateInstance_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Log", _m_Log_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Clear", _m_Clear_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrawBounds", _m_DrawBounds_xlua_st_);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(NGUIDebug));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "debugRaycast", _g_get_debugRaycast);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "debugRaycast", _s_set_debugRaycast);
            Utils.EndClassRegister(typeof(NGUIDebug), L, translator);
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    NGUIDebug nguiDebug = new NGUIDebug();
                    translator.Push(L, nguiDebug);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // luaL_error raises the Lua error and does not return normally. The return exists only
            // to satisfy the int result of the callback.
            return LuaAPI.luaL_error(L, "invalid arguments to NGUIDebug constructor!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_CreateInstance_xlua_st_(IntPtr L)
        {
            try
            {
                // This is the static CreateInstance, separate from the class-call constructor
                // above. It pushes nothing, so Lua receives no result.
                NGUIDebug.CreateInstance();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_Log_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int paramCount = LuaAPI.lua_gettop(L);
            try
            {
                // Overloads are tried in order, and the first match wins. Because paramCount is
                // never negative, the test rests on slot 1: with no arguments it is LUA_TNONE, and
                // otherwise it must be assignable to object.
                if (paramCount >= 0 && (LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNONE || translator.Assignable<object>(L, 1)))
                {
                    // GetParams gathers each argument from slot 1 to the top into one object
                    // array, so Log(a, b, c) passes an array of three elements.
                    object[] paramsObject = translator.GetParams<object>(L, 1);
                    NGUIDebug.Log(paramsObject);
                    return 0;
                }
                // The string overload is tried only when the params test above fails.
                if (paramCount == 1 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string message = LuaAPI.lua_tostring(L, 1);
                    NGUIDebug.Log(message);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to NGUIDebug.Log!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_Clear_xlua_st_(IntPtr L)
        {
            try
            {
                NGUIDebug.Clear();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_DrawBounds_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                Bounds bounds;
                // Get fills the Bounds struct from the Lua value in slot 1 through the
                // translator's value-type conversion.
                translator.Get(L, 1, out bounds);
                NGUIDebug.DrawBounds(bounds);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_debugRaycast(IntPtr L)
        {
            try
            {
                // The property is static, so nothing is read from the stack before the value is
                // pushed.
                LuaAPI.lua_pushboolean(L, NGUIDebug.debugRaycast);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_debugRaycast(IntPtr L)
        {
            try
            {
                // lua_toboolean follows Lua truth rules. nil and false give false, and anything
                // else, including the number 0, gives true.
                NGUIDebug.debugRaycast = LuaAPI.lua_toboolean(L, 1);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
