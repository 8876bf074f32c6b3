/*
 * Registers the purchasing store-extension interface with Lua as a type with no members. The
 * instance metatable is empty, and the class table holds only UnderlyingSystemType. Its
 * constructor hook exists only to raise an error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingIStoreExtensionWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.IStoreExtension), L, translator, 0, 0, 0, 0);
			
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.IStoreExtension), L, translator, null, null, null,  null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.IStoreExtension), L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.IStoreExtension));
			
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.IStoreExtension), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
		    // Constructing an interface from Lua is always rejected with this error.
		    return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.IStoreExtension does not have a constructor!");
        }
		
		
		
		
		
		
		
		
		
		
    }
}
