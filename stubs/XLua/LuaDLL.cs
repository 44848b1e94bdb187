// Stand-in for the XLua runtime: the Lua C API as the generated wraps call it, handing on to the
// Lua 5.4 library that the NuGet package KeraLua 1.4.11 ships (native library "lua54").
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua.LuaDLL
{
    /// <summary>
    /// A C# function Lua can call. It reads its arguments from the stack, pushes its results and
    /// returns how many it pushed.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    /// <summary>
    /// The Lua calls of the wraps, plus (internal) the raw exports the rest of the runtime uses.
    /// No member here raises a Lua error natively: luaL_error only pushes a marker and the message
    /// for the caller to return, and a Lua-side wrapper raises it.
    /// </summary>
    public static class Lua
    {
        private const string LIB = "lua54";

        internal const int LUA_MULTRET = -1;
        internal const int LUA_OK = 0;
        internal const int LUA_RIDX_MAINTHREAD = 1;
        internal const int LUA_RIDX_GLOBALS = 2;

        /// <summary>
        /// A light userdata value no other code pushes: the first value of an error return.
        /// </summary>
        internal static readonly IntPtr ErrorMarker = Marshal.AllocHGlobal(8);

        public static int lua_gettop(IntPtr L)
        {
            return gettop(L);
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)type(L, index);
        }

        public static bool lua_isnil(IntPtr L, int index)
        {
            return type(L, index) == (int)LuaTypes.LUA_TNIL;
        }

        /// <summary>
        /// Pushes the string as UTF-8; null pushes nil.
        /// </summary>
        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
            {
                pushnil(L);
                return;
            }
            PushBytes(L, Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// The string (or a number's string form) at index; null for any other value. A number is
        /// read through a copy, so the stack value stays a number.
        /// </summary>
        public static string lua_tostring(IntPtr L, int index)
        {
            byte[] bytes = lua_tobytes(L, index);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The raw bytes of the string (or a number's string form) at index; null otherwise.
        /// </summary>
        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            int t = type(L, index);
            if (t == (int)LuaTypes.LUA_TSTRING)
            {
                return ReadBytes(L, index);
            }
            if (t == (int)LuaTypes.LUA_TNUMBER)
            {
                pushvalue(L, index);
                byte[] bytes = ReadBytes(L, -1);
                settop(L, -2);
                return bytes;
            }
            return null;
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            pushnumber(L, number);
        }

        /// <summary>
        /// The number at index (a numeric string converts); 0 for any other value.
        /// </summary>
        public static double lua_tonumber(IntPtr L, int index)
        {
            int isnum;
            return tonumberx(L, index, out isnum);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            pushboolean(L, value ? 1 : 0);
        }

        /// <summary>
        /// False for nil and false, true for anything else (Lua's truth).
        /// </summary>
        public static bool lua_toboolean(IntPtr L, int index)
        {
            return toboolean(L, index) != 0;
        }

        public static void lua_pushlightuserdata(IntPtr L, IntPtr pointer)
        {
            pushlightuserdata(L, pointer);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            pushinteger(L, value);
        }

        /// <summary>
        /// The number at index as an int (a float is truncated); 0 for a non-number.
        /// </summary>
        public static int xlua_tointeger(IntPtr L, int index)
        {
            return unchecked((int)ToLong(L, index));
        }

        public static uint xlua_touint(IntPtr L, int index)
        {
            return unchecked((uint)ToLong(L, index));
        }

        /// <summary>
        /// True when the value at index is a string with the same UTF-8 bytes as str.
        /// </summary>
        public static bool xlua_is_eq_str(IntPtr L, int index, string str)
        {
            if (type(L, index) != (int)LuaTypes.LUA_TSTRING || str == null)
            {
                return false;
            }
            byte[] bytes = ReadBytes(L, index);
            byte[] expected = Encoding.UTF8.GetBytes(str);
            return bytes.AsSpan().SequenceEqual(expected);
        }

        /// <summary>
        /// Does not raise anything itself: it pushes the error marker and the message and returns
        /// 2, so a C# function that returns this value hands both to its Lua-side wrapper, which
        /// raises error(message, 0).
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            checkstack(L, 2);
            pushlightuserdata(L, ErrorMarker);
            lua_pushstring(L, message ?? "");
            return 2;
        }

        internal static int lua_upvalueindex(int i)
        {
            return LuaIndexes.LUA_REGISTRYINDEX - i;
        }

        internal static int pcall(IntPtr L, int nargs, int nresults)
        {
            return pcallk(L, nargs, nresults, 0, IntPtr.Zero, IntPtr.Zero);
        }

        internal static void pop(IntPtr L, int n)
        {
            settop(L, -n - 1);
        }

        internal static long ToLong(IntPtr L, int index)
        {
            int isnum;
            long value = tointegerx(L, index, out isnum);
            if (isnum != 0)
            {
                return value;
            }
            double number = tonumberx(L, index, out isnum);
            if (isnum == 0 || double.IsNaN(number))
            {
                return 0;
            }
            return (long)Math.Truncate(number);
        }

        internal static unsafe void PushBytes(IntPtr L, byte[] bytes)
        {
            fixed (byte* p = bytes)
            {
                pushlstring(L, (IntPtr)p, (UIntPtr)bytes.Length);
            }
        }

        internal static unsafe byte[] ReadBytes(IntPtr L, int index)
        {
            UIntPtr len;
            IntPtr p = tolstring(L, index, out len);
            if (p == IntPtr.Zero)
            {
                return null;
            }
            byte[] bytes = new byte[(int)len];
            new ReadOnlySpan<byte>((void*)p, bytes.Length).CopyTo(bytes);
            return bytes;
        }

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "luaL_newstate")]
        internal static extern IntPtr newstate();

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "luaL_openlibs")]
        internal static extern void openlibs(IntPtr L);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_close")]
        internal static extern void close(IntPtr L);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "luaL_loadbufferx")]
        internal static extern int loadbufferx(IntPtr L, byte[] buffer, UIntPtr size, [MarshalAs(UnmanagedType.LPUTF8Str)] string name, IntPtr mode);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pcallk")]
        internal static extern int pcallk(IntPtr L, int nargs, int nresults, int msgh, IntPtr ctx, IntPtr k);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_gettop")]
        internal static extern int gettop(IntPtr L);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_settop")]
        internal static extern void settop(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_absindex")]
        internal static extern int absindex(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_checkstack")]
        internal static extern int checkstack(IntPtr L, int n);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushvalue")]
        internal static extern void pushvalue(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_copy")]
        internal static extern void copy(IntPtr L, int from, int to);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")]
        internal static extern int type(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_isinteger")]
        internal static extern int isinteger(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_tolstring")]
        internal static extern IntPtr tolstring(IntPtr L, int index, out UIntPtr len);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_tonumberx")]
        internal static extern double tonumberx(IntPtr L, int index, out int isnum);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_tointegerx")]
        internal static extern long tointegerx(IntPtr L, int index, out int isnum);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
        internal static extern int toboolean(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_touserdata")]
        internal static extern IntPtr touserdata(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_tothread")]
        internal static extern IntPtr tothread(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushnil")]
        internal static extern void pushnil(IntPtr L);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushinteger")]
        internal static extern void pushinteger(IntPtr L, long value);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushnumber")]
        internal static extern void pushnumber(IntPtr L, double value);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushlstring")]
        internal static extern IntPtr pushlstring(IntPtr L, IntPtr s, UIntPtr len);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
        internal static extern void pushboolean(IntPtr L, int value);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushlightuserdata")]
        internal static extern void pushlightuserdata(IntPtr L, IntPtr p);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushcclosure")]
        internal static extern void pushcclosure(IntPtr L, IntPtr fn, int n);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_newuserdatauv")]
        internal static extern IntPtr newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_createtable")]
        internal static extern void createtable(IntPtr L, int narr, int nrec);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawget")]
        internal static extern int rawget(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawset")]
        internal static extern void rawset(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawgeti")]
        internal static extern int rawgeti(IntPtr L, int index, long n);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawseti")]
        internal static extern void rawseti(IntPtr L, int index, long n);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawlen")]
        internal static extern UIntPtr rawlen(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_rawequal")]
        internal static extern int rawequal(IntPtr L, int index1, int index2);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_next")]
        internal static extern int next(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_setmetatable")]
        internal static extern int setmetatable(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_getmetatable")]
        internal static extern int getmetatable(IntPtr L, int index);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_setupvalue")]
        internal static extern IntPtr setupvalue(IntPtr L, int funcindex, int n);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "luaL_ref")]
        internal static extern int luaL_ref(IntPtr L, int t);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl, EntryPoint = "luaL_unref")]
        internal static extern void luaL_unref(IntPtr L, int t, int reference);
    }
}
