/*
 * Exposes LuaBehaviour to Lua through xLua. __Register builds an instance metatable with a Setup
 * method and textAsset and injections properties, and a class table that creates an instance when
 * called. Each callback finds the ObjectTranslator for the Lua state, reads the receiver from
 * stack slot 1 and any value from slot 2, then calls the C# member and pushes its result. C#
 * exceptions are caught and raised in Lua as errors prefixed with "c# exception:".
 */
using System;
using UnityEngine;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class LuaBehaviourWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts here (1 method, 2 getters, 2 setters) match the registrations that
            // follow. Keep them in step when a member is added or removed.
            Utils.BeginObjectRegister(typeof(LuaBehaviour), L, translator, 0, 1, 2, 2, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Setup", _m_Setup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "textAsset", _g_get_textAsset);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "injections", _g_get_injections);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "textAsset", _s_set_textAsset);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "injections", _s_set_injections);
            Utils.EndObjectRegister(typeof(LuaBehaviour), L, translator, null, null, null, null, null);
            // The class table gets one field, UnderlyingSystemType, and __CreateInstance handles
            // calls to the class from Lua.
            Utils.BeginClassRegister(typeof(LuaBehaviour), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(LuaBehaviour));
            Utils.EndClassRegister(typeof(LuaBehaviour), L, translator);
        }

        /// <summary>
        /// Calling the class passes the class table itself as argument 1, so a stack top of 1 means
        /// no constructor arguments. LuaBehaviour(x) has a top of 2 and falls through to the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    LuaBehaviour luaBehaviour = new LuaBehaviour();
                    translator.Push(L, luaBehaviour);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to LuaBehaviour constructor!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_Setup(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // Slot 1 is the receiver from a colon call such as obj:Setup(src). If slot 1 holds
                // some other C# object, the cast throws and the catch turns it into a Lua error.
                LuaBehaviour luaBehaviour = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // Setup has a single overload, so slot 2 is converted to a string without the type
                // tests that overloaded wrappers make. The bool result becomes Lua's only return
                // value.
                string text = LuaAPI.lua_tostring(L, 2);
                bool result = luaBehaviour.Setup(text);
                LuaAPI.lua_pushboolean(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_textAsset(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                LuaBehaviour luaBehaviour = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // The return of 1 after the try tells Lua that one value, the field's current
                // content, is on the stack.
                translator.Push(L, luaBehaviour.textAsset);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _g_get_injections(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                LuaBehaviour luaBehaviour = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                translator.Push(L, luaBehaviour.injections);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_textAsset(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                LuaBehaviour luaBehaviour = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                // Instance setters get the object in slot 1 and the new value in slot 2. GetObject
                // converts that value to TextAsset before it is assigned. The 0 returned means the
                // assignment yields nothing to Lua.
                luaBehaviour.textAsset = (TextAsset)translator.GetObject(L, 2, typeof(TextAsset));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _s_set_injections(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                LuaBehaviour luaBehaviour = (LuaBehaviour)translator.FastGetCSObj(L, 1);
                luaBehaviour.injections = (Injection[])translator.GetObject(L, 2, typeof(Injection[]));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
