/*
 * Exposes RectOptions to Lua with one read-write boolean, snapping. __Register puts
 * _g_get_snapping and _s_set_snapping under that name in the instance getter and setter tables,
 * and registers __CreateInstance as the class constructor. Both accessors read the target object
 * from stack slot 1, and the setter also takes the new value from slot 2.
 */
using XLua;
using System;
namespace XLua.CSObjectWrap
{
    public class DGTweeningPluginsOptionsRectOptionsWrap 
    {
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _g_get_snapping(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                // A failure to read slot 1 as RectOptions is caught below and reported as a Lua
                // error.
                DG.Tweening.Plugins.Options.RectOptions __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
            
                    LuaDLL.Lua.lua_pushboolean(L, __cl_gen_to_be_invoked.snapping);
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            // The getter returns one result to Lua, the pushed boolean.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		private static int _s_set_snapping(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
                DG.Tweening.Plugins.Options.RectOptions __cl_gen_to_be_invoked;translator.Get(L, 1, out __cl_gen_to_be_invoked);
				
					// lua_toboolean follows Lua truthiness, so nil and false clear the flag and
					// any other value, including 0, sets it.
					__cl_gen_to_be_invoked.snapping = LuaDLL.Lua.lua_toboolean(L, 2);
				// Writes the changed local back into slot 1, so the new flag reaches the object
				// held by Lua and not only this local copy.
				translator.Update(L, 1, __cl_gen_to_be_invoked);
            } catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            // A setter leaves no results on the stack.
            return 0;
        }
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(DG.Tweening.Plugins.Options.RectOptions);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1, -1);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "snapping", _g_get_snapping);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "snapping", _s_set_snapping);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.Plugins.Options.RectOptions));
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // Only a call with exactly one stack value constructs an instance; extra arguments
                // reach the invalid-arguments error after the try block.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    translator.Push(L, new DG.Tweening.Plugins.Options.RectOptions());
                    return 1;
                }
                
            }
            catch(System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to DG.Tweening.Plugins.Options.RectOptions constructor!");
            
        }
    }

}
