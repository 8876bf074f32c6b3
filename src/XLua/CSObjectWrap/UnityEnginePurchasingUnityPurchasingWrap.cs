/*
 * Exposes the static members of UnityEngine.Purchasing.UnityPurchasing to Lua through xLua.
 * __Register builds an object metatable with every member count at zero, then a class table
 * holding the two static functions and the type object. Each function wrapper reads its Lua
 * arguments by stack position, calls the C# method, and turns any C# exception into a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class UnityEnginePurchasingUnityPurchasingWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts mean Lua gets no instance methods, getters or setters for this type.
            Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.UnityPurchasing), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.UnityPurchasing), L, translator, null, null, null , null, null);
            // The 3 matches the three class entries registered below.
            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.UnityPurchasing), L, __CreateInstance, 3, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Initialize", _m_Initialize_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearTransactionLog", _m_ClearTransactionLog_xlua_st_);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.UnityPurchasing));
            Utils.EndClassRegister(typeof(UnityEngine.Purchasing.UnityPurchasing), L, translator);
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // A Lua attempt to construct the type gets a Lua error, not an instance.
            return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.UnityPurchasing does not have a constructor!");
        }
        
		
        
		
        
		
		
		
		
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Initialize_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try
            {
                // Called as a static function, so arguments start at stack index 1 with no self:
                // listener first, builder second.
                UnityEngine.Purchasing.IStoreListener listener = (UnityEngine.Purchasing.IStoreListener)translator.GetObject(L, 1, typeof(UnityEngine.Purchasing.IStoreListener));
                UnityEngine.Purchasing.ConfigurationBuilder builder = (UnityEngine.Purchasing.ConfigurationBuilder)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.ConfigurationBuilder));
                UnityEngine.Purchasing.UnityPurchasing.Initialize(listener, builder);
                // Returning 0 tells Lua that no values were pushed back.
                return 0;
            }
            catch(System.Exception e)
            {
                // The message carries the exception's ToString text.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClearTransactionLog_xlua_st_(RealStatePtr L)
        {
            // The method takes no arguments, so no translator lookup is needed.
            try
            {
                UnityEngine.Purchasing.UnityPurchasing.ClearTransactionLog();
                return 0;
            }
            catch(System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
