/*
 * Binds the purchasing IDs collection for Lua. Unlike the interface wrappers, it has a working
 * constructor, along with the Add and GetEnumerator methods. __Register installs the two methods
 * and the UnderlyingSystemType class field, and each callback takes the receiver from slot 1. Add
 * chooses between its string[] and object[] params overloads by inspecting the Lua types on the
 * stack, and raises a Lua error when neither overload fits.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class UnityEnginePurchasingIDsWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts 0, 2, 0, 0 mean two methods and no properties.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.IDs), L, translator, 0, 2, 0, 0);
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Add", _m_Add);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEnumerator", _m_GetEnumerator);
			
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.IDs), L, translator, null, null, null,  null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.IDs), L, __CreateInstance, 1, 0, 0);
			
			
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.IDs));
			
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.IDs), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // A single stack value means the call supplied no constructor arguments, so the
                // parameterless constructor is used. Any extra argument falls through to the
                // invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    UnityEngine.Purchasing.IDs gen_ret = new UnityEngine.Purchasing.IDs();
                    // Push wraps the new object for Lua, and returning 1 makes it the result of
                    // the call.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.Purchasing.IDs constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Add(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
			
            
            
            // The argument count is read before the try so that both overload tests can use it.
            int gen_param_count = LuaAPI.lua_gettop(L);
		    try {
            UnityEngine.Purchasing.IDs gen_to_be_invoked = (UnityEngine.Purchasing.IDs)translator.FastGetCSObj(L, 1);
            
            // First overload: slot 2 is a string or nil, and slot 3 is missing, nil or a string.
            // For example, ids:Add("gem") has a count of 2 and LUA_TNONE in slot 3, so it lands
            // here with nothing after the id. Likewise, ids:Add("gem", "a", "b") lands here with
            // "a" and "b" as the extra ids.
            if(gen_param_count >= 2&&(LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&(LuaTypes.LUA_TNONE == LuaAPI.lua_type(L, 3) || LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string id = LuaAPI.lua_tostring(L, 2);
                // GetParams gathers slot 3 through the top of the stack into one array, which is
                // how a Lua variable argument list maps onto the C# params parameter.
                string[] storeSpecificIDs = translator.GetParams<string>(L, 3);
                
                gen_to_be_invoked.Add( id, storeSpecificIDs );
                
                
                
                return 0;
            }
            // Second overload, tried only when the first fails: slot 3 holds any value the
            // translator accepts as object, and every trailing value is collected into an
            // object[].
            if(gen_param_count >= 2&&(LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&(LuaTypes.LUA_TNONE == LuaAPI.lua_type(L, 3) || translator.Assignable<object>(L, 3))) 
            {
                string id = LuaAPI.lua_tostring(L, 2);
                object[] storeSpecificIDs = translator.GetParams<object>(L, 3);
                
                gen_to_be_invoked.Add( id, storeSpecificIDs );
                
                
                
                return 0;
            }
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither test matched, for example when slot 2 holds a number or the
            // stack has fewer than two values.
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.Purchasing.IDs.Add!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetEnumerator(RealStatePtr L)
        {
            #region Initialize LuaEnv ptr and objects from the stacks
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            #endregion
		    try {
                UnityEngine.Purchasing.IDs gen_to_be_invoked = (UnityEngine.Purchasing.IDs)translator.FastGetCSObj(L, 1);
			
			
                {
                    
                        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string,string>>gen_ret = gen_to_be_invoked.GetEnumerator(  );
                        // The enumerator of string pairs is pushed as a wrapped C# object, and 1
                        // reports that single result.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
				
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
        
        
		
		
		
		
		
    }
}
