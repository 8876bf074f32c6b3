/*
 * Exposes UnityEngine.Purchasing.PurchaseFailedEventArgs to Lua with three getters and no methods
 * or setters, and refuses construction from Lua. Each getter reads the args from slot 1 and pushes
 * one value. The product goes through generic Push, the failure reason through a push method
 * specific to its type, and the message as a string. A C# exception in any getter, such as a wrong
 * type in slot 1, becomes a Lua error with the exception text.
 */
#pragma warning disable CS0219
#pragma warning disable CS0105
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using UnityEngine;
using UnityEngine.Purchasing;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingPurchaseFailedEventArgsWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Counts 0, 0, 3, 0 match the three getters registered below.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs), L, translator, 0, 0, 3, 0, -1);
			
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "purchasedProduct", _g_get_purchasedProduct);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "reason", _g_get_reason);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "message", _g_get_message);
            
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs), L, translator, null, null, 
			    null, null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs));
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs), L, translator);
        }


        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // Always raises a Lua error, so these args can only reach Lua from C#.
            return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.PurchaseFailedEventArgs does not have a constructor!");
        }
        
		
        
		
        
		
        
        
        
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_purchasedProduct(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.PurchaseFailedEventArgs gen_to_be_invoked = (UnityEngine.Purchasing.PurchaseFailedEventArgs)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.purchasedProduct);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_reason(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.PurchaseFailedEventArgs gen_to_be_invoked = (UnityEngine.Purchasing.PurchaseFailedEventArgs)translator.FastGetCSObj(L, 1);
                // reason uses the translator's dedicated
                // PushUnityEnginePurchasingPurchaseFailureReason rather than generic Push, so the
                // value goes through the conversion set up for that enum type.
                translator.PushUnityEnginePurchasingPurchaseFailureReason(L, gen_to_be_invoked.reason);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_message(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.PurchaseFailedEventArgs gen_to_be_invoked = (UnityEngine.Purchasing.PurchaseFailedEventArgs)translator.FastGetCSObj(L, 1);
                // message goes straight onto the stack as a Lua string, with no translator
                // involved.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.message);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
		
		
		
		
		
    }
}
