// Stand-in for the XLua runtime: the exception C# sees when Lua code fails, over the Lua 5.4
// library that the NuGet package KeraLua 1.4.11 ships.
using System;

namespace XLua
{
    /// <summary>
    /// A Lua load or run error seen from C#. Message is Lua's error text.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
