/*
 * Exposes UnityEngine.Purchasing.PurchaseEventArgs to Lua with a single getter, purchasedProduct,
 * and a class table that cannot construct instances. The getter takes the event args from slot 1
 * and pushes the product through the translator's generic Push; any exception becomes a Lua error.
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
    public class UnityEnginePurchasingPurchaseEventArgsWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Counts 0, 0, 1, 0: no metamethods or methods, the one getter below and no setters.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.PurchaseEventArgs), L, translator, 0, 0, 1, 0, -1);
			
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "purchasedProduct", _g_get_purchasedProduct);
            
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.PurchaseEventArgs), L, translator, null, null, 
			    null, null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.PurchaseEventArgs), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.PurchaseEventArgs));
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.PurchaseEventArgs), L, translator);
        }


        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // Construction from Lua always fails, so these args can only reach Lua when C# code
            // passes them in.
            return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.PurchaseEventArgs does not have a constructor!");
        }
        
		
        
		
        
		
        
        
        
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_purchasedProduct(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.PurchaseEventArgs gen_to_be_invoked = (UnityEngine.Purchasing.PurchaseEventArgs)translator.FastGetCSObj(L, 1);
                // The purchased Product is pushed with the generic Push, which chooses its Lua
                // form from the runtime type; one result is returned.
                translator.Push(L, gen_to_be_invoked.purchasedProduct);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
		
		
		
		
		
    }
}
