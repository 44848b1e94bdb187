// Stand-in for the XLua runtime: finds the translator of a Lua state, over the Lua 5.4 library
// that the NuGet package KeraLua 1.4.11 ships.
using System;
using System.Collections.Generic;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// Maps each LuaEnv's main state to its translator. A coroutine thread is mapped through its
    /// main thread (LUA_RIDX_MAINTHREAD in the registry).
    /// </summary>
    public class ObjectTranslatorPool
    {
        private static readonly ObjectTranslatorPool instance = new ObjectTranslatorPool();

        private readonly object sync = new object();
        private readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public static ObjectTranslatorPool Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The translator of L (a main state or one of its threads); null for an unknown state.
        /// </summary>
        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator translator;
            lock (sync)
            {
                if (translators.TryGetValue(L, out translator))
                {
                    return translator;
                }
            }
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, Lua.LUA_RIDX_MAINTHREAD);
            IntPtr main = Lua.tothread(L, -1);
            Lua.pop(L, 1);
            lock (sync)
            {
                translators.TryGetValue(main, out translator);
            }
            return translator;
        }

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (sync)
            {
                translators[L] = translator;
            }
        }

        internal void Remove(IntPtr L)
        {
            lock (sync)
            {
                translators.Remove(L);
            }
        }
    }
}
