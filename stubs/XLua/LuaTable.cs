// Stand-in for xLua's runtime: a C# handle on a Lua table.
using System;
using KLua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;

namespace XLua
{
    public class LuaTable : IDisposable
    {
        internal int luaReference;

        internal LuaEnv luaEnv;

        private bool disposed;

        internal LuaTable(int reference, LuaEnv luaEnv)
        {
            luaReference = reference;
            this.luaEnv = luaEnv;
        }

        ~LuaTable()
        {
            Dispose(false);
        }

        /// <summary>
        /// Reads t[key] (metamethods apply) as TValue: a Lua function read as a delegate type gives a
        /// delegate that calls it; a missing key gives default(TValue), so null for a delegate.
        /// </summary>
        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            KLua lua = luaEnv.CheckAlive();
            IntPtr L = lua.Handle;
            int top = lua.GetTop();
            try
            {
                int errorHandler = luaEnv.PushErrorHandler();
                lua.RawGetInteger(LuaRegistry.Index, luaEnv.translator.getRef);
                PushSelf(L);
                luaEnv.translator.Push(L, key);
                luaEnv.PCall(2, 1, errorHandler);
                value = (TValue)luaEnv.translator.GetObject(L, -1, typeof(TValue));
            }
            finally
            {
                lua.SetTop(top);
            }
        }

        /// <summary>
        /// Sets t[key] = value (metamethods apply).
        /// </summary>
        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            KLua lua = luaEnv.CheckAlive();
            IntPtr L = lua.Handle;
            int top = lua.GetTop();
            try
            {
                int errorHandler = luaEnv.PushErrorHandler();
                lua.RawGetInteger(LuaRegistry.Index, luaEnv.translator.setRef);
                PushSelf(L);
                luaEnv.translator.Push(L, key);
                luaEnv.translator.Push(L, value);
                luaEnv.PCall(3, 0, errorHandler);
            }
            finally
            {
                lua.SetTop(top);
            }
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            KLua lua = luaEnv.CheckAlive();
            PushSelf(lua.Handle);
            if (metaTable == null)
            {
                lua.PushNil();
            }
            else
            {
                metaTable.PushSelf(lua.Handle);
            }
            lua.SetMetaTable(-2);
            lua.Pop(1);
        }

        internal void PushSelf(IntPtr L)
        {
            KLua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, luaReference);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            luaEnv.ReleaseReference(luaReference, disposeManagedResources);
        }
    }
}
