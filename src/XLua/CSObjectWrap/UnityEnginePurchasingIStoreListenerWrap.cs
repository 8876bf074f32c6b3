/*
 * Exposes the purchasing store-listener interface to Lua, so scripts can call its four callbacks
 * on a C# listener object. __Register puts OnInitializeFailed, ProcessPurchase, OnPurchaseFailed
 * and OnInitialized on the instance metatable. The class table gets only UnderlyingSystemType and
 * a constructor that always fails. Each wrapper reads the listener from slot 1 and its arguments
 * from fixed slots, with no overload or type checks, and then calls the method. ProcessPurchase is
 * the only callback that returns a value to Lua.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingIStoreListenerWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 4, 0, 0 match the four methods and the absence of properties.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.IStoreListener), L, translator, 0, 4, 0, 0);
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitializeFailed", _m_OnInitializeFailed);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ProcessPurchase", _m_ProcessPurchase);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPurchaseFailed", _m_OnPurchaseFailed);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitialized", _m_OnInitialized);
			
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.IStoreListener), L, translator, null, null, null,  null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.IStoreListener), L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.IStoreListener));
			
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.IStoreListener), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
		    return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.IStoreListener does not have a constructor!");
        }
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInitializeFailed(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IStoreListener gen_to_be_invoked = (UnityEngine.Purchasing.IStoreListener)translator.FastGetCSObj(L, 1);
			
			
                {
                    // Enum arguments are read with translator.Get and an out parameter rather than
                    // with GetObject and a cast, which leaves the enum conversion to the
                    // translator.
                    UnityEngine.Purchasing.InitializationFailureReason error;translator.Get(L, 2, out error);
                    
                    gen_to_be_invoked.OnInitializeFailed( error );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ProcessPurchase(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IStoreListener gen_to_be_invoked = (UnityEngine.Purchasing.IStoreListener)translator.FastGetCSObj(L, 1);
			
			
                {
                    // GetObject converts the event arguments in slot 2 and the result is cast, so
                    // a value of the wrong type throws and becomes a Lua error.
                    UnityEngine.Purchasing.PurchaseEventArgs e = (UnityEngine.Purchasing.PurchaseEventArgs)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.PurchaseEventArgs));
                    
                        UnityEngine.Purchasing.PurchaseProcessingResult gen_ret = gen_to_be_invoked.ProcessPurchase( e );
                        // The PurchaseProcessingResult enum is returned through a push method
                        // dedicated to that enum type, and returning 1 makes it the Lua result.
                        translator.PushUnityEnginePurchasingPurchaseProcessingResult(L, gen_ret);
                    
                    
                    
                    return 1;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnPurchaseFailed(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IStoreListener gen_to_be_invoked = (UnityEngine.Purchasing.IStoreListener)translator.FastGetCSObj(L, 1);
			
			
                {
                    UnityEngine.Purchasing.Product product = (UnityEngine.Purchasing.Product)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.Product));
                    // Slot 3 is read as a PurchaseFailureReason enum in the same way as the error
                    // value in OnInitializeFailed.
                    UnityEngine.Purchasing.PurchaseFailureReason failureReason;translator.Get(L, 3, out failureReason);
                    
                    gen_to_be_invoked.OnPurchaseFailed( product, failureReason );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInitialized(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IStoreListener gen_to_be_invoked = (UnityEngine.Purchasing.IStoreListener)translator.FastGetCSObj(L, 1);
			
			
                {
                    // Slots 2 and 3 carry the controller and the extension provider, each
                    // converted and cast like the other reference arguments.
                    UnityEngine.Purchasing.IStoreController controller = (UnityEngine.Purchasing.IStoreController)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.IStoreController));
                    UnityEngine.Purchasing.IExtensionProvider extensions = (UnityEngine.Purchasing.IExtensionProvider)translator.GetObject(L, 3, typeof(UnityEngine.Purchasing.IExtensionProvider));
                    
                    gen_to_be_invoked.OnInitialized( controller, extensions );
                    
                    
                    
                    return 0;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
		
		
		
		
    }
}
