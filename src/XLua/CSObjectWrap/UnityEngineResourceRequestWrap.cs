/*
 * Exposes UnityEngine.ResourceRequest to Lua through xLua. Registration gives instances one
 * read-only property, asset, and gives the class table a constructor and an UnderlyingSystemType
 * field. Each callback finds the translator for the Lua state, reads its arguments from the stack
 * and pushes one result.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class UnityEngineResourceRequestWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The counts size the tables filled next; the 1 matches the single getter.
			Utils.BeginObjectRegister(typeof(UnityEngine.ResourceRequest), L, translator, 0, 0, 1, 0);

			Utils.RegisterFunc(L, Utils.GETTER_IDX, "asset", _g_get_asset);
			
			Utils.EndObjectRegister(typeof(UnityEngine.ResourceRequest), L, translator, null, null,
			    null, null, null);

			// The 1 matches the one class field registered below.
			Utils.BeginClassRegister(typeof(UnityEngine.ResourceRequest), L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.ResourceRequest));
			
			Utils.EndClassRegister(typeof(UnityEngine.ResourceRequest), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Calling the class table passes that table as argument 1, so a count of 1 means
                // no user arguments.
                if(__gen_param_count == 1)
                {
                    
                    UnityEngine.ResourceRequest gen_ret = new UnityEngine.ResourceRequest();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
			}
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error; the return only satisfies the callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.ResourceRequest constructor!");
        }
        
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_asset(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Slot 1 holds the object being indexed.
                UnityEngine.ResourceRequest gen_to_be_invoked = (UnityEngine.ResourceRequest)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.asset);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
    }
}
