// Stand-in for xLua's runtime: the attributes that mark types and lists for xLua's code generator.
using System;

namespace XLua
{
    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public GenFlag Flag { get; private set; }

        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
            Flag = flag;
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class CSharpCallLuaAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class GCOptimizeAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class ReflectionUseAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class BlackListAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a static method that native code calls back (needed by AOT builds; nothing reads it here).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public Type DelegateType { get; private set; }

        public MonoPInvokeCallbackAttribute(Type delegateType)
        {
            DelegateType = delegateType;
        }
    }
}
