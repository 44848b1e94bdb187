// Stand-in for the XLua runtime: the registration helpers the generated wraps call, handing on
// to the Lua 5.4 library that the NuGet package KeraLua 1.4.11 ships.
using System;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// A wrap's __Register calls BeginObjectRegister, RegisterFunc into the pushed tables,
    /// EndObjectRegister, then BeginClassRegister, RegisterFunc/RegisterObject into the class
    /// table, EndClassRegister. Indices are relative to the top before each call.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The method table after BeginObjectRegister.
        /// </summary>
        public const int METHOD_IDX = -3;

        /// <summary>
        /// The class table after BeginClassRegister.
        /// </summary>
        public const int CLS_IDX = -4;

        /// <summary>
        /// Pushes the object metatable (-4), methods (-3), getters (-2) and setters (-1).
        /// </summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            Lua.checkstack(L, 4);
            Lua.createtable(L, 0, Math.Max(meta_count, 0) + 4);
            Lua.createtable(L, 0, Math.Max(method_count, 0));
            Lua.createtable(L, 0, Math.Max(getter_count, 0));
            Lua.createtable(L, 0, Math.Max(setter_count, 0));
        }

        /// <summary>
        /// Finishes the metatable: __index looks in the methods, then calls the getter with the
        /// object; __newindex calls the setter with the object and the value, and raises an error
        /// for a name without a setter. Records it as the type's metatable and pops the four
        /// tables. The indexer hooks and base_type are not used (the wraps pass null).
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            int reference = translator.FinishMeta(L, type.FullName);
            translator.RegisterTypeMeta(type, reference);
        }

        /// <summary>
        /// Pushes the class table (-4), its metatable (-3), static getters (-2) and static setters
        /// (-1). With a creator, calling the class table calls it with the class table as argument
        /// 1; without one the class table is not callable. Static getters and setters are not
        /// wired (the wraps register none).
        /// </summary>
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            Lua.checkstack(L, 6);
            Lua.createtable(L, 0, Math.Max(class_field_count, 0));
            Lua.createtable(L, 0, 1);
            if (creator != null)
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lua.lua_pushstring(L, "__call");
                translator.PushCSFunction(L, creator);
                Lua.rawset(L, -3);
            }
            Lua.createtable(L, 0, Math.Max(static_getter_count, 0));
            Lua.createtable(L, 0, Math.Max(static_setter_count, 0));
        }

        /// <summary>
        /// Gives the class table its metatable and puts it under CS.&lt;namespace&gt;.&lt;Name&gt;
        /// (nested types: the outer type's name is a path step). A table already standing at that
        /// path (for instance one made for a nested type registered first) has its entries merged
        /// into the class table. Pops the four tables.
        /// </summary>
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            int top = Lua.gettop(L);
            int cls = top - 3;
            Lua.checkstack(L, 8);
            Lua.pushvalue(L, top - 2);
            Lua.setmetatable(L, cls);

            string[] path = type.FullName.Replace('+', '.').Split('.');
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, translator.CsTableRef);
            for (int i = 0; i < path.Length - 1; i++)
            {
                Lua.lua_pushstring(L, path[i]);
                if (Lua.rawget(L, -2) != (int)LuaTypes.LUA_TTABLE)
                {
                    Lua.pop(L, 1);
                    Lua.createtable(L, 0, 0);
                    Lua.lua_pushstring(L, path[i]);
                    Lua.pushvalue(L, -2);
                    Lua.rawset(L, -4);
                }
                Lua.copy(L, -1, -2);
                Lua.pop(L, 1);
            }
            string name = path[path.Length - 1];
            Lua.lua_pushstring(L, name);
            if (Lua.rawget(L, -2) == (int)LuaTypes.LUA_TTABLE && Lua.rawequal(L, -1, cls) == 0)
            {
                MergeInto(L, Lua.gettop(L), cls);
            }
            Lua.pop(L, 1);
            Lua.lua_pushstring(L, name);
            Lua.pushvalue(L, cls);
            Lua.rawset(L, -3);
            Lua.settop(L, top - 4);
        }

        /// <summary>
        /// table[name] = func (as a Lua function) for the table at idx.
        /// </summary>
        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            int table = Lua.absindex(L, idx);
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Lua.checkstack(L, 2);
            Lua.lua_pushstring(L, name);
            translator.PushCSFunction(L, func);
            Lua.rawset(L, table);
        }

        /// <summary>
        /// table[name] = obj (pushed by the translator) for the table at idx.
        /// </summary>
        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            int table = Lua.absindex(L, idx);
            Lua.checkstack(L, 2);
            Lua.lua_pushstring(L, name);
            translator.Push(L, obj);
            Lua.rawset(L, table);
        }

        /// <summary>
        /// Copies each entry of the table at from into the table at to, unless to has the key.
        /// </summary>
        private static void MergeInto(IntPtr L, int from, int to)
        {
            Lua.pushnil(L);
            while (Lua.next(L, from) != 0)
            {
                Lua.pushvalue(L, -2);
                if (Lua.rawget(L, to) == (int)LuaTypes.LUA_TNIL)
                {
                    Lua.pop(L, 1);
                    Lua.pushvalue(L, -2);
                    Lua.pushvalue(L, -2);
                    Lua.rawset(L, to);
                }
                else
                {
                    Lua.pop(L, 1);
                }
                Lua.pop(L, 1);
            }
        }
    }
}
