// Stand-in for the XLua runtime: moves values between C# and Lua, handing on to the Lua 5.4
// library that the NuGet package KeraLua 1.4.11 ships.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// One per LuaEnv. C# objects travel as userdata holding an int id into this translator's
    /// object table. A weak Lua table caches id → userdata, so an object pushed again while its
    /// userdata lives is the same userdata (value types such as enum values match by value,
    /// reference types by reference). When a userdata is collected its __gc only queues the id;
    /// the queue is settled at the start of the next object push, and an id is freed once every
    /// userdata made for it has been collected.
    /// </summary>
    public class ObjectTranslator
    {
        private const string HelperSource = """
            local marker = ...
            local rawequal, error, select, tostring, setmetatable = rawequal, error, select, tostring, setmetatable
            local concat = table.concat
            local H = {}
            H.cache = setmetatable({}, { __mode = "v" })
            H.funcs = {}
            H.metas = {}
            local function pass(...)
                if select("#", ...) > 0 and rawequal((...), marker) then
                    error((select(2, ...)), 0)
                end
                return ...
            end
            function H.wrap(cf)
                return function(...)
                    return pass(cf(...))
                end
            end
            function H.objmeta(meta, methods, getters, setters, typename, gc, tostr)
                if meta.__index == nil then
                    meta.__index = function(obj, key)
                        local m = methods[key]
                        if m ~= nil then
                            return m
                        end
                        local g = getters[key]
                        if g ~= nil then
                            return g(obj)
                        end
                        return nil
                    end
                end
                if meta.__newindex == nil then
                    meta.__newindex = function(obj, key, value)
                        local s = setters[key]
                        if s == nil then
                            error("cannot set " .. tostring(key) .. ": " .. typename .. " has no such writable member", 2)
                        end
                        s(obj, value)
                    end
                end
                if meta.__tostring == nil then
                    meta.__tostring = tostr
                end
                meta.__gc = gc
                H.metas[meta] = true
            end
            function H.print(write)
                return function(...)
                    local n = select("#", ...)
                    local parts = {}
                    for i = 1, n do
                        parts[i] = tostring((select(i, ...)))
                    end
                    write(concat(parts, "\t", 1, n))
                end
            end
            function H.get(t, k)
                return t[k]
            end
            function H.set(t, k, v)
                t[k] = v
            end
            return H
            """;

        private static readonly lua_CSFunction gcFunction = CollectUserdata;
        private static readonly lua_CSFunction toStringFunction = UserdataToString;
        private static readonly lua_CSFunction writeFunction = WriteLine;

        private readonly IntPtr mainState;
        private readonly List<object> objects = new List<object>();
        private readonly List<int> liveCounts = new List<int>();
        private readonly Stack<int> freeIds = new Stack<int>();
        private readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(new ObjectKeyComparer());
        private readonly List<int> pendingFrees = new List<int>();
        private readonly Dictionary<Type, int> typeMetas = new Dictionary<Type, int>();
        private readonly Dictionary<Type, int> resolvedMetas = new Dictionary<Type, int>();
        private readonly Dictionary<DelegateKey, Delegate> delegates = new Dictionary<DelegateKey, Delegate>();
        private readonly Dictionary<Delegate, int> delegateFunctions = new Dictionary<Delegate, int>();
        private int cacheRef;
        private int funcsRef;
        private int metasRef;
        private int wrapRef;
        private int objmetaRef;
        private int printRef;
        private int getRef;
        private int setRef;
        private int defaultMetaRef;
        private int csRef;

        internal IntPtr MainState
        {
            get { return mainState; }
        }

        internal bool Disposed { get; set; }

        internal int CsTableRef
        {
            get { return csRef; }
        }

        internal ObjectTranslator(IntPtr L)
        {
            mainState = L;
            // Id 0 is never used, so a zeroed userdata never names an object.
            objects.Add(null);
            liveCounts.Add(0);
        }

        /// <summary>
        /// null → nil; string, bool, numbers (integral types as integers, float/double/decimal as
        /// numbers); LuaTable → its table; IntPtr → light userdata; a delegate made from a Lua
        /// function → that function; any other object (enums and structs included) → userdata.
        /// </summary>
        public void Push(IntPtr L, object o)
        {
            if (o == null)
            {
                Lua.pushnil(L);
                return;
            }
            string s = o as string;
            if (s != null)
            {
                Lua.lua_pushstring(L, s);
                return;
            }
            if (o is bool)
            {
                Lua.pushboolean(L, (bool)o ? 1 : 0);
                return;
            }
            LuaTable table = o as LuaTable;
            if (table != null)
            {
                table.PushSelf(L);
                return;
            }
            if (o is IntPtr)
            {
                Lua.pushlightuserdata(L, (IntPtr)o);
                return;
            }
            Type type = o.GetType();
            if (type.IsPrimitive)
            {
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.SByte:
                    case TypeCode.Byte:
                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                    case TypeCode.Int64:
                    case TypeCode.Char:
                        Lua.pushinteger(L, Convert.ToInt64(o));
                        return;
                    case TypeCode.UInt64:
                        Lua.pushinteger(L, unchecked((long)(ulong)o));
                        return;
                    case TypeCode.Single:
                    case TypeCode.Double:
                        Lua.pushnumber(L, Convert.ToDouble(o));
                        return;
                }
            }
            if (o is decimal)
            {
                Lua.pushnumber(L, (double)(decimal)o);
                return;
            }
            Delegate del = o as Delegate;
            int functionRef;
            if (del != null && delegateFunctions.TryGetValue(del, out functionRef))
            {
                Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, functionRef);
                return;
            }
            PushObject(L, o);
        }

        /// <summary>
        /// The C# object a userdata made by this translator holds; null for any other value.
        /// </summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            if (Lua.type(L, index) != (int)LuaTypes.LUA_TUSERDATA)
            {
                return null;
            }
            int id = UserdataId(L, index);
            return id > 0 && id < objects.Count ? objects[id] : null;
        }

        /// <summary>
        /// The value at index converted to type: nil → null; numbers to any numeric or enum type;
        /// strings (also to byte[]); booleans; light userdata to IntPtr; userdata → its object if
        /// it is a type; a Lua sequence → an array of the element type (each element converted
        /// the same way); a table → LuaTable (for LuaTable or object); a function → a delegate of
        /// a delegate type. A value that does not convert gives null.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            if (type == null)
            {
                type = typeof(object);
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            int idx = Lua.absindex(L, index);
            switch ((LuaTypes)Lua.type(L, idx))
            {
                case LuaTypes.LUA_TNUMBER:
                    if (target == typeof(object))
                    {
                        return Lua.isinteger(L, idx) != 0 ? (object)Lua.ToLong(L, idx) : Lua.lua_tonumber(L, idx);
                    }
                    if (target == typeof(string))
                    {
                        return Lua.lua_tostring(L, idx);
                    }
                    return ToNumber(L, idx, target);
                case LuaTypes.LUA_TSTRING:
                    if (target == typeof(string) || target == typeof(object))
                    {
                        return Lua.lua_tostring(L, idx);
                    }
                    if (target == typeof(byte[]))
                    {
                        return Lua.lua_tobytes(L, idx);
                    }
                    return ToNumber(L, idx, target);
                case LuaTypes.LUA_TBOOLEAN:
                    if (target == typeof(bool) || target == typeof(object))
                    {
                        return Lua.toboolean(L, idx) != 0;
                    }
                    return null;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    if (target == typeof(IntPtr) || target == typeof(object))
                    {
                        return Lua.touserdata(L, idx);
                    }
                    return null;
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, idx);
                    if (o == null || target.IsInstanceOfType(o))
                    {
                        return o;
                    }
                    if (o is Enum && IsNumeric(target))
                    {
                        return Convert.ChangeType(o, target);
                    }
                    return null;
                case LuaTypes.LUA_TTABLE:
                    if (target.IsArray)
                    {
                        return ToArray(L, idx, target);
                    }
                    if (target == typeof(LuaTable) || target == typeof(object))
                    {
                        Lua.pushvalue(L, idx);
                        return new LuaTable(Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX), this);
                    }
                    return null;
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(Delegate).IsAssignableFrom(target))
                    {
                        return GetDelegate(L, idx, target);
                    }
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A delegate of type T that calls the Lua function at index; null for nil or any other
        /// non-function. The same function gives the same delegate instance for the same T.
        /// </summary>
        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return GetDelegate(L, index, typeof(T)) as T;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        /// <summary>
        /// True when the value at index converts to T: nil for reference and nullable types, a
        /// number for numeric and enum types, a string for string and byte[], a boolean for bool,
        /// light userdata for IntPtr, a userdata holding a T, a table for arrays and LuaTable, a
        /// function for delegate types (and anything but a function for object).
        /// </summary>
        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        internal bool Assignable(IntPtr L, int index, Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            Type target = underlying ?? type;
            switch ((LuaTypes)Lua.type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return !type.IsValueType || underlying != null;
                case LuaTypes.LUA_TNUMBER:
                    return target == typeof(object) || IsNumeric(target) || target.IsEnum;
                case LuaTypes.LUA_TSTRING:
                    return target == typeof(object) || target == typeof(string) || target == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN:
                    return target == typeof(object) || target == typeof(bool);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return target == typeof(object) || target == typeof(IntPtr);
                case LuaTypes.LUA_TUSERDATA:
                    object o = FastGetCSObj(L, index);
                    return o != null && target.IsInstanceOfType(o);
                case LuaTypes.LUA_TTABLE:
                    return target == typeof(object) || target == typeof(LuaTable) || target.IsArray;
                case LuaTypes.LUA_TFUNCTION:
                    return typeof(Delegate).IsAssignableFrom(target);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Loads the Lua-side helpers, replaces print and creates the global CS table.
        /// </summary>
        internal void Init()
        {
            IntPtr L = mainState;
            byte[] source = System.Text.Encoding.UTF8.GetBytes(HelperSource);
            if (Lua.loadbufferx(L, source, (UIntPtr)source.Length, "=xlua_helpers", IntPtr.Zero) != Lua.LUA_OK)
            {
                throw new LuaException(PopError(L));
            }
            Lua.pushlightuserdata(L, Lua.ErrorMarker);
            PCall(L, 1, 1);
            cacheRef = RefField(L, "cache");
            funcsRef = RefField(L, "funcs");
            metasRef = RefField(L, "metas");
            wrapRef = RefField(L, "wrap");
            objmetaRef = RefField(L, "objmeta");
            printRef = RefField(L, "print");
            getRef = RefField(L, "get");
            setRef = RefField(L, "set");
            Lua.pop(L, 1);

            Lua.createtable(L, 0, 0);
            Lua.createtable(L, 0, 0);
            Lua.createtable(L, 0, 0);
            Lua.createtable(L, 0, 0);
            defaultMetaRef = FinishMeta(L, "opaque C# object");

            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, Lua.LUA_RIDX_GLOBALS);
            Lua.lua_pushstring(L, "print");
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, printRef);
            PushCSFunction(L, writeFunction);
            PCall(L, 1, 1);
            Lua.rawset(L, -3);
            Lua.lua_pushstring(L, "CS");
            Lua.createtable(L, 0, 0);
            Lua.pushvalue(L, -1);
            csRef = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            Lua.rawset(L, -3);
            Lua.pop(L, 1);
        }

        /// <summary>
        /// Pushes func as a Lua function: the C closure inside a Lua wrapper that turns an error
        /// result into error(message, 0).
        /// </summary>
        internal void PushCSFunction(IntPtr L, lua_CSFunction func)
        {
            Lua.checkstack(L, 3);
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, wrapRef);
            CSFunctionBridge.PushRaw(L, func);
            PCall(L, 1, 1);
        }

        /// <summary>
        /// Finishes the four tables BeginObjectRegister pushed (meta, methods, getters, setters),
        /// pops them and returns a registry reference to the metatable.
        /// </summary>
        internal int FinishMeta(IntPtr L, string typeName)
        {
            int top = Lua.gettop(L);
            Lua.checkstack(L, 10);
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, objmetaRef);
            Lua.pushvalue(L, top - 3);
            Lua.pushvalue(L, top - 2);
            Lua.pushvalue(L, top - 1);
            Lua.pushvalue(L, top);
            Lua.lua_pushstring(L, typeName);
            PushCSFunction(L, gcFunction);
            PushCSFunction(L, toStringFunction);
            PCall(L, 7, 0);
            Lua.pushvalue(L, top - 3);
            int reference = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            Lua.settop(L, top - 4);
            return reference;
        }

        internal void RegisterTypeMeta(Type type, int reference)
        {
            typeMetas[type] = reference;
            resolvedMetas.Clear();
        }

        /// <summary>
        /// Runs the function under the nargs arguments on top through lua_pcall; a Lua error pops
        /// the message and becomes a LuaException.
        /// </summary>
        internal void PCall(IntPtr L, int nargs, int nresults)
        {
            if (Lua.pcall(L, nargs, nresults) != Lua.LUA_OK)
            {
                throw new LuaException(PopError(L));
            }
        }

        internal static string PopError(IntPtr L)
        {
            string message = Lua.lua_tostring(L, -1);
            if (message == null)
            {
                string typeName = ((LuaTypes)Lua.type(L, -1)).ToString().Substring("LUA_T".Length).ToLowerInvariant();
                message = "(error object is a " + typeName + " value)";
            }
            Lua.pop(L, 1);
            return message;
        }

        /// <summary>
        /// t[key] = value, honouring metamethods (run in protected mode).
        /// </summary>
        internal void TableSet(int tableRef, object key, object value)
        {
            IntPtr L = CheckState();
            int top = Lua.gettop(L);
            try
            {
                Lua.checkstack(L, 4);
                Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, setRef);
                Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, tableRef);
                Push(L, key);
                Push(L, value);
                PCall(L, 3, 0);
            }
            finally
            {
                Lua.settop(L, top);
            }
        }

        /// <summary>
        /// t[key] converted to type, honouring metamethods (run in protected mode).
        /// </summary>
        internal object TableGet(int tableRef, object key, Type type)
        {
            IntPtr L = CheckState();
            int top = Lua.gettop(L);
            try
            {
                Lua.checkstack(L, 3);
                Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, getRef);
                Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, tableRef);
                Push(L, key);
                PCall(L, 2, 1);
                return GetObject(L, -1, type);
            }
            finally
            {
                Lua.settop(L, top);
            }
        }

        /// <summary>
        /// Calls the function held by reference with args; returns its first result converted to
        /// returnType (null returnType: no result wanted).
        /// </summary>
        internal object CallFunction(int reference, object[] args, Type returnType)
        {
            IntPtr L = CheckState();
            int top = Lua.gettop(L);
            try
            {
                if (Lua.checkstack(L, args.Length + 2) == 0)
                {
                    throw new LuaException("stack overflow calling a Lua function");
                }
                Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
                for (int i = 0; i < args.Length; i++)
                {
                    Push(L, args[i]);
                }
                PCall(L, args.Length, returnType == null ? 0 : 1);
                if (returnType == null)
                {
                    return null;
                }
                object result = GetObject(L, -1, returnType);
                if (result == null && returnType.IsValueType)
                {
                    result = Activator.CreateInstance(returnType);
                }
                return result;
            }
            finally
            {
                Lua.settop(L, top);
            }
        }

        internal IntPtr CheckState()
        {
            if (Disposed)
            {
                throw new ObjectDisposedException("LuaEnv");
            }
            return mainState;
        }

        internal object GetDelegate(IntPtr L, int index, Type type)
        {
            if (Lua.type(L, index) != (int)LuaTypes.LUA_TFUNCTION || !typeof(Delegate).IsAssignableFrom(type))
            {
                return null;
            }
            int reference = FunctionRef(L, Lua.absindex(L, index));
            DelegateKey key = new DelegateKey(reference, type);
            Delegate del;
            if (!delegates.TryGetValue(key, out del))
            {
                del = LuaFunctionDelegate.Create(this, reference, type);
                delegates.Add(key, del);
                delegateFunctions[del] = reference;
            }
            return del;
        }

        private static unsafe int CollectUserdata(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IntPtr p = Lua.touserdata(L, 1);
            if (translator != null && p != IntPtr.Zero)
            {
                translator.pendingFrees.Add(*(int*)p);
            }
            return 0;
        }

        private static int UserdataToString(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object o = translator == null ? null : translator.FastGetCSObj(L, 1);
            Lua.lua_pushstring(L, o == null ? "null" : o.ToString() ?? "");
            return 1;
        }

        private static int WriteLine(IntPtr L)
        {
            Console.Out.WriteLine(Lua.lua_tostring(L, 1));
            return 0;
        }

        private static bool IsNumeric(Type type)
        {
            if (type.IsEnum)
            {
                return false;
            }
            TypeCode code = Type.GetTypeCode(type);
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        private static int RefField(IntPtr L, string name)
        {
            Lua.lua_pushstring(L, name);
            Lua.rawget(L, -2);
            return Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        }

        private static object ToNumber(IntPtr L, int idx, Type target)
        {
            int isnum;
            double number = Lua.tonumberx(L, idx, out isnum);
            if (isnum == 0)
            {
                return null;
            }
            long integer = Lua.ToLong(L, idx);
            if (target.IsEnum)
            {
                return Enum.ToObject(target, integer);
            }
            unchecked
            {
                switch (Type.GetTypeCode(target))
                {
                    case TypeCode.SByte:
                        return (sbyte)integer;
                    case TypeCode.Byte:
                        return (byte)integer;
                    case TypeCode.Int16:
                        return (short)integer;
                    case TypeCode.UInt16:
                        return (ushort)integer;
                    case TypeCode.Int32:
                        return (int)integer;
                    case TypeCode.UInt32:
                        return (uint)integer;
                    case TypeCode.Int64:
                        return integer;
                    case TypeCode.UInt64:
                        return (ulong)integer;
                    case TypeCode.Single:
                        return (float)number;
                    case TypeCode.Double:
                        return number;
                    case TypeCode.Decimal:
                        return (decimal)number;
                    default:
                        return null;
                }
            }
        }

        private Array ToArray(IntPtr L, int idx, Type arrayType)
        {
            Type elementType = arrayType.GetElementType();
            int length = (int)Lua.rawlen(L, idx);
            Array array = Array.CreateInstance(elementType, length);
            Lua.checkstack(L, 2);
            for (int i = 0; i < length; i++)
            {
                Lua.rawgeti(L, idx, i + 1);
                object element = GetObject(L, -1, elementType);
                Lua.pop(L, 1);
                if (element != null)
                {
                    array.SetValue(element, i);
                }
            }
            return array;
        }

        /// <summary>
        /// The registry reference of the function at idx; one per function, kept in the funcs
        /// table (function → reference) for the LuaEnv's life.
        /// </summary>
        private int FunctionRef(IntPtr L, int idx)
        {
            Lua.checkstack(L, 4);
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, funcsRef);
            Lua.pushvalue(L, idx);
            int reference;
            if (Lua.rawget(L, -2) == (int)LuaTypes.LUA_TNUMBER)
            {
                reference = (int)Lua.ToLong(L, -1);
                Lua.pop(L, 2);
                return reference;
            }
            Lua.pop(L, 1);
            Lua.pushvalue(L, idx);
            reference = Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            Lua.pushvalue(L, idx);
            Lua.pushinteger(L, reference);
            Lua.rawset(L, -3);
            Lua.pop(L, 1);
            return reference;
        }

        private unsafe void PushObject(IntPtr L, object o)
        {
            SettleFrees();
            Lua.checkstack(L, 4);
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, cacheRef);
            int id;
            if (objectIds.TryGetValue(o, out id))
            {
                if (Lua.rawgeti(L, -1, id) == (int)LuaTypes.LUA_TUSERDATA)
                {
                    Lua.copy(L, -1, -2);
                    Lua.pop(L, 1);
                    return;
                }
                Lua.pop(L, 1);
            }
            else
            {
                id = AddObject(o);
            }
            IntPtr p = Lua.newuserdatauv(L, (UIntPtr)sizeof(int), 0);
            *(int*)p = id;
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, MetaRefFor(o.GetType()));
            Lua.setmetatable(L, -2);
            liveCounts[id]++;
            Lua.pushvalue(L, -1);
            Lua.rawseti(L, -3, id);
            Lua.copy(L, -1, -2);
            Lua.pop(L, 1);
        }

        private int AddObject(object o)
        {
            int id;
            if (freeIds.Count > 0)
            {
                id = freeIds.Pop();
                objects[id] = o;
                liveCounts[id] = 0;
            }
            else
            {
                id = objects.Count;
                objects.Add(o);
                liveCounts.Add(0);
            }
            objectIds[o] = id;
            return id;
        }

        /// <summary>
        /// Settles the ids queued by __gc: an id is freed when no userdata made for it is left.
        /// Lua drops a finalized userdata from the weak cache before its __gc runs, so a later push
        /// of the same object makes a new userdata, counted separately.
        /// </summary>
        private void SettleFrees()
        {
            if (pendingFrees.Count == 0)
            {
                return;
            }
            int[] ids = pendingFrees.ToArray();
            pendingFrees.Clear();
            foreach (int id in ids)
            {
                if (id <= 0 || id >= objects.Count || liveCounts[id] <= 0)
                {
                    continue;
                }
                liveCounts[id]--;
                if (liveCounts[id] == 0)
                {
                    objectIds.Remove(objects[id]);
                    objects[id] = null;
                    freeIds.Push(id);
                }
            }
        }

        /// <summary>
        /// The registered metatable of the type or its nearest registered base type, then of a
        /// registered interface it implements, else the shared opaque-handle metatable.
        /// </summary>
        private int MetaRefFor(Type type)
        {
            int reference;
            if (resolvedMetas.TryGetValue(type, out reference))
            {
                return reference;
            }
            reference = defaultMetaRef;
            bool found = false;
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (typeMetas.TryGetValue(t, out reference))
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                reference = defaultMetaRef;
                foreach (Type face in type.GetInterfaces())
                {
                    int faceRef;
                    if (typeMetas.TryGetValue(face, out faceRef))
                    {
                        reference = faceRef;
                        break;
                    }
                }
            }
            resolvedMetas[type] = reference;
            return reference;
        }

        /// <summary>
        /// The id inside a userdata whose metatable is one of this translator's; 0 otherwise.
        /// </summary>
        private unsafe int UserdataId(IntPtr L, int index)
        {
            int idx = Lua.absindex(L, index);
            Lua.checkstack(L, 3);
            if (Lua.getmetatable(L, idx) == 0)
            {
                return 0;
            }
            Lua.rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, metasRef);
            Lua.pushvalue(L, -2);
            Lua.rawget(L, -2);
            bool ours = Lua.toboolean(L, -1) != 0;
            Lua.pop(L, 3);
            if (!ours)
            {
                return 0;
            }
            return *(int*)Lua.touserdata(L, idx);
        }

        private struct DelegateKey : IEquatable<DelegateKey>
        {
            public readonly int Reference;
            public readonly Type Type;

            public DelegateKey(int reference, Type type)
            {
                Reference = reference;
                Type = type;
            }

            public bool Equals(DelegateKey other)
            {
                return Reference == other.Reference && Type == other.Type;
            }

            public override bool Equals(object obj)
            {
                return obj is DelegateKey && Equals((DelegateKey)obj);
            }

            public override int GetHashCode()
            {
                return Reference * 397 ^ Type.GetHashCode();
            }
        }

        /// <summary>
        /// Value types (boxed enums, structs) match by value, reference types by reference.
        /// </summary>
        private class ObjectKeyComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                if (x.GetType().IsValueType)
                {
                    return x.Equals(y);
                }
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return obj.GetType().IsValueType ? obj.GetHashCode() : RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
