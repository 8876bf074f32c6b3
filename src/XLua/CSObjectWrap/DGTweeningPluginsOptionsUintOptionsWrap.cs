/*
 * Exposes UintOptions to Lua with a single boolean property, isNegativeChangeValue, plus a
 * constructor reached by calling the class table. __Register wires the property getter and setter
 * into the object metatable, and __CreateInstance into the class table. The accessors find the
 * instance at stack slot 1, and the setter reads the new value from slot 2. Every callback turns a
 * thrown C# exception into a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class DGTweeningPluginsOptionsUintOptionsWrap
    {
        public static void __Register(System.IntPtr L)  {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The getter and setter counts passed here, 1 and 1, match the one pair of
            // registrations that follows.
            Utils.BeginObjectRegister(typeof(DG.Tweening.Plugins.Options.UintOptions), L, translator, 0, 0, 1, 1, -1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "isNegativeChangeValue", _g_get_isNegativeChangeValue);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "isNegativeChangeValue", _s_set_isNegativeChangeValue);
            Utils.EndObjectRegister(typeof(DG.Tweening.Plugins.Options.UintOptions), L, translator, null, null,
			    null, null, null);
            // Lua calling the class table runs __CreateInstance, which builds a default instance.
            Utils.BeginClassRegister(typeof(DG.Tweening.Plugins.Options.UintOptions), L, __CreateInstance, 1, 0, 0);
            // Lets Lua reach the wrapped System.Type through the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.Plugins.Options.UintOptions));
            Utils.EndClassRegister(typeof(DG.Tweening.Plugins.Options.UintOptions), L, translator);
        }
        
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a C function under AOT
        /// builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L){
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 1 holds the class table itself, so a count of 1 means Lua passed no
                // arguments; any other count falls through to the invalid-arguments error.
                if(gen_param_count == 1) {
                    DG.Tweening.Plugins.Options.UintOptions gen_ret = new DG.Tweening.Plugins.Options.UintOptions();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch (System.Exception gen_e) {
                // luaL_error raises the message as a Lua error, so the C# exception never unwinds
                // into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error( L, "invalid arguments to DG.Tweening.Plugins.Options.UintOptions constructor!" );
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_isNegativeChangeValue(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.UintOptions gen_to_be_invoked);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isNegativeChangeValue);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_isNegativeChangeValue(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.UintOptions gen_to_be_invoked);
                // lua_toboolean counts every value except nil and false as true, so passing 0 sets
                // the flag.
                gen_to_be_invoked.isNegativeChangeValue = LuaAPI.lua_toboolean(L, 2);
                // Get filled a local value, so the new flag reaches the object Lua holds only
                // after Update writes it back at slot 1.
                translator.Update(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 tells Lua the setter pushes no results.
            return 0;
        }
        
	}
}
