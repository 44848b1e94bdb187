// Stand-in for the XLua runtime: builds C# delegates that call Lua functions, over the Lua 5.4
// library that the NuGet package KeraLua 1.4.11 ships.
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace XLua
{
    /// <summary>
    /// Holds a Lua function (by registry reference) and builds delegates of any type over it with
    /// System.Linq.Expressions: the delegate boxes its arguments, runs the function through
    /// lua_pcall (a Lua error becomes a LuaException) and converts the first result to the
    /// delegate's return type. ref/out parameters are passed in by value and not written back.
    /// </summary>
    internal class LuaFunctionDelegate
    {
        private static readonly MethodInfo invokeMethod = typeof(LuaFunctionDelegate).GetMethod("Invoke", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly ObjectTranslator translator;
        private readonly int reference;

        private LuaFunctionDelegate(ObjectTranslator translator, int reference)
        {
            this.translator = translator;
            this.reference = reference;
        }

        internal static Delegate Create(ObjectTranslator translator, int reference, Type delegateType)
        {
            LuaFunctionDelegate target = new LuaFunctionDelegate(translator, reference);
            MethodInfo signature = delegateType.GetMethod("Invoke");
            ParameterInfo[] parameters = signature.GetParameters();
            ParameterExpression[] arguments = new ParameterExpression[parameters.Length];
            Expression[] boxed = new Expression[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                arguments[i] = Expression.Parameter(parameters[i].ParameterType, parameters[i].Name);
                boxed[i] = Expression.Convert(arguments[i], typeof(object));
            }
            Type returnType = signature.ReturnType;
            bool isVoid = returnType == typeof(void);
            Expression call = Expression.Call(
                Expression.Constant(target),
                invokeMethod,
                Expression.NewArrayInit(typeof(object), boxed),
                Expression.Constant(isVoid ? null : returnType, typeof(Type)));
            Expression body = isVoid ? (Expression)Expression.Block(typeof(void), call) : Expression.Convert(call, returnType);
            return Expression.Lambda(delegateType, body, arguments).Compile();
        }

        internal object Invoke(object[] args, Type returnType)
        {
            return translator.CallFunction(reference, args, returnType);
        }
    }
}
