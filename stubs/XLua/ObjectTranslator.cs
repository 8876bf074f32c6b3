// Stand-in for xLua's runtime: moves values between C# and Lua and builds the tables through which Lua sees C# types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KLua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaStatus = KeraLua.LuaStatus;
using LuaType = KeraLua.LuaType;

namespace XLua
{
    public partial class ObjectTranslator
    {
        // Every C# function Lua can call is one native entry point (Dispatch) with the function's
        // number as upvalue; the list keeps the delegates alive for as long as the process runs.
        private static readonly KeraLua.LuaFunction dispatcher = Dispatch;

        private static readonly List<LuaDLL.lua_CSFunction> csFunctions = new List<LuaDLL.lua_CSFunction>();

        private static readonly Dictionary<LuaDLL.lua_CSFunction, int> csFunctionIds = new Dictionary<LuaDLL.lua_CSFunction, int>();

        private static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        private static readonly HashSet<string> expandedAssemblies = new HashSet<string>();

        internal readonly LuaEnv luaEnv;

        private readonly List<object> objects = new List<object>();

        private readonly Stack<int> freeIds = new Stack<int>();

        private readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(new IdentityComparer());

        private readonly Dictionary<Type, int> typeMetaRefs = new Dictionary<Type, int>();

        private readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();

        private readonly Dictionary<Type, Action<IntPtr>> delayLoaders = new Dictionary<Type, Action<IntPtr>>();

        private readonly HashSet<Type> loadedWrappers = new HashSet<Type>();

        private readonly Dictionary<IntPtr, WeakReference<DelegateBridge>> bridges = new Dictionary<IntPtr, WeakReference<DelegateBridge>>();

        private readonly ConditionalWeakTable<Delegate, DelegateBridge> bridgeOfDelegate = new ConditionalWeakTable<Delegate, DelegateBridge>();

        // Registry references to the helpers that the init script returns, and to shared metamethods.
        private int wrapRef, lazyRef, objMetaRef, classMetaRef, cacheRef, gcRef, toStringRef, eqRef;

        internal int msghRef, getRef, setRef;

        internal ObjectTranslator(LuaEnv luaEnv)
        {
            this.luaEnv = luaEnv;
        }

        /// <summary>
        /// Links a type to its generated wrapper; the wrapper's __Register runs the first time Lua
        /// reaches the type (as CS.Namespace.Type or through an object of the type).
        /// </summary>
        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            delayLoaders[type] = loader;
        }

        #region C# functions

        private static int Dispatch(IntPtr L)
        {
            try
            {
                LuaDLL.lua_CSFunction function;
                int id = (int)KLua.FromIntPtr(L).ToInteger(KLua.UpValueIndex(1));
                lock (csFunctions)
                {
                    function = csFunctions[id];
                }
                return function(L);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e.InnerException);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        internal static void PushRawCSFunction(IntPtr L, LuaDLL.lua_CSFunction function)
        {
            int id;
            lock (csFunctions)
            {
                if (!csFunctionIds.TryGetValue(function, out id))
                {
                    id = csFunctions.Count;
                    csFunctions.Add(function);
                    csFunctionIds.Add(function, id);
                }
            }
            KLua lua = KLua.FromIntPtr(L);
            lua.PushInteger(id);
            lua.PushCClosure(dispatcher, 1);
        }

        /// <summary>
        /// Pushes a Lua function that calls the C# function and turns its luaL_error result into a Lua error.
        /// </summary>
        internal void PushCSFunction(IntPtr L, LuaDLL.lua_CSFunction function)
        {
            KLua lua = EnsureStack(L, 4);
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            PushRawCSFunction(L, function);
            Call(lua, 1, 1);
        }

        /// <summary>
        /// Calls a helper of the init script under pcall: no Lua error may unwind through C# frames.
        /// </summary>
        internal static void Call(KLua lua, int nargs, int nresults)
        {
            if (lua.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string message = LuaDLL.Lua.lua_tostring(lua.Handle, -1);
                lua.Pop(1);
                throw new LuaException(message);
            }
        }

        /// <summary>
        /// Makes room for n more values: the Lua API does not check, and building a type's tables
        /// nests (base types first).
        /// </summary>
        internal static KLua EnsureStack(IntPtr L, int n)
        {
            KLua lua = KLua.FromIntPtr(L);
            if (!lua.CheckStack(n))
            {
                throw new LuaException("Lua stack overflow");
            }
            return lua;
        }

        #endregion

        #region Setup

        internal void Init(KLua lua)
        {
            IntPtr L = lua.Handle;
            if (lua.LoadString(InitScript, "=xlua_init") != LuaStatus.OK)
            {
                throw new LuaException(LuaDLL.Lua.lua_tostring(L, -1));
            }
            lua.PushLightUserData(LuaDLL.Lua.ErrorMarker);
            PushRawCSFunction(L, FindTypeFunction);
            PushRawCSFunction(L, LoadModuleFunction);
            Call(lua, 3, 1);
            wrapRef = FieldRef(lua, "wrap");
            lazyRef = FieldRef(lua, "lazy");
            objMetaRef = FieldRef(lua, "obj_meta");
            classMetaRef = FieldRef(lua, "class_meta");
            cacheRef = FieldRef(lua, "cache");
            msghRef = FieldRef(lua, "msgh");
            getRef = FieldRef(lua, "get");
            setRef = FieldRef(lua, "set");
            lua.Pop(1);
            gcRef = FunctionRef(L, GcMeta);
            toStringRef = FunctionRef(L, ToStringMeta);
            eqRef = FunctionRef(L, EqMeta);
            PushCSFunction(L, CastFunction);
            lua.SetGlobal("cast");
        }

        private static int FieldRef(KLua lua, string name)
        {
            lua.GetField(-1, name);
            return lua.Ref(LuaRegistry.Index);
        }

        private int FunctionRef(IntPtr L, LuaDLL.lua_CSFunction function)
        {
            PushCSFunction(L, function);
            return KLua.FromIntPtr(L).Ref(LuaRegistry.Index);
        }

        // Helpers in Lua: the closure that raises a C# function's error, the member lookup of objects
        // and class tables, the CS namespace tree and the searcher that asks the LuaEnv's loaders.
        private const string InitScript = @"
local MARK, find_type, load_module = ...
local error, select, rawget, rawset, type, tostring, setmetatable = error, select, rawget, rawset, type, tostring, setmetatable
local traceback = debug.traceback

local function check(...)
    if (...) == MARK then
        error((select(2, ...)), 2)
    end
    return ...
end

local function wrap(f)
    return function(...)
        return check(f(...))
    end
end

find_type = wrap(find_type)
load_module = wrap(load_module)

local function lazy(resolve, methods, getters, setters)
    local mt = {__index = function(t, k)
        if type(k) ~= 'string' then return nil end
        resolve(methods, getters, setters, k)
        return rawget(t, k)
    end}
    setmetatable(methods, mt)
    setmetatable(getters, mt)
    setmetatable(setters, mt)
end

local function obj_meta(meta, methods, getters, setters, base, indexer, newindexer, name)
    local base_index, base_newindex
    if base then
        base_index, base_newindex = base.__index, base.__newindex
    end
    meta.__index = function(obj, k)
        local m = methods[k]
        if m then return m end
        local g = getters[k]
        if g then return g(obj) end
        if indexer and type(k) == 'number' then return indexer(obj, k) end
        if base_index then return base_index(obj, k) end
        return nil
    end
    meta.__newindex = function(obj, k, v)
        local s = setters[k]
        if s then s(obj, v) return end
        if newindexer and type(k) == 'number' then newindexer(obj, k, v) return end
        if base_newindex then return base_newindex(obj, k, v) end
        error('cannot set ' .. tostring(k) .. ' of ' .. name, 2)
    end
end

local function class_meta(cls, meta, sgetters, ssetters, static_index, static_newindex)
    meta.__index = function(t, k)
        local g = sgetters[k]
        if g then return g() end
        return static_index(t, k)
    end
    meta.__newindex = function(t, k, v)
        local s = ssetters[k]
        if s then s(v) return end
        return static_newindex(t, k, v)
    end
    setmetatable(cls, meta)
end

local function namespace(path)
    return setmetatable({}, {__index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = path and (path .. '.' .. k) or k
        local v = find_type(full)
        if v == nil then v = namespace(full) end
        rawset(t, k, v)
        return v
    end})
end

CS = namespace(nil)

function typeof(cls)
    return cls.UnderlyingSystemType
end

table.insert(package.searchers, 2, load_module)

return {
    wrap = wrap,
    lazy = lazy,
    obj_meta = obj_meta,
    class_meta = class_meta,
    cache = setmetatable({}, {__mode = 'v'}),
    msgh = function(e)
        if type(e) ~= 'string' then e = tostring(e) end
        return traceback(e, 2)
    end,
    get = function(t, k) return t[k] end,
    set = function(t, k, v) t[k] = v end,
}
";

        #endregion

        #region Objects

        private sealed class IdentityComparer : IEqualityComparer<object>
        {
            // Enum values are keyed by value (so one value has one userdata), everything else by reference.
            public new bool Equals(object x, object y)
            {
                return x is Enum ? x.Equals(y) : ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return obj is Enum ? obj.GetHashCode() : RuntimeHelpers.GetHashCode(obj);
            }
        }

        private int AddObject(object obj)
        {
            if (freeIds.Count > 0)
            {
                int id = freeIds.Pop();
                objects[id] = obj;
                return id;
            }
            objects.Add(obj);
            return objects.Count - 1;
        }

        private void ReleaseObject(int id)
        {
            if (id < 0 || id >= objects.Count)
            {
                return;
            }
            object obj = objects[id];
            objects[id] = null;
            freeIds.Push(id);
            int mapped;
            if (obj != null && reverseMap.TryGetValue(obj, out mapped) && mapped == id)
            {
                reverseMap.Remove(obj);
            }
        }

        /// <summary>
        /// The id of the C# object in the userdata at index, or -1 when the value is not one.
        /// </summary>
        private int GetObjectId(KLua lua, int index)
        {
            if (lua.Type(index) != LuaType.UserData)
            {
                return -1;
            }
            index = lua.AbsIndex(index);
            if (!lua.GetMetaTable(index))
            {
                return -1;
            }
            lua.PushLightUserData(LuaDLL.Lua.ErrorMarker);
            lua.RawGet(-2);
            bool ours = lua.ToBoolean(-1);
            lua.Pop(2);
            return ours ? Marshal.ReadInt32(lua.ToUserData(index)) : -1;
        }

        private object GetCSObject(KLua lua, int index)
        {
            int id = GetObjectId(lua, index);
            return id >= 0 && id < objects.Count ? objects[id] : null;
        }

        private void PushObject(IntPtr L, object obj)
        {
            KLua lua = EnsureStack(L, 8);
            Type type = obj.GetType();
            bool cached = !type.IsValueType || type.IsEnum;
            int id;
            if (cached && reverseMap.TryGetValue(obj, out id))
            {
                lua.RawGetInteger(LuaRegistry.Index, cacheRef);
                if (lua.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                // The userdata is being collected; the object gets a new one (and a new id).
                lua.Pop(2);
                reverseMap.Remove(obj);
            }
            id = AddObject(obj);
            IntPtr block = lua.NewUserData(4);
            Marshal.WriteInt32(block, id);
            PushTypeMetatable(L, type);
            lua.SetMetaTable(-2);
            if (cached)
            {
                reverseMap[obj] = id;
                lua.RawGetInteger(LuaRegistry.Index, cacheRef);
                lua.PushCopy(-2);
                lua.RawSetInteger(-2, id);
                lua.Pop(1);
            }
        }

        #endregion

        #region Push and get values

        public void Push(IntPtr L, object o)
        {
            KLua lua = EnsureStack(L, 2);
            switch (o)
            {
                case null:
                    lua.PushNil();
                    return;
                case string s:
                    LuaDLL.Lua.lua_pushstring(L, s);
                    return;
                case bool b:
                    lua.PushBoolean(b);
                    return;
                case int i:
                    lua.PushInteger(i);
                    return;
                case long l:
                    lua.PushInteger(l);
                    return;
                case uint ui:
                    lua.PushInteger(ui);
                    return;
                case ulong ul:
                    lua.PushInteger((long)ul);
                    return;
                case short sh:
                    lua.PushInteger(sh);
                    return;
                case ushort us:
                    lua.PushInteger(us);
                    return;
                case byte by:
                    lua.PushInteger(by);
                    return;
                case sbyte sb:
                    lua.PushInteger(sb);
                    return;
                case char c:
                    lua.PushInteger(c);
                    return;
                case float f:
                    lua.PushNumber(f);
                    return;
                case double d:
                    lua.PushNumber(d);
                    return;
                // A decimal becomes a Lua number here, so digits beyond double precision are lost;
                // xLua keeps a decimal whole in a userdata.
                case decimal m:
                    lua.PushNumber((double)m);
                    return;
                case byte[] bytes:
                    lua.PushBuffer(bytes);
                    return;
                case IntPtr p:
                    lua.PushLightUserData(p);
                    return;
                case LuaTable table:
                    table.PushSelf(L);
                    return;
            }
            DelegateBridge bridge;
            if (o is Delegate && bridgeOfDelegate.TryGetValue((Delegate)o, out bridge))
            {
                // A delegate made from a Lua function goes back as that function.
                bridge.PushSelf(L);
                return;
            }
            PushObject(L, o);
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            v = (T)GetObject(L, index, typeof(T));
        }

        /// <summary>
        /// The C# object in the userdata at index, or null when the value is not one.
        /// </summary>
        public object FastGetCSObj(IntPtr L, int index)
        {
            return GetCSObject(KLua.FromIntPtr(L), index);
        }

        /// <summary>
        /// Stores a changed copy of a value type back into the userdata at index.
        /// </summary>
        public void Update(IntPtr L, int index, object obj)
        {
            int id = GetObjectId(KLua.FromIntPtr(L), index);
            if (id >= 0)
            {
                objects[id] = obj;
            }
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return MatchScore(KLua.FromIntPtr(L), index, typeof(T)) >= 0;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            KLua lua = KLua.FromIntPtr(L);
            switch (lua.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return null;
                case LuaType.Function:
                    return (T)(object)GetBridge(lua, index).GetDelegate(typeof(T));
                case LuaType.UserData:
                    T d = GetCSObject(lua, index) as T;
                    if (d != null)
                    {
                        return d;
                    }
                    break;
            }
            throw new InvalidCastException("cannot convert " + TypeName(lua, index) + " to " + typeof(T));
        }

        /// <summary>
        /// The values from index to the top of the stack as an array (for a params parameter).
        /// </summary>
        public T[] GetParams<T>(IntPtr L, int index)
        {
            int top = KLua.FromIntPtr(L).GetTop();
            T[] result = new T[Math.Max(0, top - index + 1)];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (T)GetObject(L, index + i, typeof(T));
            }
            return result;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            KLua lua = EnsureStack(L, 4);
            index = lua.AbsIndex(index);
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            Type nullable = Nullable.GetUnderlyingType(type);
            Type target = nullable ?? type;
            switch (lua.Type(index))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return type.IsValueType && nullable == null ? Activator.CreateInstance(type) : null;
                case LuaType.Boolean:
                    if (target == typeof(bool) || type == typeof(object))
                    {
                        return lua.ToBoolean(index);
                    }
                    break;
                case LuaType.Number:
                    object number = ConvertNumber(lua, index, target);
                    if (number != null)
                    {
                        return number;
                    }
                    break;
                case LuaType.String:
                    if (type == typeof(string) || type == typeof(object))
                    {
                        return LuaDLL.Lua.lua_tostring(L, index);
                    }
                    if (type == typeof(byte[]))
                    {
                        return LuaDLL.Lua.lua_tobytes(L, index);
                    }
                    if (target.IsEnum)
                    {
                        return Enum.Parse(target, LuaDLL.Lua.lua_tostring(L, index));
                    }
                    if (target == typeof(char))
                    {
                        string s = LuaDLL.Lua.lua_tostring(L, index);
                        return s.Length > 0 ? s[0] : '\0';
                    }
                    break;
                case LuaType.Table:
                    object converted = ConvertTable(lua, index, type);
                    if (converted != null)
                    {
                        return converted;
                    }
                    break;
                case LuaType.Function:
                    if (IsDelegateType(type))
                    {
                        return GetBridge(lua, index).GetDelegate(type);
                    }
                    // A Lua function read as object gives null here; xLua gives a LuaFunction that
                    // can call it.
                    if (type == typeof(object))
                    {
                        return null;
                    }
                    break;
                case LuaType.UserData:
                    object obj = GetCSObject(lua, index);
                    if (obj != null)
                    {
                        if (type.IsInstanceOfType(obj))
                        {
                            return obj;
                        }
                        if (obj is IConvertible && (target.IsEnum || IsNumeric(target)))
                        {
                            return target.IsEnum ? Enum.ToObject(target, Convert.ToInt64(obj)) : Convert.ChangeType(obj, target);
                        }
                    }
                    break;
                case LuaType.LightUserData:
                    if (target == typeof(IntPtr) || type == typeof(object))
                    {
                        return lua.ToUserData(index);
                    }
                    break;
                case LuaType.Thread:
                    if (type == typeof(object))
                    {
                        return null;
                    }
                    break;
            }
            throw new InvalidCastException("cannot convert " + TypeName(lua, index) + " to " + type);
        }

        private static string TypeName(KLua lua, int index)
        {
            return "a Lua " + lua.TypeName(lua.Type(index));
        }

        internal static bool IsDelegateType(Type type)
        {
            return typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) && type != typeof(MulticastDelegate);
        }

        private static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                case TypeCode.Char:
                    return !t.IsEnum;
                default:
                    return false;
            }
        }

        private static bool IsIntegral(Type t)
        {
            TypeCode code = Type.GetTypeCode(t);
            return IsNumeric(t) && code != TypeCode.Single && code != TypeCode.Double && code != TypeCode.Decimal;
        }

        /// <summary>
        /// A Lua number as the target type (fractions cut towards zero for integers); null when the
        /// target is not a number type.
        /// </summary>
        private static object ConvertNumber(KLua lua, int index, Type target)
        {
            bool isInteger = lua.IsInteger(index);
            double d = lua.ToNumber(index);
            long l = isInteger ? lua.ToInteger(index) : (long)d;
            if (target == typeof(object) || target == typeof(ValueType))
            {
                return isInteger ? (object)l : d;
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, l);
            }
            switch (Type.GetTypeCode(target))
            {
                case TypeCode.SByte: return (sbyte)l;
                case TypeCode.Byte: return (byte)l;
                case TypeCode.Int16: return (short)l;
                case TypeCode.UInt16: return (ushort)l;
                case TypeCode.Int32: return (int)l;
                case TypeCode.UInt32: return (uint)l;
                case TypeCode.Int64: return l;
                case TypeCode.UInt64: return (ulong)l;
                case TypeCode.Char: return (char)l;
                case TypeCode.Single: return isInteger ? (float)l : (float)d;
                case TypeCode.Double: return isInteger ? (double)l : d;
                case TypeCode.Decimal: return isInteger ? (decimal)l : (decimal)d;
                case TypeCode.String: return LuaDLL.Lua.lua_tostring(lua.Handle, index);
            }
            return null;
        }

        /// <summary>
        /// A Lua table as a LuaTable, an array, a list, a dictionary or a struct filled by field name;
        /// null when the type is none of these.
        /// </summary>
        private object ConvertTable(KLua lua, int index, Type type)
        {
            IntPtr L = lua.Handle;
            if (type == typeof(LuaTable) || type == typeof(object))
            {
                lua.PushCopy(index);
                return new LuaTable(lua.Ref(LuaRegistry.Index), luaEnv);
            }
            if (type.IsArray && type.GetArrayRank() == 1)
            {
                Type elementType = type.GetElementType();
                int length = (int)lua.RawLen(index);
                Array array = Array.CreateInstance(elementType, length);
                for (int i = 0; i < length; i++)
                {
                    lua.RawGetInteger(index, i + 1);
                    try
                    {
                        array.SetValue(GetObject(L, -1, elementType), i);
                    }
                    finally
                    {
                        lua.Pop(1);
                    }
                }
                return array;
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                Type[] arguments = type.GetGenericArguments();
                if (IsListDefinition(definition))
                {
                    IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(arguments));
                    int length = (int)lua.RawLen(index);
                    for (int i = 1; i <= length; i++)
                    {
                        lua.RawGetInteger(index, i);
                        try
                        {
                            list.Add(GetObject(L, -1, arguments[0]));
                        }
                        finally
                        {
                            lua.Pop(1);
                        }
                    }
                    return list;
                }
                if (IsDictionaryDefinition(definition))
                {
                    IDictionary dictionary = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(arguments));
                    lua.PushNil();
                    while (lua.Next(index))
                    {
                        try
                        {
                            dictionary[GetObject(L, -2, arguments[0])] = GetObject(L, -1, arguments[1]);
                        }
                        catch
                        {
                            lua.Pop(2);
                            throw;
                        }
                        lua.Pop(1);
                    }
                    return dictionary;
                }
            }
            if (IsStruct(type))
            {
                object value = Activator.CreateInstance(type);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    lua.PushString(field.Name);
                    try
                    {
                        if (lua.RawGet(index) != LuaType.Nil)
                        {
                            field.SetValue(value, GetObject(L, -1, field.FieldType));
                        }
                    }
                    finally
                    {
                        lua.Pop(1);
                    }
                }
                return value;
            }
            return null;
        }

        /// <summary>
        /// How well the Lua value at index fits the type: -1 not at all, 0 only as object, 1 with a
        /// conversion, 2 exactly. Overload choice takes the candidate with the highest sum.
        /// </summary>
        internal int MatchScore(KLua lua, int index, Type type)
        {
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            Type nullable = Nullable.GetUnderlyingType(type);
            Type target = nullable ?? type;
            bool isObject = type == typeof(object);
            switch (lua.Type(index))
            {
                case LuaType.Nil:
                    return !type.IsValueType || nullable != null ? 1 : -1;
                case LuaType.Boolean:
                    return target == typeof(bool) ? 2 : isObject ? 0 : -1;
                case LuaType.Number:
                    if (IsNumeric(target))
                    {
                        return lua.IsInteger(index) == IsIntegral(target) ? 2 : 1;
                    }
                    return target.IsEnum ? 1 : isObject || type == typeof(ValueType) ? 0 : -1;
                case LuaType.String:
                    return type == typeof(string) ? 2 : type == typeof(byte[]) ? 1 : isObject ? 0 : -1;
                case LuaType.Table:
                    if (type == typeof(LuaTable))
                    {
                        return 2;
                    }
                    if (isObject)
                    {
                        return 0;
                    }
                    return IsTableConvertible(type) ? 1 : -1;
                case LuaType.Function:
                    return IsDelegateType(type) ? 2 : -1;
                case LuaType.UserData:
                    object obj = GetCSObject(lua, index);
                    if (obj == null)
                    {
                        return -1;
                    }
                    if (obj.GetType() == target)
                    {
                        return 2;
                    }
                    if (isObject)
                    {
                        return 0;
                    }
                    if (type.IsInstanceOfType(obj))
                    {
                        return 1;
                    }
                    return obj is Enum && (IsIntegral(target) || target.IsEnum) ? 0 : -1;
                case LuaType.LightUserData:
                    return target == typeof(IntPtr) ? 2 : isObject ? 0 : -1;
                default:
                    return -1;
            }
        }

        private static bool IsTableConvertible(Type type)
        {
            if (type.IsArray)
            {
                return type.GetArrayRank() == 1;
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                return IsListDefinition(definition) || IsDictionaryDefinition(definition);
            }
            return IsStruct(type);
        }

        private static bool IsListDefinition(Type definition)
        {
            return definition == typeof(List<>) || definition == typeof(IList<>) || definition == typeof(ICollection<>)
                || definition == typeof(IEnumerable<>) || definition == typeof(IReadOnlyList<>) || definition == typeof(IReadOnlyCollection<>);
        }

        private static bool IsDictionaryDefinition(Type definition)
        {
            return definition == typeof(Dictionary<,>) || definition == typeof(IDictionary<,>) || definition == typeof(IReadOnlyDictionary<,>);
        }

        /// <summary>
        /// A struct that a table fills field by field.
        /// </summary>
        private static bool IsStruct(Type type)
        {
            return type.IsValueType && !type.IsPrimitive && !type.IsEnum && Nullable.GetUnderlyingType(type) == null;
        }

        #endregion

        #region Delegates

        private DelegateBridge GetBridge(KLua lua, int index)
        {
            IntPtr pointer = lua.ToPointer(index);
            WeakReference<DelegateBridge> weak;
            DelegateBridge bridge;
            if (bridges.TryGetValue(pointer, out weak) && weak.TryGetTarget(out bridge))
            {
                return bridge;
            }
            lua.PushCopy(index);
            bridge = new DelegateBridge(lua.Ref(LuaRegistry.Index), luaEnv);
            bridges[pointer] = new WeakReference<DelegateBridge>(bridge);
            return bridge;
        }

        internal void RememberBridge(Delegate d, DelegateBridge bridge)
        {
            bridgeOfDelegate.AddOrUpdate(d, bridge);
        }

        internal void ForgetDeadBridges()
        {
            List<IntPtr> dead = null;
            foreach (KeyValuePair<IntPtr, WeakReference<DelegateBridge>> pair in bridges)
            {
                DelegateBridge bridge;
                if (!pair.Value.TryGetTarget(out bridge))
                {
                    (dead ?? (dead = new List<IntPtr>())).Add(pair.Key);
                }
            }
            if (dead != null)
            {
                foreach (IntPtr pointer in dead)
                {
                    bridges.Remove(pointer);
                }
            }
        }

        #endregion

        #region Type metatables and class tables

        private bool TryLoadWrapper(IntPtr L, Type type)
        {
            Action<IntPtr> loader;
            if (!delayLoaders.TryGetValue(type, out loader) || !loadedWrappers.Add(type))
            {
                return false;
            }
            KLua lua = KLua.FromIntPtr(L);
            int top = lua.GetTop();
            try
            {
                loader(L);
            }
            finally
            {
                lua.SetTop(top);
            }
            return true;
        }

        /// <summary>
        /// Pushes the metatable of the objects of a type: its wrapper's if it has one, else one that
        /// reaches its public members by reflection. Either falls back to the base type's.
        /// </summary>
        internal void PushTypeMetatable(IntPtr L, Type type)
        {
            int reference;
            if (!typeMetaRefs.TryGetValue(type, out reference))
            {
                if (!TryLoadWrapper(L, type) || !typeMetaRefs.TryGetValue(type, out reference))
                {
                    reference = BuildReflectionMeta(L, type);
                }
            }
            KLua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        private int BuildReflectionMeta(IntPtr L, Type type)
        {
            KLua lua = EnsureStack(L, 12);
            for (int i = 0; i < 4; i++)
            {
                lua.NewTable();
            }
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, lazyRef);
            PushCSFunction(L, ReflectionWrap.InstanceResolver(type));
            lua.PushCopy(top - 2);
            lua.PushCopy(top - 1);
            lua.PushCopy(top);
            Call(lua, 4, 0);
            return FinishObjectMeta(L, type, type.BaseType, true);
        }

        /// <summary>
        /// Completes the metatable, method, getter and setter tables on top of the stack (as
        /// Utils.BeginObjectRegister leaves them), pops them and returns the metatable's reference.
        /// </summary>
        internal int FinishObjectMeta(IntPtr L, Type type, Type baseType, bool reflected)
        {
            KLua lua = EnsureStack(L, 12);
            int setters = lua.GetTop();
            int meta = setters - 3;
            lua.RawGetInteger(LuaRegistry.Index, objMetaRef);
            for (int i = meta; i <= setters; i++)
            {
                lua.PushCopy(i);
            }
            if (baseType != null)
            {
                PushTypeMetatable(L, baseType);
            }
            else
            {
                lua.PushNil();
            }
            bool isList = reflected && (type.IsArray || typeof(IList).IsAssignableFrom(type));
            if (isList)
            {
                PushCSFunction(L, ReflectionWrap.ListGetFunction);
                PushCSFunction(L, ReflectionWrap.ListSetFunction);
            }
            else
            {
                lua.PushNil();
                lua.PushNil();
            }
            lua.PushString(type.FullName ?? type.Name);
            Call(lua, 8, 0);

            SetMetaFunction(lua, meta, "__gc", gcRef);
            SetMetaFunction(lua, meta, "__tostring", toStringRef);
            SetMetaFunction(lua, meta, "__eq", eqRef);
            if (reflected)
            {
                if (typeof(ICollection).IsAssignableFrom(type))
                {
                    SetMetaFunction(lua, meta, "__len", ReflectionWrap.LengthFunction);
                }
                if (IsDelegateType(type))
                {
                    SetMetaFunction(lua, meta, "__call", ReflectionWrap.DelegateCallFunction);
                }
                foreach (KeyValuePair<string, string> op in ReflectionWrap.Operators)
                {
                    if (type.GetMethods(BindingFlags.Public | BindingFlags.Static).Any(m => m.Name == op.Value))
                    {
                        SetMetaFunction(lua, meta, op.Key, ReflectionWrap.MethodFunction(type, op.Value, true));
                    }
                }
            }
            // The marker as a key tells the metatables of C# objects from others (see GetObjectId).
            lua.PushLightUserData(LuaDLL.Lua.ErrorMarker);
            lua.PushBoolean(true);
            lua.RawSet(meta);

            lua.PushCopy(meta);
            int reference = lua.Ref(LuaRegistry.Index);
            typeMetaRefs[type] = reference;
            lua.SetTop(meta - 1);
            return reference;
        }

        private void SetMetaFunction(KLua lua, int meta, string name, int functionRef)
        {
            lua.PushString(name);
            if (lua.RawGet(meta) == LuaType.Nil)
            {
                lua.PushString(name);
                lua.RawGetInteger(LuaRegistry.Index, functionRef);
                lua.RawSet(meta);
            }
            lua.Pop(1);
        }

        private void SetMetaFunction(KLua lua, int meta, string name, LuaDLL.lua_CSFunction function)
        {
            lua.PushString(name);
            PushCSFunction(lua.Handle, function);
            lua.RawSet(meta);
        }

        /// <summary>
        /// Pushes the class table of a type (what CS.Namespace.Type gives): its wrapper's if it has
        /// one, else one that reaches its static members and constructors by reflection.
        /// </summary>
        internal void PushClassTable(IntPtr L, Type type)
        {
            int reference;
            if (!classRefs.TryGetValue(type, out reference))
            {
                if (!TryLoadWrapper(L, type) || !classRefs.TryGetValue(type, out reference))
                {
                    reference = BuildReflectionClass(L, type);
                }
            }
            KLua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        private int BuildReflectionClass(IntPtr L, Type type)
        {
            KLua lua = EnsureStack(L, 10);
            for (int i = 0; i < 4; i++)
            {
                lua.NewTable();
            }
            int top = lua.GetTop();
            lua.PushString("__call");
            PushCSFunction(L, ReflectionWrap.ConstructorFunction(type));
            lua.RawSet(top - 2);
            lua.PushString("UnderlyingSystemType");
            Push(L, type);
            lua.RawSet(top - 3);
            return FinishClass(L, type);
        }

        /// <summary>
        /// Completes the class table, its metatable, static getter and static setter tables on top of
        /// the stack (as Utils.BeginClassRegister leaves them), pops them and returns the class
        /// table's reference. Static members the tables lack are looked up by reflection.
        /// </summary>
        internal int FinishClass(IntPtr L, Type type)
        {
            KLua lua = EnsureStack(L, 10);
            int top = lua.GetTop();
            int cls = top - 3;
            lua.RawGetInteger(LuaRegistry.Index, classMetaRef);
            for (int i = cls; i <= top; i++)
            {
                lua.PushCopy(i);
            }
            PushCSFunction(L, ReflectionWrap.StaticIndexer(type));
            PushCSFunction(L, ReflectionWrap.StaticNewIndexer(type));
            Call(lua, 6, 0);
            lua.PushCopy(cls);
            int reference = lua.Ref(LuaRegistry.Index);
            classRefs[type] = reference;
            lua.SetTop(cls - 1);
            return reference;
        }

        internal static Type FindType(string name)
        {
            lock (typesByName)
            {
                Type type;
                if (typesByName.TryGetValue(name, out type))
                {
                    return type;
                }
                // An assembly is loaded only when code first needs it, so the assemblies that the
                // loaded ones reference are loaded too before a name is given up.
                for (bool loadedMore = true; loadedMore; loadedMore = LoadReferencedAssemblies())
                {
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        type = assembly.GetType(name, false);
                        if (type != null && type.IsPublic)
                        {
                            typesByName[name] = type;
                            return type;
                        }
                    }
                }
                return null;
            }
        }

        private static bool LoadReferencedAssemblies()
        {
            bool loadedMore = false;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || !expandedAssemblies.Add(assembly.FullName))
                {
                    continue;
                }
                foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
                {
                    if (AppDomain.CurrentDomain.GetAssemblies().Any(a => AssemblyName.ReferenceMatchesDefinition(reference, a.GetName())))
                    {
                        continue;
                    }
                    try
                    {
                        Assembly.Load(reference);
                        loadedMore = true;
                    }
                    catch (Exception)
                    {
                        // A reference that cannot be loaded holds no type Lua can reach.
                    }
                }
            }
            return loadedMore;
        }

        #endregion

        #region Functions called from the init script and metamethods

        private static int FindTypeFunction(IntPtr L)
        {
            Type type = FindType(LuaDLL.Lua.lua_tostring(L, 1));
            if (type == null)
            {
                return 0;
            }
            ObjectTranslatorPool.Instance.Find(L).PushClassTable(L, type);
            return 1;
        }

        private static int LoadModuleFunction(IntPtr L)
        {
            return ObjectTranslatorPool.Instance.Find(L).luaEnv.LoadModule(L);
        }

        private static int GcMeta(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            KLua lua = KLua.FromIntPtr(L);
            if (translator != null && lua.Type(1) == LuaType.UserData)
            {
                translator.ReleaseObject(Marshal.ReadInt32(lua.ToUserData(1)));
            }
            return 0;
        }

        private static int ToStringMeta(IntPtr L)
        {
            object obj = ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            LuaDLL.Lua.lua_pushstring(L, obj == null ? "null" : obj.ToString());
            return 1;
        }

        private static int EqMeta(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object a = translator.FastGetCSObj(L, 1);
            object b = translator.FastGetCSObj(L, 2);
            LuaDLL.Lua.lua_pushboolean(L, a == null ? b == null : a.Equals(b));
            return 1;
        }

        #endregion
    }
}
