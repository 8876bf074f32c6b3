// Stand-in for xLua's runtime: finds the ObjectTranslator of a Lua state (or of a coroutine running in it).
using System;
using System.Collections.Generic;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance { get; } = new ObjectTranslatorPool();

        private readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        private IntPtr lastState;

        private ObjectTranslator lastTranslator;

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (translators)
            {
                translators[L] = translator;
            }
        }

        internal void Remove(IntPtr L)
        {
            lock (translators)
            {
                translators.Remove(L);
                lastState = IntPtr.Zero;
                lastTranslator = null;
            }
        }

        public ObjectTranslator Find(IntPtr L)
        {
            lock (translators)
            {
                if (L == lastState && lastTranslator != null)
                {
                    return lastTranslator;
                }
                ObjectTranslator translator;
                if (!translators.TryGetValue(L, out translator))
                {
                    // A coroutine has a state of its own: look the translator up by its main state.
                    KLua lua = KLua.FromIntPtr(L);
                    if (lua == null || lua.MainThread == null || !translators.TryGetValue(lua.MainThread.Handle, out translator))
                    {
                        return null;
                    }
                    return translator;
                }
                lastState = L;
                lastTranslator = translator;
                return translator;
            }
        }
    }
}
