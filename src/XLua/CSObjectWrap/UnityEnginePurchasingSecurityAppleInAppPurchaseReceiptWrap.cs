/*
 * Exposes UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt to Lua with eight getters and
 * no methods or setters. Its class table can create instances: __CreateInstance returns a new
 * receipt when called with no arguments, and raises a Lua error for any other argument count.
 * Getters read the receipt from slot 1 and push one value each, with the push chosen by member
 * type. quantity goes out as a Lua integer, the identifier fields as strings, and the four date
 * fields through the translator's generic Push. Exceptions become Lua errors carrying the
 * exception text.
 */
#pragma warning disable CS0219
#pragma warning disable CS0105
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using UnityEngine;
using UnityEngine.Purchasing.Security;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingSecurityAppleInAppPurchaseReceiptWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Counts 0, 0, 8, 0 match the eight getters registered below; no setters are
			// registered, so this wrapper gives Lua no way to assign the receipt's fields.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt), L, translator, 0, 0, 8, 0, -1);
			
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "quantity", _g_get_quantity);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "productID", _g_get_productID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "transactionID", _g_get_transactionID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "originalTransactionIdentifier", _g_get_originalTransactionIdentifier);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "purchaseDate", _g_get_purchaseDate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "originalPurchaseDate", _g_get_originalPurchaseDate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "subscriptionExpirationDate", _g_get_subscriptionExpirationDate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cancellationDate", _g_get_cancellationDate);
            
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt), L, translator, null, null, 
			    null, null, null);

            // One class field, UnderlyingSystemType, and no static getters or setters; here
            // __CreateInstance builds real instances.
            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt));
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt), L, translator);
        }


        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				// Slot 1 is not an argument, as the constructors in this document read their
				// arguments from slot 2 on, so a top of 1 means Lua passed none. A call with one
				// argument gives a top of 2 and falls through to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					var gen_ret = new UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt();
					// The new receipt goes back through generic Push as the single result.
					translator.Push(L, gen_ret);
                    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
                // An exception from the constructor or from Push becomes a Lua error with its
                // text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when arguments were given; luaL_error raises and does not return
            // normally.
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt constructor!");
            
        }
        
		
        
		
        
		
        
        
        
		
		
		
		
		
		/// <summary>
		/// Each getter follows the same pattern: cast slot 1, read one property, push it, return 1;
		/// a non-receipt in slot 1 fails the cast and is reported through the catch.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_quantity(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                // quantity is pushed with xlua_pushinteger, so Lua sees an integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.quantity);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_productID(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                // productID, transactionID and originalTransactionIdentifier are strings pushed
                // directly, without the translator.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.productID);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_transactionID(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.transactionID);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_originalTransactionIdentifier(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.originalTransactionIdentifier);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_purchaseDate(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                // The date members go through generic Push, which chooses the Lua form from the
                // value's runtime type instead of a typed push like the strings above.
                translator.Push(L, gen_to_be_invoked.purchaseDate);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_originalPurchaseDate(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.originalPurchaseDate);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_subscriptionExpirationDate(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.subscriptionExpirationDate);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cancellationDate(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt gen_to_be_invoked = (UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cancellationDate);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
		
		
		
		
		
    }
}
