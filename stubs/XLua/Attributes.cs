// Stand-in for the XLua runtime: the attributes its code generator reads. Here they only mark
// code; the Lua side hands on to the Lua 5.4 library that the NuGet package KeraLua 1.4.11 ships.
using System;

namespace XLua
{
    /// <summary>
    /// Marks a type (or a static list of types) whose members Lua may call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Property)]
    public class LuaCallCSharpAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a delegate or interface type (or a static list of them) that C# builds from Lua.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Property)]
    public class CSharpCallLuaAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a static list of members the generator leaves out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Property)]
    public class BlackListAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a type reached by reflection (kept from stripping in Unity builds).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Property)]
    public class ReflectionUseAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a static method that native code calls back (needed by AOT builds; plain here).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public Type Type { get; private set; }

        public MonoPInvokeCallbackAttribute(Type t)
        {
            Type = t;
        }
    }
}
