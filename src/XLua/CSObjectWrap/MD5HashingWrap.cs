/*
 * Lets Lua call the static MD5Hashing helpers HashString, HashFile and HashBytes, each of which
 * returns the hash as a Lua string. Instances get no members, and calling the class raises an
 * error because no constructor is exposed. HashString picks one of two C# overloads by argument
 * count and type. HashFile and HashBytes convert slot 1 directly. Any C# exception becomes a Lua
 * error.
 */
using System;
using System.Text;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class MD5HashingWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(MD5Hashing), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(MD5Hashing), L, translator, null, null, null, null, null);
            // The 4 counts the class fields registered below: the three functions plus
            // UnderlyingSystemType.
            Utils.BeginClassRegister(typeof(MD5Hashing), L, __CreateInstance, 4, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "HashString", _m_HashString_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "HashFile", _m_HashFile_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "HashBytes", _m_HashBytes_xlua_st_);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(MD5Hashing));
            Utils.EndClassRegister(typeof(MD5Hashing), L, translator);
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            return LuaAPI.luaL_error(L, "MD5Hashing does not have a constructor!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_HashString_xlua_st_(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Static functions receive no receiver, so their first argument sits in slot 1.
            int paramCount = LuaAPI.lua_gettop(L);
            try
            {
                if (paramCount == 1)
                {
                    // A nil passes this test as well as a string, so HashString(nil) still reaches
                    // the one-argument overload.
                    if (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)
                    {
                        string text = LuaAPI.lua_tostring(L, 1);
                        string hash = MD5Hashing.HashString(text);
                        LuaAPI.lua_pushstring(L, hash);
                        return 1;
                    }
                }
                // Two arguments select the Encoding overload only if slot 2 is assignable to
                // Encoding. HashString("abc", 5) fails this test and ends in the invalid-arguments
                // error.
                if (paramCount == 2 && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING) && translator.Assignable<Encoding>(L, 2))
                {
                    string text = LuaAPI.lua_tostring(L, 1);
                    Encoding encoding = (Encoding)translator.GetObject(L, 2, typeof(Encoding));
                    string hash = MD5Hashing.HashString(text, encoding);
                    LuaAPI.lua_pushstring(L, hash);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // This is reached when neither shape matched, for example with no arguments or with
            // three.
            return LuaAPI.luaL_error(L, "invalid arguments to MD5Hashing.HashString!");
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_HashFile_xlua_st_(IntPtr L)
        {
            try
            {
                // There is no count or type check here. Slot 1 becomes the path, and a failure
                // inside HashFile surfaces as a "c# exception:" error.
                string filePath = LuaAPI.lua_tostring(L, 1);
                string hash = MD5Hashing.HashFile(filePath);
                LuaAPI.lua_pushstring(L, hash);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        private static int _m_HashBytes_xlua_st_(IntPtr L)
        {
            try
            {
                // lua_tobytes reads the Lua string in slot 1 as a byte array rather than as text,
                // so no encoding step is applied before hashing.
                byte[] bytes = LuaAPI.lua_tobytes(L, 1);
                string hash = MD5Hashing.HashBytes(bytes);
                LuaAPI.lua_pushstring(L, hash);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
