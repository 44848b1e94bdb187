// Stand-in for the XLua runtime: one Lua state, handing on to the Lua 5.4 library that the NuGet
// package KeraLua 1.4.11 ships.
using System;
using System.Text;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// Opens a Lua 5.4 state with the standard libraries, an empty global table CS (registered
    /// class tables go under it) and a print that writes its tab-joined arguments to
    /// Console.Out. The state pointer L is what each wrap's __Register takes.
    /// </summary>
    public class LuaEnv : IDisposable
    {
        private IntPtr state;
        private readonly ObjectTranslator translator;
        private readonly LuaTable global;

        /// <summary>
        /// The main state pointer (IntPtr.Zero once disposed).
        /// </summary>
        public IntPtr L
        {
            get { return state; }
        }

        /// <summary>
        /// The global table (_G).
        /// </summary>
        public LuaTable Global
        {
            get { return global; }
        }

        internal ObjectTranslator Translator
        {
            get { return translator; }
        }

        public LuaEnv()
        {
            state = Lua.newstate();
            if (state == IntPtr.Zero)
            {
                throw new LuaException("cannot create a Lua state (out of memory)");
            }
            Lua.openlibs(state);
            translator = new ObjectTranslator(state);
            ObjectTranslatorPool.Instance.Add(state, translator);
            try
            {
                translator.Init();
            }
            catch
            {
                Dispose();
                throw;
            }
            Lua.rawgeti(state, LuaIndexes.LUA_REGISTRYINDEX, Lua.LUA_RIDX_GLOBALS);
            global = new LuaTable(Lua.luaL_ref(state, LuaIndexes.LUA_REGISTRYINDEX), translator);
        }

        public LuaTable NewTable()
        {
            IntPtr L = translator.CheckState();
            Lua.createtable(L, 0, 0);
            return new LuaTable(Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX), translator);
        }

        /// <summary>
        /// Loads and runs chunk (with env, when given, as its _ENV) and returns its results
        /// converted as GetObject(typeof(object)) does (integers as long, floats as double, tables
        /// as LuaTable); an empty array when it returns nothing. A load or run error throws a
        /// LuaException with Lua's message.
        /// </summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            IntPtr L = translator.CheckState();
            int top = Lua.gettop(L);
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(chunk ?? "");
                if (Lua.loadbufferx(L, bytes, (UIntPtr)bytes.Length, chunkName ?? "chunk", IntPtr.Zero) != Lua.LUA_OK)
                {
                    throw new LuaException(ObjectTranslator.PopError(L));
                }
                if (env != null)
                {
                    env.PushSelf(L);
                    if (Lua.setupvalue(L, -2, 1) == IntPtr.Zero)
                    {
                        Lua.pop(L, 1);
                    }
                }
                translator.PCall(L, 0, Lua.LUA_MULTRET);
                int count = Lua.gettop(L) - top;
                object[] results = new object[count];
                for (int i = 0; i < count; i++)
                {
                    results[i] = translator.GetObject(L, top + 1 + i, typeof(object));
                }
                return results;
            }
            finally
            {
                Lua.settop(L, top);
            }
        }

        /// <summary>
        /// Closes the state (running the pending __gc of its userdata). LuaTables and delegates of
        /// this env must not be used afterwards (they throw ObjectDisposedException; Dispose of a
        /// LuaTable is then a no-op).
        /// </summary>
        public void Dispose()
        {
            if (state == IntPtr.Zero)
            {
                return;
            }
            IntPtr L = state;
            Lua.close(L);
            translator.Disposed = true;
            ObjectTranslatorPool.Instance.Remove(L);
            state = IntPtr.Zero;
        }
    }
}
