/*
 * Registers the purchasing extension-provider interface with Lua, with no members of its own. The
 * instance metatable is empty, and the class table carries only UnderlyingSystemType. Lua code can
 * receive instances, for example as the third argument of OnInitialized, but cannot construct one.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingIExtensionProviderWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.IExtensionProvider), L, translator, 0, 0, 0, 0);
			
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.IExtensionProvider), L, translator, null, null, null,  null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.IExtensionProvider), L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.IExtensionProvider));
			
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.IExtensionProvider), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
		    // Calling the class as a constructor always raises a Lua error, since an interface has
		    // no constructor.
		    return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.IExtensionProvider does not have a constructor!");
        }
		
		
		
		
		
		
		
		
		
		
    }
}
