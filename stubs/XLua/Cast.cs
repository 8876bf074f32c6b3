// Stand-in for xLua's runtime: cast(obj, typeof(T)) has Lua reach an object through T's wrapper, as for an object whose class has none.
using System;
using KLua = KeraLua.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        private static readonly LuaDLL.lua_CSFunction CastFunction = Cast;

        private static int Cast(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            KLua lua = KLua.FromIntPtr(L);
            object obj = translator.GetCSObject(lua, 1);
            Type type = translator.GetCSObject(lua, 2) as Type;
            if (obj == null || type == null || !type.IsInstanceOfType(obj))
            {
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to cast!");
            }
            // The userdata keeps the new metatable, so the object is reached through T from now on.
            translator.PushTypeMetatable(L, type);
            lua.SetMetaTable(1);
            return 0;
        }
    }
}
