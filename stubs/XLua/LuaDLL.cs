// Stand-in for xLua's runtime: the Lua C API as the generated wrappers call it, handed on to KeraLua (Lua 5.4).
using System;
using System.Runtime.InteropServices;
using System.Text;
using KLua = KeraLua.Lua;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }
}

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        /// <summary>
        /// First result of a C# function that failed: the Lua closure that every C# function is reached
        /// through sees it and raises the message that follows it as a Lua error (see luaL_error).
        /// </summary>
        internal static readonly IntPtr ErrorMarker = Marshal.AllocHGlobal(1);

        internal static KLua State(IntPtr L)
        {
            return KLua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return State(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)State(L).Type(index);
        }

        public static bool lua_isnil(IntPtr L, int index)
        {
            return lua_type(L, index) == LuaTypes.LUA_TNIL;
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return State(L).ToBoolean(index);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            State(L).PushBoolean(value);
        }

        /// <summary>
        /// A string or number as a string (UTF-8); null for any other value.
        /// </summary>
        public static string lua_tostring(IntPtr L, int index)
        {
            byte[] bytes = lua_tobytes(L, index);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The raw bytes of a string (or of a number's text); null for any other value.
        /// </summary>
        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            LuaTypes type = lua_type(L, index);
            if (type != LuaTypes.LUA_TSTRING && type != LuaTypes.LUA_TNUMBER)
            {
                return null;
            }
            return State(L).ToBuffer(index, false);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
            {
                State(L).PushNil();
                return;
            }
            State(L).PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushstring(IntPtr L, byte[] str)
        {
            if (str == null)
            {
                State(L).PushNil();
                return;
            }
            State(L).PushBuffer(str);
        }

        /// <summary>
        /// A number as an int; a number with a fraction is cut towards zero.
        /// </summary>
        public static int xlua_tointeger(IntPtr L, int index)
        {
            KLua lua = State(L);
            if (lua.IsInteger(index))
            {
                return (int)lua.ToInteger(index);
            }
            return (int)(long)lua.ToNumber(index);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            State(L).PushInteger(value);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return State(L).ToNumber(index);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            State(L).PushNumber(value);
        }

        /// <summary>
        /// Reports an error to Lua. A longjmp out of a C# callback hangs the .NET runtime, so this does
        /// not raise: it pushes the error marker and the message, and the caller returns its result (2)
        /// to the Lua closure that wraps every C# function, which raises the message with error().
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            KLua lua = State(L);
            lua.PushLightUserData(ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }
    }
}
