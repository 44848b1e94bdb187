// Stand-in for the XLua runtime: a C# handle on a Lua table, over the Lua 5.4 library that the
// NuGet package KeraLua 1.4.11 ships.
using System;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// Holds a Lua table by registry reference until Dispose. Get and Set honour the table's
    /// metamethods (__index, __newindex) and run in protected mode: a Lua error becomes a
    /// LuaException.
    /// </summary>
    public class LuaTable : IDisposable
    {
        private readonly ObjectTranslator translator;
        private int reference;
        private bool disposed;

        internal LuaTable(int reference, ObjectTranslator translator)
        {
            this.reference = reference;
            this.translator = translator;
        }

        /// <summary>
        /// table[key] = value; a null value assigns nil.
        /// </summary>
        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            CheckAlive();
            translator.TableSet(reference, key, value);
        }

        /// <summary>
        /// table[key] converted to TValue (numbers, strings, bools, C# objects, LuaTable, or a
        /// delegate of any type over a Lua function); nil, a missing key or a value that does not
        /// convert gives default.
        /// </summary>
        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            CheckAlive();
            object o = translator.TableGet(reference, key, typeof(TValue));
            value = o == null ? default(TValue) : (TValue)o;
        }

        /// <summary>
        /// Sets the table's metatable; null removes it.
        /// </summary>
        public void SetMetaTable(LuaTable meta)
        {
            CheckAlive();
            IntPtr L = translator.CheckState();
            int top = Lua.gettop(L);
            Lua.checkstack(L, 2);
            PushSelf(L);
            if (meta == null)
            {
                Lua.pushnil(L);
            }
            else
            {
                meta.PushSelf(L);
            }
            Lua.setmetatable(L, -2);
            Lua.settop(L, top);
        }

        /// <summary>
        /// Releases the registry reference; the table lives on while Lua still refers to it.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            if (!translator.Disposed)
            {
                Lua.luaL_unref(translator.MainState, LuaIndexes.LUA_REGISTRYINDEX, reference);
            }
        }

        internal void PushSelf(IntPtr L)
        {
            CheckAlive();
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
        }

        private void CheckAlive()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("LuaTable");
            }
        }
    }
}
