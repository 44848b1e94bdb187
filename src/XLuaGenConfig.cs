/*
 * Lists what xLua generates bindings for: Unity types that Lua may call into, delegate types
 * through which C# can invoke Lua functions, and two type-and-member pairs excluded from binding.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using DG.Tweening;

public static class XLuaGenConfig
{
    /// <summary>
    /// Types in this list are treated like a class marked [LuaCallCSharp] directly, as LuaUtil is.
    /// </summary>
    [LuaCallCSharp]
    public static List<Type> LuaCallCSharp = new List<Type>() {
        typeof(Type),
        typeof(GameObject),
        typeof(Transform),
        typeof(RectTransform),
        typeof(Animator),
        typeof(AnimatorStateInfo),
    };

    //C#静态调用Lua的配置（包括事件的原型），仅可以配delegate，interface
    [CSharpCallLua]
    public static List<Type> CSharpCallLua = new List<Type>() {
        typeof(Action<int>),
        typeof(Action),
        typeof(Action<int,string>),};

    //黑名单
    [BlackList]
    public static List<List<string>> BlackList = new List<List<string>>()   {
        new List<string>() { "UnityEngine.WWW", "movie" },
        new List<string>() { "UnityEngine.WWW", "MovieTexture" },
    };
}
