/*
 * Exposes the KEngine.KCrypt class to Lua through xLua: __Register builds the instance metatable
 * (four methods plus a CustomKeys getter and setter) and the class table whose constructor is
 * __CreateInstance. Every callback follows the same path: it looks up the ObjectTranslator for the
 * calling Lua state, reads the receiver from stack slot 1 and arguments from slot 2, calls the C#
 * member, and pushes the result. Any C# exception is caught and turned into a Lua error carrying
 * the exception text, so a failure never unwinds through native Lua frames.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class KEngineKCryptWrap
    {
        public static void __Register(IntPtr L)
        {
            // The translator is per Lua state, so it is fetched from the pool with the same L that
            // the callbacks later receive.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 4, 1 and 1 match the four methods, one getter and one setter registered below,
            // so adding or removing a member here means changing these counts too.
            Utils.BeginObjectRegister(typeof(KEngine.KCrypt), L, translator, 0, 4, 1, 1, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EncryptDESToBase64", _m_EncryptDESToBase64);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EncryptDES", _m_EncryptDES);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DecryptDESFromBase64", _m_DecryptDESFromBase64);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DecryptDES", _m_DecryptDES);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CustomKeys", _g_get_CustomKeys);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CustomKeys", _s_set_CustomKeys);

            Utils.EndObjectRegister(typeof(KEngine.KCrypt), L, translator, null, null, null, null, null);

            // The 1 matches the single class-level entry, UnderlyingSystemType, registered on the
            // next line.
            Utils.BeginClassRegister(typeof(KEngine.KCrypt), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(KEngine.KCrypt));
            Utils.EndClassRegister(typeof(KEngine.KCrypt), L, translator);
        }

        /// <summary>
        /// Lua calls this static method from native code as a lua_CSFunction, and the attribute
        /// marks it for such native callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // A stack of exactly one slot means the constructor got no arguments after the
                // first slot, so the parameterless constructor is used.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    KEngine.KCrypt result = new KEngine.KCrypt();
                    translator.Push(L, result);
                    return 1;
                }
                if (LuaAPI.lua_gettop(L) == 2)
                {
                    // Only nil or a Lua string is accepted as the key argument; a number, table or
                    // other type skips this branch and ends at the invalid-arguments error below.
                    if (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
                    {
                        byte[] customKeys = LuaAPI.lua_tobytes(L, 2);
                        KEngine.KCrypt result = new KEngine.KCrypt(customKeys);
                        translator.Push(L, result);
                        return 1;
                    }
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached for any argument count other than one or two, or for a second argument of
            // the wrong type.
            return LuaAPI.luaL_error(L, "invalid arguments to KEngine.KCrypt constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EncryptDESToBase64(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // Slot 1 is the receiver from a colon call; if it is not a KCrypt the cast throws
                // and the catch reports it as a Lua error.
                KEngine.KCrypt self = (KEngine.KCrypt)translator.FastGetCSObj(L, 1);
                string text = LuaAPI.lua_tostring(L, 2);
                string result = self.EncryptDESToBase64(text);
                LuaAPI.lua_pushstring(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EncryptDES(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                KEngine.KCrypt self = (KEngine.KCrypt)translator.FastGetCSObj(L, 1);
                // The Lua string is read as raw bytes rather than text, so binary data passes
                // through without any encoding step.
                byte[] bytes = LuaAPI.lua_tobytes(L, 2);
                byte[] result = self.EncryptDES(bytes);
                // The byte array is pushed as a Lua string of the same bytes, so Lua code gets
                // binary ciphertext, not base64.
                LuaAPI.lua_pushstring(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DecryptDESFromBase64(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                KEngine.KCrypt self = (KEngine.KCrypt)translator.FastGetCSObj(L, 1);
                string text = LuaAPI.lua_tostring(L, 2);
                string result = self.DecryptDESFromBase64(text);
                LuaAPI.lua_pushstring(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DecryptDES(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                KEngine.KCrypt self = (KEngine.KCrypt)translator.FastGetCSObj(L, 1);
                byte[] bytes = LuaAPI.lua_tobytes(L, 2);
                byte[] result = self.DecryptDES(bytes);
                LuaAPI.lua_pushstring(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CustomKeys(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                KEngine.KCrypt self = (KEngine.KCrypt)translator.FastGetCSObj(L, 1);
                // CustomKeys is a byte array, so Lua sees it as a raw byte string; the single
                // return value is counted after the try block.
                LuaAPI.lua_pushstring(L, self.CustomKeys);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_CustomKeys(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                KEngine.KCrypt self = (KEngine.KCrypt)translator.FastGetCSObj(L, 1);
                // The new key bytes come from slot 2, the value side of the property assignment in
                // Lua.
                self.CustomKeys = LuaAPI.lua_tobytes(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // A setter leaves nothing on the Lua stack, hence zero results.
            return 0;
        }
    }
}
