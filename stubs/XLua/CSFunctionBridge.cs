// Stand-in for the XLua runtime: the one native-callable entry through which Lua calls every C#
// function, over the Lua 5.4 library that the NuGet package KeraLua 1.4.11 ships.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// Every C# function reaches Lua as a C closure over one trampoline with the function's id as
    /// its upvalue. The trampoline catches any exception and returns it as an error result (the
    /// marker and the message), so no exception and no Lua error ever cross a native frame. The
    /// functions stay alive in a static list for the life of the process.
    /// </summary>
    internal static class CSFunctionBridge
    {
        private static readonly object sync = new object();
        private static readonly List<lua_CSFunction> functions = new List<lua_CSFunction>();
        private static readonly Dictionary<lua_CSFunction, int> ids = new Dictionary<lua_CSFunction, int>();
        private static readonly lua_CSFunction trampoline = Trampoline;
        private static readonly IntPtr trampolinePointer = Marshal.GetFunctionPointerForDelegate(trampoline);

        /// <summary>
        /// Pushes the raw C closure for func (without the Lua-side error wrapper).
        /// </summary>
        internal static void PushRaw(IntPtr L, lua_CSFunction func)
        {
            int id;
            lock (sync)
            {
                if (!ids.TryGetValue(func, out id))
                {
                    id = functions.Count;
                    functions.Add(func);
                    ids.Add(func, id);
                }
            }
            Lua.pushinteger(L, id);
            Lua.pushcclosure(L, trampolinePointer, 1);
        }

        private static int Trampoline(IntPtr L)
        {
            try
            {
                int isnum;
                int id = (int)Lua.tointegerx(L, Lua.lua_upvalueindex(1), out isnum);
                lua_CSFunction func;
                lock (sync)
                {
                    func = functions[id];
                }
                return func(L);
            }
            catch (Exception e)
            {
                try
                {
                    return Lua.luaL_error(L, "c# exception:" + e);
                }
                catch
                {
                    return 0;
                }
            }
        }
    }
}
