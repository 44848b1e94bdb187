/*
 * Gives Lua an IsNull check that uses Unity's overloaded equality, which also treats destroyed
 * objects as null.
 */
using System;
using UnityEngine;
using XLua;

namespace GameTemplate
{
    [LuaCallCSharp]
    [ReflectionUse]
    public static class UnityEngineObjectExtention
    {
        public static bool IsNull(this UnityEngine.Object o)
        {
            return o == null;
        }
    }
}
