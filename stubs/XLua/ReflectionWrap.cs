// Stand-in for xLua's runtime: reaches the public members of types that have no generated wrapper by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using KLua = KeraLua.Lua;

namespace XLua
{
    internal static class ReflectionWrap
    {
        private const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.Instance;

        private const BindingFlags StaticFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        // Lua metamethods that a type's operator methods provide.
        internal static readonly KeyValuePair<string, string>[] Operators =
        {
            new KeyValuePair<string, string>("__add", "op_Addition"),
            new KeyValuePair<string, string>("__sub", "op_Subtraction"),
            new KeyValuePair<string, string>("__mul", "op_Multiply"),
            new KeyValuePair<string, string>("__div", "op_Division"),
            new KeyValuePair<string, string>("__lt", "op_LessThan"),
            new KeyValuePair<string, string>("__le", "op_LessThanOrEqual"),
        };

        internal static readonly LuaDLL.lua_CSFunction ListGetFunction = ListGet;

        internal static readonly LuaDLL.lua_CSFunction ListSetFunction = ListSet;

        internal static readonly LuaDLL.lua_CSFunction LengthFunction = Length;

        internal static readonly LuaDLL.lua_CSFunction DelegateCallFunction = DelegateCall;

        // The functions are made once per type or member, so every LuaEnv shares them.
        private static readonly Dictionary<string, LuaDLL.lua_CSFunction> cache = new Dictionary<string, LuaDLL.lua_CSFunction>();

        private static LuaDLL.lua_CSFunction Cached(string key, Func<LuaDLL.lua_CSFunction> make)
        {
            lock (cache)
            {
                LuaDLL.lua_CSFunction function;
                if (!cache.TryGetValue(key, out function))
                {
                    function = make();
                    cache.Add(key, function);
                }
                return function;
            }
        }

        private static string Key(string kind, Type type, string name = null)
        {
            return kind + ":" + type.AssemblyQualifiedName + ":" + name;
        }

        internal static LuaDLL.lua_CSFunction InstanceResolver(Type type)
        {
            return Cached(Key("resolve", type), () => L => ResolveInstanceMember(L, type));
        }

        internal static LuaDLL.lua_CSFunction StaticIndexer(Type type)
        {
            return Cached(Key("sindex", type), () => L => StaticIndex(L, type));
        }

        internal static LuaDLL.lua_CSFunction StaticNewIndexer(Type type)
        {
            return Cached(Key("snewindex", type), () => L => StaticNewIndex(L, type));
        }

        internal static LuaDLL.lua_CSFunction ConstructorFunction(Type type)
        {
            return Cached(Key("ctor", type), () =>
            {
                MethodBase[] constructors = type.GetConstructors(InstanceFlags);
                return L => Invoke(L, type, ".ctor", constructors, false, true);
            });
        }

        internal static LuaDLL.lua_CSFunction MethodFunction(Type type, string name, bool isStatic)
        {
            return Cached(Key(isStatic ? "smethod" : "method", type, name), () =>
            {
                MethodBase[] methods = type.GetMethods(isStatic ? StaticFlags : InstanceFlags)
                    .Where(m => m.Name == name && !m.ContainsGenericParameters)
                    .ToArray();
                return L => Invoke(L, type, name, methods, isStatic, false);
            });
        }

        /// <summary>
        /// Fills the lazy method, getter and setter tables of a type (at 1, 2, 3) for the name at 4 with
        /// the members that the type itself declares, and false where it has none, so that the lookup
        /// goes on to the base type.
        /// </summary>
        private static int ResolveInstanceMember(IntPtr L, Type type)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            string name = LuaDLL.Lua.lua_tostring(L, 4);
            LuaDLL.lua_CSFunction method = null, getter = null, setter = null;
            MemberInfo[] declared = type.GetMember(name, InstanceFlags | BindingFlags.DeclaredOnly);
            if (declared.Any(m => m is MethodInfo && !((MethodInfo)m).ContainsGenericParameters))
            {
                method = MethodFunction(type, name, false);
            }
            else
            {
                foreach (MemberInfo member in declared)
                {
                    FieldInfo field = member as FieldInfo;
                    PropertyInfo property = member as PropertyInfo;
                    if (field != null)
                    {
                        getter = FieldGetter(field);
                        setter = field.IsInitOnly || field.IsLiteral ? null : FieldSetter(field);
                        break;
                    }
                    if (property != null && property.GetIndexParameters().Length == 0)
                    {
                        getter = property.GetGetMethod() != null ? PropertyGetter(property) : null;
                        setter = property.GetSetMethod() != null ? PropertySetter(property) : null;
                        break;
                    }
                }
            }
            SetMember(translator, L, 1, name, method);
            SetMember(translator, L, 2, name, getter);
            SetMember(translator, L, 3, name, setter);
            return 0;
        }

        private static void SetMember(ObjectTranslator translator, IntPtr L, int table, string name, LuaDLL.lua_CSFunction function)
        {
            KLua lua = KLua.FromIntPtr(L);
            lua.PushString(name);
            if (function == null)
            {
                lua.PushBoolean(false);
            }
            else
            {
                translator.PushCSFunction(L, function);
            }
            lua.RawSet(table);
        }

        private static LuaDLL.lua_CSFunction FieldGetter(FieldInfo field)
        {
            return Cached(Key("fget", field.DeclaringType, field.Name), () => L =>
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object target = Self(translator, L, field.DeclaringType);
                translator.Push(L, field.GetValue(target));
                return 1;
            });
        }

        private static LuaDLL.lua_CSFunction FieldSetter(FieldInfo field)
        {
            return Cached(Key("fset", field.DeclaringType, field.Name), () => L =>
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object target = Self(translator, L, field.DeclaringType);
                field.SetValue(target, translator.GetObject(L, 2, field.FieldType));
                return 0;
            });
        }

        private static LuaDLL.lua_CSFunction PropertyGetter(PropertyInfo property)
        {
            return Cached(Key("pget", property.DeclaringType, property.Name), () => L =>
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object target = Self(translator, L, property.DeclaringType);
                translator.Push(L, property.GetValue(target));
                return 1;
            });
        }

        private static LuaDLL.lua_CSFunction PropertySetter(PropertyInfo property)
        {
            return Cached(Key("pset", property.DeclaringType, property.Name), () => L =>
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object target = Self(translator, L, property.DeclaringType);
                property.SetValue(target, translator.GetObject(L, 2, property.PropertyType));
                return 0;
            });
        }

        private static object Self(ObjectTranslator translator, IntPtr L, Type type)
        {
            object target = translator.FastGetCSObj(L, 1);
            if (target == null || !type.IsInstanceOfType(target))
            {
                throw new ArgumentException("expected a " + type + " object as self (call methods with ':')");
            }
            return target;
        }

        /// <summary>
        /// A static member of the type for the name at 2: methods and nested types are also stored in
        /// the class table (at 1); fields and properties are read each time.
        /// </summary>
        private static int StaticIndex(IntPtr L, Type type)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            KLua lua = KLua.FromIntPtr(L);
            if (lua.Type(2) != KeraLua.LuaType.String)
            {
                return 0;
            }
            string name = LuaDLL.Lua.lua_tostring(L, 2);
            if (type.GetMethods(StaticFlags).Any(m => m.Name == name && !m.ContainsGenericParameters))
            {
                translator.PushCSFunction(L, MethodFunction(type, name, true));
            }
            else
            {
                FieldInfo field = type.GetField(name, StaticFlags);
                if (field != null)
                {
                    translator.Push(L, field.GetValue(null));
                    return 1;
                }
                PropertyInfo property = StaticProperty(type, name);
                if (property != null && property.GetGetMethod() != null)
                {
                    translator.Push(L, property.GetValue(null));
                    return 1;
                }
                Type nested = type.GetNestedType(name, BindingFlags.Public);
                if (nested == null)
                {
                    if (name == "UnderlyingSystemType")
                    {
                        translator.Push(L, type);
                        return 1;
                    }
                    return 0;
                }
                translator.PushClassTable(L, nested);
            }
            lua.PushCopy(2);
            lua.PushCopy(-2);
            lua.RawSet(1);
            return 1;
        }

        private static PropertyInfo StaticProperty(Type type, string name)
        {
            return type.GetProperties(StaticFlags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
        }

        private static int StaticNewIndex(IntPtr L, Type type)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            string name = LuaDLL.Lua.lua_tostring(L, 2);
            FieldInfo field = name == null ? null : type.GetField(name, StaticFlags);
            if (field != null && !field.IsInitOnly && !field.IsLiteral)
            {
                field.SetValue(null, translator.GetObject(L, 3, field.FieldType));
                return 0;
            }
            PropertyInfo property = name == null ? null : StaticProperty(type, name);
            if (property != null && property.GetSetMethod() != null)
            {
                property.SetValue(null, translator.GetObject(L, 3, property.PropertyType));
                return 0;
            }
            return LuaDLL.Lua.luaL_error(L, "cannot set " + name + " of " + type.FullName);
        }

        /// <summary>
        /// Calls the candidate (method or constructor) that fits the Lua arguments best; returns the
        /// result, then the values of ref and out parameters.
        /// </summary>
        private static int Invoke(IntPtr L, Type type, string name, MethodBase[] candidates, bool isStatic, bool isConstructor)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            KLua lua = KLua.FromIntPtr(L);
            int top = lua.GetTop();
            ObjectTranslator.EnsureStack(L, candidates.Length == 0 ? 2 : 2 + candidates.Max(c => c.GetParameters().Length));
            // A method on an object has self at 1; a constructor has the class table at 1.
            int first = isStatic ? 1 : 2;
            object target = isStatic || isConstructor ? null : Self(translator, L, type);
            string what = isConstructor ? type.FullName + " constructor" : type.FullName + "." + name;
            if (isConstructor && type.IsValueType && top < first)
            {
                translator.Push(L, Activator.CreateInstance(type));
                return 1;
            }
            MethodBase best = null;
            int bestScore = -1;
            foreach (MethodBase candidate in candidates)
            {
                int score = Score(translator, lua, candidate.GetParameters(), first, top);
                if (score > bestScore)
                {
                    best = candidate;
                    bestScore = score;
                }
            }
            if (best == null)
            {
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + what + "!");
            }
            ParameterInfo[] parameters = best.GetParameters();
            object[] args = Arguments(translator, L, parameters, first, top);
            object result = isConstructor ? ((ConstructorInfo)best).Invoke(args) : best.Invoke(target, args);
            int count = 0;
            if (isConstructor || ((MethodInfo)best).ReturnType != typeof(void))
            {
                translator.Push(L, result);
                count++;
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType.IsByRef)
                {
                    translator.Push(L, args[i]);
                    count++;
                }
            }
            return count;
        }

        private static bool IsOut(ParameterInfo p)
        {
            return p.ParameterType.IsByRef && p.IsOut && !p.IsIn;
        }

        private static bool IsParams(ParameterInfo[] parameters, int i)
        {
            return i == parameters.Length - 1 && parameters[i].IsDefined(typeof(ParamArrayAttribute), false);
        }

        private static int Score(ObjectTranslator translator, KLua lua, ParameterInfo[] parameters, int first, int top)
        {
            int score = 0;
            int arg = first;
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo p = parameters[i];
                if (IsOut(p))
                {
                    continue;
                }
                if (IsParams(parameters, i))
                {
                    if (arg == top && translator.MatchScore(lua, arg, p.ParameterType) > 0)
                    {
                        return score + 2;
                    }
                    Type elementType = p.ParameterType.GetElementType();
                    for (; arg <= top; arg++)
                    {
                        int s = translator.MatchScore(lua, arg, elementType);
                        if (s < 0)
                        {
                            return -1;
                        }
                        score += s;
                    }
                    return score;
                }
                if (arg > top)
                {
                    if (!p.IsOptional)
                    {
                        return -1;
                    }
                    continue;
                }
                int match = translator.MatchScore(lua, arg++, p.ParameterType);
                if (match < 0)
                {
                    return -1;
                }
                score += match;
            }
            return arg > top ? score : -1;
        }

        private static object[] Arguments(ObjectTranslator translator, IntPtr L, ParameterInfo[] parameters, int first, int top)
        {
            KLua lua = KLua.FromIntPtr(L);
            object[] args = new object[parameters.Length];
            int arg = first;
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo p = parameters[i];
                Type type = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                if (IsOut(p))
                {
                    args[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
                }
                else if (IsParams(parameters, i))
                {
                    if (arg == top && translator.MatchScore(lua, arg, type) > 0)
                    {
                        args[i] = translator.GetObject(L, arg, type);
                    }
                    else
                    {
                        Type elementType = type.GetElementType();
                        Array rest = Array.CreateInstance(elementType, Math.Max(0, top - arg + 1));
                        for (int j = 0; j < rest.Length; j++)
                        {
                            rest.SetValue(translator.GetObject(L, arg + j, elementType), j);
                        }
                        args[i] = rest;
                    }
                    arg = top + 1;
                }
                else if (arg > top)
                {
                    args[i] = p.HasDefaultValue ? p.DefaultValue : type.IsValueType ? Activator.CreateInstance(type) : null;
                }
                else
                {
                    args[i] = translator.GetObject(L, arg++, type);
                }
            }
            return args;
        }

        // obj[i] on an array or list: 0-based, as in C#.
        private static int ListGet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IList list = (IList)translator.FastGetCSObj(L, 1);
            int index = LuaDLL.Lua.xlua_tointeger(L, 2);
            if (index < 0 || index >= list.Count)
            {
                return LuaDLL.Lua.luaL_error(L, "index " + index + " is out of range (count " + list.Count + ")");
            }
            translator.Push(L, list[index]);
            return 1;
        }

        private static int ListSet(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            IList list = (IList)translator.FastGetCSObj(L, 1);
            int index = LuaDLL.Lua.xlua_tointeger(L, 2);
            if (index < 0 || index >= list.Count)
            {
                return LuaDLL.Lua.luaL_error(L, "index " + index + " is out of range (count " + list.Count + ")");
            }
            Type listType = list.GetType();
            Type elementType = listType.IsArray ? listType.GetElementType()
                : listType.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                    .Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
            list[index] = translator.GetObject(L, 3, elementType);
            return 0;
        }

        private static int Length(IntPtr L)
        {
            ICollection collection = (ICollection)ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            LuaDLL.Lua.xlua_pushinteger(L, collection.Count);
            return 1;
        }

        private static int DelegateCall(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Delegate d = (Delegate)translator.FastGetCSObj(L, 1);
            MethodInfo invoke = d.GetType().GetMethod("Invoke");
            int top = LuaDLL.Lua.lua_gettop(L);
            ParameterInfo[] parameters = invoke.GetParameters();
            if (Score(translator, KLua.FromIntPtr(L), parameters, 2, top) < 0)
            {
                return LuaDLL.Lua.luaL_error(L, "invalid arguments to " + d.GetType().FullName + "!");
            }
            object result = d.DynamicInvoke(Arguments(translator, L, parameters, 2, top));
            if (invoke.ReturnType == typeof(void))
            {
                return 0;
            }
            translator.Push(L, result);
            return 1;
        }
    }
}
