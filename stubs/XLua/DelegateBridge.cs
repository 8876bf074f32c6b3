// Stand-in for xLua's runtime: turns a Lua function into a C# delegate of any delegate type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KLua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;

namespace XLua
{
    internal sealed class DelegateBridge
    {
        // Per delegate type, a compiled maker: bridge => (a, b, ...) => (R)bridge.Invoke(new object[] { a, b, ... }, typeof(R)).
        private static readonly Dictionary<Type, Func<DelegateBridge, Delegate>> makers = new Dictionary<Type, Func<DelegateBridge, Delegate>>();

        private static readonly MethodInfo invokeMethod = typeof(DelegateBridge).GetMethod(nameof(Invoke));

        private readonly int luaReference;

        private readonly LuaEnv luaEnv;

        private readonly Dictionary<Type, Delegate> delegates = new Dictionary<Type, Delegate>();

        internal DelegateBridge(int reference, LuaEnv luaEnv)
        {
            luaReference = reference;
            this.luaEnv = luaEnv;
        }

        ~DelegateBridge()
        {
            luaEnv.ReleaseReference(luaReference, false);
        }

        internal void PushSelf(IntPtr L)
        {
            KLua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, luaReference);
        }

        /// <summary>
        /// The delegate of the given type for this function; the same one each time it is asked for.
        /// </summary>
        internal Delegate GetDelegate(Type delegateType)
        {
            Delegate d;
            if (!delegates.TryGetValue(delegateType, out d))
            {
                d = Maker(delegateType)(this);
                delegates.Add(delegateType, d);
                luaEnv.translator.RememberBridge(d, this);
            }
            return d;
        }

        private static Func<DelegateBridge, Delegate> Maker(Type delegateType)
        {
            lock (makers)
            {
                Func<DelegateBridge, Delegate> maker;
                if (!makers.TryGetValue(delegateType, out maker))
                {
                    MethodInfo signature = delegateType.GetMethod("Invoke");
                    ParameterExpression bridge = Expression.Parameter(typeof(DelegateBridge), "bridge");
                    ParameterExpression[] parameters = signature.GetParameters()
                        .Select(p => Expression.Parameter(p.ParameterType, p.Name))
                        .ToArray();
                    Expression call = Expression.Call(bridge, invokeMethod,
                        Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))),
                        Expression.Constant(signature.ReturnType, typeof(Type)));
                    Expression body = signature.ReturnType == typeof(void) ? call : Expression.Convert(call, signature.ReturnType);
                    LambdaExpression function = Expression.Lambda(delegateType, body, parameters);
                    maker = Expression.Lambda<Func<DelegateBridge, Delegate>>(function, bridge).Compile();
                    makers.Add(delegateType, maker);
                }
                return maker;
            }
        }

        /// <summary>
        /// Calls the function with the arguments; a Lua error comes out as a LuaException.
        /// </summary>
        public object Invoke(object[] args, Type returnType)
        {
            KLua lua = luaEnv.CheckAlive();
            IntPtr L = lua.Handle;
            int top = lua.GetTop();
            try
            {
                ObjectTranslator.EnsureStack(L, args.Length + 4);
                int errorHandler = luaEnv.PushErrorHandler();
                PushSelf(L);
                foreach (object arg in args)
                {
                    luaEnv.translator.Push(L, arg);
                }
                // Only one Lua result is read, and only for the return value; ref and out
                // parameters get nothing back here, whereas xLua fills them from the function's
                // further results.
                bool hasResult = returnType != typeof(void);
                luaEnv.PCall(args.Length, hasResult ? 1 : 0, errorHandler);
                return hasResult ? luaEnv.translator.GetObject(L, -1, returnType) : null;
            }
            finally
            {
                lua.SetTop(top);
            }
        }
    }
}
