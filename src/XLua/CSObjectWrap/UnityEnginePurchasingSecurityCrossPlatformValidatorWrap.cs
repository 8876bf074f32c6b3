/*
 * Exposes UnityEngine.Purchasing.Security.CrossPlatformValidator to Lua: Lua code can construct a
 * validator and call Validate on it, and no getters or setters are registered. __CreateInstance
 * picks a constructor overload from the argument count and accepts three or four arguments, each
 * of which must be nil or a string. Validate reads the validator from slot 1 and the receipt text
 * from slot 2 and pushes whatever the C# method returns. Any C# exception becomes a Lua error
 * carrying the exception text.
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
    public class UnityEnginePurchasingSecurityCrossPlatformValidatorWrap 
    {
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Counts 0, 1, 0, 0: one method and nothing else.
			Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator), L, translator, 0, 1, 0, 0, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Validate", _m_Validate);
			
			
			
			Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator), L, translator, null, null, 
			    null, null, null);

            Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator));
			
			Utils.EndClassRegister(typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator), L, translator);
        }


        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				// Arguments start at slot 2, so a top of 4 means three arguments and selects the
				// three-parameter constructor. Each argument must be nil or a Lua string, so a
				// number or table fails both branches and ends at the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 4 && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING))
				{
				    byte[] _googleBundleData = LuaAPI.lua_tobytes(L, 2);
				    byte[] _appleBundleData = LuaAPI.lua_tobytes(L, 3);
					string _appleBundleId = LuaAPI.lua_tostring(L, 4);
					
					var gen_ret = new UnityEngine.Purchasing.Security.CrossPlatformValidator(_googleBundleData, _appleBundleData, _appleBundleId);
					translator.Push(L, gen_ret);
                    return 1;
				}
				// A top of 5 means four arguments and adds the Apple root certificate as a fourth
				// string; any other count skips both branches.
				if(LuaAPI.lua_gettop(L) == 5 && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING) && (LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING))
				{
				    byte[] _googleBundleData = LuaAPI.lua_tobytes(L, 2);
				    byte[] _appleBundleData = LuaAPI.lua_tobytes(L, 3);
					string _appleBundleId = LuaAPI.lua_tostring(L, 4);
					string _appleRootCert = LuaAPI.lua_tostring(L, 5);
					
					var gen_ret = new UnityEngine.Purchasing.Security.CrossPlatformValidator(_googleBundleData, _appleBundleData, _appleBundleId, _appleRootCert);
					translator.Push(L, gen_ret);
                    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither the argument count nor the argument types match a constructor.
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.Purchasing.Security.CrossPlatformValidator constructor!");
            
        }
        
		
        
		
		
		
        
        
        
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Validate(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			    UnityEngine.Purchasing.Security.CrossPlatformValidator gen_to_be_invoked = (UnityEngine.Purchasing.Security.CrossPlatformValidator)translator.FastGetCSObj(L, 1);
			    // The receipt is read as a string from slot 2, and the result of Validate goes out
			    // through generic Push as the one return value.
			    string _encodedReceipt = LuaAPI.lua_tostring(L, 2);
			    
			    var gen_ret = gen_to_be_invoked.Validate( _encodedReceipt );
            translator.Push(L, gen_ret);
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
		
		
		
		
		
		
    }
}
