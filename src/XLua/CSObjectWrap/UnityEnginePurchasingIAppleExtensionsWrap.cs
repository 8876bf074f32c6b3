/*
 * Exposes an in-app purchasing Apple extensions object to Lua scripts through xLua. __Register
 * fills the type's instance metatable with four methods and a getter/setter pair for
 * simulateAskToBuy. It then sets up a class table whose only field is UnderlyingSystemType and
 * whose constructor always raises an error. Each bound callback reads the receiver and its
 * arguments from the Lua stack, converts them to C# values, calls the interface member, and
 * returns how many values it pushed back. Any C# exception thrown inside a callback is reported to
 * Lua as an error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingIAppleExtensionsWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            // The translator tied to this Lua state converts values in both directions. Every
            // callback below looks it up again from L instead of keeping a reference.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The trailing counts 0, 4, 1, 1 match the metamethods, methods, getters and setters
			// registered before EndObjectRegister. Keep them in step when adding or removing a
			// registration.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.IAppleExtensions), L, translator, 0, 4, 1, 1);
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshAppReceipt", _m_RefreshAppReceipt);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestoreTransactions", _m_RestoreTransactions);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RegisterPurchaseDeferredListener", _m_RegisterPurchaseDeferredListener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetApplicationUsername", _m_SetApplicationUsername);
			
			
            // simulateAskToBuy is a property, so it gets a getter entry and a setter entry under
            // the same name rather than a method entry.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "simulateAskToBuy", _g_get_simulateAskToBuy);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "simulateAskToBuy", _s_set_simulateAskToBuy);
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.IAppleExtensions), L, translator, null, null, null,  null, null);

            // The count 1 matches the single class field, UnderlyingSystemType, registered before
            // EndClassRegister.
            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.IAppleExtensions), L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.IAppleExtensions));
			
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.IAppleExtensions), L, translator);
        }
		
		/// <summary>
		/// The attribute marks the static method as a callback that native Lua code may invoke,
		/// which ahead-of-time compiled builds need for functions handed to the native library.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
		    // An interface has no constructor, so calling the class table from Lua always ends in
		    // this Lua error.
		    return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.IAppleExtensions does not have a constructor!");
        }
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshAppReceipt(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                // Slot 1 holds the receiver passed with colon syntax.
                UnityEngine.Purchasing.IAppleExtensions gen_to_be_invoked = (UnityEngine.Purchasing.IAppleExtensions)translator.FastGetCSObj(L, 1);
			
			
                {
                    // The Lua functions in slots 2 and 3 are wrapped as C# delegates, so the C#
                    // side can later call back into Lua, once with a string and once with no
                    // arguments.
                    System.Action<string> successCallback = translator.GetDelegate<System.Action<string>>(L, 2);
                    System.Action errorCallback = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.RefreshAppReceipt( successCallback, errorCallback );
                    
                    
                    
                    // Returning 0 tells Lua that the call produced no results.
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                // The exception is prefixed with "c# exception:" and reported to the Lua caller as
                // an error instead of propagating through native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RestoreTransactions(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IAppleExtensions gen_to_be_invoked = (UnityEngine.Purchasing.IAppleExtensions)translator.FastGetCSObj(L, 1);
			
			
                {
                    // The Lua function in slot 2 becomes an Action<bool>, which the C# side can
                    // later invoke with a bool.
                    System.Action<bool> callback = translator.GetDelegate<System.Action<bool>>(L, 2);
                    
                    gen_to_be_invoked.RestoreTransactions( callback );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterPurchaseDeferredListener(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IAppleExtensions gen_to_be_invoked = (UnityEngine.Purchasing.IAppleExtensions)translator.FastGetCSObj(L, 1);
			
			
                {
                    // The Lua function in slot 2 is wrapped as an Action taking a Product and
                    // handed to the receiver as its listener.
                    System.Action<UnityEngine.Purchasing.Product> callback = translator.GetDelegate<System.Action<UnityEngine.Purchasing.Product>>(L, 2);
                    
                    gen_to_be_invoked.RegisterPurchaseDeferredListener( callback );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetApplicationUsername(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IAppleExtensions gen_to_be_invoked = (UnityEngine.Purchasing.IAppleExtensions)translator.FastGetCSObj(L, 1);
			
			
                {
                    // Slot 2 is read as a string with no type check, so this method has a single
                    // fixed signature from Lua.
                    string applicationUsername = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetApplicationUsername( applicationUsername );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_simulateAskToBuy(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
            
			    UnityEngine.Purchasing.IAppleExtensions gen_to_be_invoked = (UnityEngine.Purchasing.IAppleExtensions)translator.FastGetCSObj(L, 1);
                // The property value is pushed as a Lua boolean. The 1 returned after the try
                // reports that single result.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.simulateAskToBuy);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_simulateAskToBuy(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
			    UnityEngine.Purchasing.IAppleExtensions gen_to_be_invoked = (UnityEngine.Purchasing.IAppleExtensions)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness: nil and false give false, and any other
                // value, including 0 and an empty string, gives true.
                gen_to_be_invoked.simulateAskToBuy = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter pushes nothing, so the result count is 0.
            return 0;
        }
        
	}
}
