// Stand-in for the XLua runtime: Lua's type tags and pseudo-indices, the values of the Lua 5.4
// library that the NuGet package KeraLua 1.4.11 ships.

namespace XLua
{
    /// <summary>
    /// The value lua_type returns.
    /// </summary>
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

    public static class LuaIndexes
    {
        /// <summary>
        /// Lua 5.4's registry pseudo-index: -LUAI_MAXSTACK - 1000.
        /// </summary>
        public const int LUA_REGISTRYINDEX = -1000000 - 1000;
    }
}
