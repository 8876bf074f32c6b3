// Stand-in for xLua's runtime: the registration calls through which a generated wrapper builds a type's tables.
using System;
using KLua = KeraLua.Lua;

namespace XLua
{
    /// <summary>
    /// A wrapper's __Register builds two sets of tables. BeginObjectRegister pushes the objects'
    /// metatable (OBJ_META_IDX), methods (METHOD_IDX), getters (GETTER_IDX) and setters
    /// (SETTER_IDX); RegisterFunc fills them and EndObjectRegister completes and pops them.
    /// BeginClassRegister pushes the class table (CLS_IDX, what CS.Namespace.Type gives), its
    /// metatable (CLS_META_IDX), static getters (CLS_GETTER_IDX) and static setters
    /// (CLS_SETTER_IDX); EndClassRegister completes and pops them.
    /// </summary>
    public static class Utils
    {
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count,
            int setter_count, int type_id = -1)
        {
            KLua lua = ObjectTranslator.EnsureStack(L, 8);
            lua.CreateTable(0, meta_count + 4);
            lua.CreateTable(0, method_count);
            lua.CreateTable(0, getter_count);
            lua.CreateTable(0, setter_count);
        }

        /// <summary>
        /// Members that the tables lack are looked up on the base type (base_type, or the type's own
        /// base type when null), by its wrapper or by reflection.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer,
            LuaDLL.lua_CSFunction csNewIndexer, Type base_type, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            translator.FinishObjectMeta(L, type, base_type ?? type.BaseType, false);
        }

        /// <summary>
        /// Calling the class table (CS.Namespace.Type(...)) calls creator with the class table first.
        /// </summary>
        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            KLua lua = ObjectTranslator.EnsureStack(L, 8);
            lua.CreateTable(0, class_field_count);
            lua.CreateTable(0, 4);
            lua.CreateTable(0, static_getter_count);
            lua.CreateTable(0, static_setter_count);
            if (creator != null)
            {
                lua.PushString("__call");
                ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, creator);
                lua.RawSet(CLS_META_IDX - 2);
            }
        }

        /// <summary>
        /// Sets name in the table at idx to the C# function (reached through a Lua closure that turns
        /// its luaL_error into a Lua error).
        /// </summary>
        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction func)
        {
            KLua lua = KLua.FromIntPtr(L);
            int table = lua.AbsIndex(idx);
            lua.PushString(name);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            lua.RawSet(table);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            KLua lua = KLua.FromIntPtr(L);
            int table = lua.AbsIndex(idx);
            lua.PushString(name);
            translator.Push(L, obj);
            lua.RawSet(table);
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.FinishClass(L, type);
        }
    }
}
