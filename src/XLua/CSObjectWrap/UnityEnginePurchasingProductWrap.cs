/*
 * Exposes UnityEngine.Purchasing.Product to Lua via xLua. __Register fills the per-instance tables
 * with two methods and six getters, then builds a class table that holds only UnderlyingSystemType
 * and whose constructor callback always raises a Lua error. Each callback looks up the translator
 * for the Lua state and takes the Product from stack slot 1. It then reads or calls one member,
 * pushes one result and returns 1. Any C# exception, including a failed cast when slot 1 holds
 * something else, becomes a Lua error carrying the exception text. No setters are registered for
 * any member.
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
    public class UnityEnginePurchasingProductWrap 
    {
        public static void __Register(IntPtr L)
        {
			// The translator is looked up per Lua state and handles every conversion between Lua
			// stack values and C# objects for the registrations below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The 0, 2, 6, 0 counts match what follows: no metamethods, two methods, six getters
			// and no setters. A new member must be registered before EndObjectRegister, with the
			// matching count raised.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.Product), L, translator, 0, 2, 6, 0, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Equals", _m_Equals);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHashCode", _m_GetHashCode);
			
			// Getters are keyed by the property name Lua uses, so reading product.receipt in Lua
			// runs _g_get_receipt with the product in slot 1.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "definition", _g_get_definition);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "metadata", _g_get_metadata);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "availableToPurchase", _g_get_availableToPurchase);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "transactionID", _g_get_transactionID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "hasReceipt", _g_get_hasReceipt);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "receipt", _g_get_receipt);
            
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.Product), L, translator, null, null, 
			    null, null, null);

            // The 1, 0, 0 counts cover the single class field registered next and no static
            // getters or setters; __CreateInstance is passed as the constructor callback.
            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.Product), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.Product));
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.Product), L, translator);
        }


        /// <summary>
        /// MonoPInvokeCallback marks this static method as a callback invoked from native Lua code,
        /// which ahead-of-time compiled platforms need for each of these functions.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // luaL_error raises the Lua error and does not return normally, so the return only
            // satisfies the int signature; Product cannot be created from Lua.
            return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.Product does not have a constructor!");
        }
        
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Equals(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    // Slot 1 is the receiver, as with a colon call such as a:Equals(b); if it is not a
			    // Product the cast throws and the catch below reports it.
			    UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
			    // Slot 2 is converted as plain object, so any Lua value is accepted and handed to
			    // Product.Equals.
			    object gen_param0 = translator.GetObject(L, 2, typeof(object));
			    
			    var gen_ret = gen_to_be_invoked.Equals( gen_param0 );
                LuaAPI.lua_pushboolean(L, gen_ret);
				
			} catch(System.Exception gen_e) {
				// Concatenating the exception calls its ToString, so the Lua message includes the
				// exception type, message and stack trace.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // The return value tells Lua how many results were pushed: here the single boolean.
            return 1;
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetHashCode(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
			    var gen_ret = gen_to_be_invoked.GetHashCode(  );
                LuaAPI.xlua_pushinteger(L, gen_ret);
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        
        
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_definition(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
                // definition goes through the generic Push, which picks the Lua form from the
                // value's runtime type, unlike the typed pushes used by the bool and string
                // getters below.
                translator.Push(L, gen_to_be_invoked.definition);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_metadata(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.metadata);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_availableToPurchase(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.availableToPurchase);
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
                UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
                // transactionID and receipt are strings and go straight onto the stack as Lua
                // strings, without the translator.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.transactionID);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_hasReceipt(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.hasReceipt);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_receipt(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Product gen_to_be_invoked = (UnityEngine.Purchasing.Product)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.receipt);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
		
		
		
		
		
		
    }
}
