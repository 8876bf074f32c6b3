/*
 * Lets Lua drive an in-app purchase store controller: starting purchases, fetching additional
 * products, confirming pending purchases and reading the products property. __Register installs
 * three methods and one getter on the instance metatable. The class table holds only
 * UnderlyingSystemType and a constructor that always errors. InitiatePurchase is the only member
 * with several C# overloads, so its wrapper chooses one by argument count and Lua types. The other
 * callbacks read their arguments at fixed slots without checking them, and every callback turns a
 * C# exception into a Lua error.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingIStoreControllerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 3, 1, 0 match three methods, one getter and no setters, so products is
			// read-only from Lua.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.IStoreController), L, translator, 0, 3, 1, 0);
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitiatePurchase", _m_InitiatePurchase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "FetchAdditionalProducts", _m_FetchAdditionalProducts);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ConfirmPendingPurchase", _m_ConfirmPendingPurchase);
			
			
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "products", _g_get_products);
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.IStoreController), L, translator, null, null, null,  null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.IStoreController), L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.IStoreController));
			
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.IStoreController), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
		    return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.IStoreController does not have a constructor!");
        }
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitiatePurchase(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
			
            
            
            // The stack size includes the receiver, so a count of 2 means one argument and a count
            // of 3 means two arguments.
            int gen_param_count = LuaAPI.lua_gettop(L);
		    try {
            UnityEngine.Purchasing.IStoreController gen_to_be_invoked = (UnityEngine.Purchasing.IStoreController)translator.FastGetCSObj(L, 1);
            
            // The tests run in order and the first match wins. A value accepted both as a Product
            // and as a string-or-nil goes to the Product overload because that overload is tried
            // first.
            if(gen_param_count == 2&& translator.Assignable<UnityEngine.Purchasing.Product>(L, 2)) 
            {
                UnityEngine.Purchasing.Product product = (UnityEngine.Purchasing.Product)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.Product));
                
                gen_to_be_invoked.InitiatePurchase( product );
                
                
                
                return 0;
            }
            // For example, controller:InitiatePurchase("gem_100") has a count of 2 and fails the
            // Product test because slot 2 is a Lua string, so it calls the productId overload.
            if(gen_param_count == 2&&(LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
            {
                string productId = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.InitiatePurchase( productId );
                
                
                
                return 0;
            }
            // Two arguments: a Product followed by a string or nil payload.
            if(gen_param_count == 3&& translator.Assignable<UnityEngine.Purchasing.Product>(L, 2)&&(LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                UnityEngine.Purchasing.Product product = (UnityEngine.Purchasing.Product)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.Product));
                string developerPayload = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.InitiatePurchase( product, developerPayload );
                
                
                
                return 0;
            }
            // Two string-or-nil arguments select the overload that takes a productId and a
            // developerPayload.
            if(gen_param_count == 3&&(LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&(LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string productId = LuaAPI.lua_tostring(L, 2);
                string developerPayload = LuaAPI.lua_tostring(L, 3);
                
                gen_to_be_invoked.InitiatePurchase( productId, developerPayload );
                
                
                
                return 0;
            }
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any other shape ends here with a Lua error, for example no arguments, three
            // arguments, or a number in slot 2.
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.Purchasing.IStoreController.InitiatePurchase!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FetchAdditionalProducts(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IStoreController gen_to_be_invoked = (UnityEngine.Purchasing.IStoreController)translator.FastGetCSObj(L, 1);
			
			
                {
                    // No type test is made here. GetObject converts slot 2, and the cast throws if
                    // the result is some other non-null type, which the catch then reports as a
                    // Lua error.
                    System.Collections.Generic.HashSet<UnityEngine.Purchasing.ProductDefinition> additionalProducts = (System.Collections.Generic.HashSet<UnityEngine.Purchasing.ProductDefinition>)translator.GetObject(L, 2, typeof(System.Collections.Generic.HashSet<UnityEngine.Purchasing.ProductDefinition>));
                    // The Lua functions in slots 3 and 4 become the success and failure delegates,
                    // and the failure delegate receives an InitializationFailureReason value.
                    System.Action successCallback = translator.GetDelegate<System.Action>(L, 3);
                    System.Action<UnityEngine.Purchasing.InitializationFailureReason> failCallback = translator.GetDelegate<System.Action<UnityEngine.Purchasing.InitializationFailureReason>>(L, 4);
                    
                    gen_to_be_invoked.FetchAdditionalProducts( additionalProducts, successCallback, failCallback );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ConfirmPendingPurchase(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IStoreController gen_to_be_invoked = (UnityEngine.Purchasing.IStoreController)translator.FastGetCSObj(L, 1);
			
			
                {
                    // The Product in slot 2 is passed straight through without an Assignable
                    // check, unlike in InitiatePurchase.
                    UnityEngine.Purchasing.Product product = (UnityEngine.Purchasing.Product)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.Product));
                    
                    gen_to_be_invoked.ConfirmPendingPurchase( product );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_products(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
            
			    UnityEngine.Purchasing.IStoreController gen_to_be_invoked = (UnityEngine.Purchasing.IStoreController)translator.FastGetCSObj(L, 1);
			    // Push hands the products value to Lua through the translator, and the 1 returned
			    // after the try reports that single result.
			    translator.Push(L, gen_to_be_invoked.products);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
