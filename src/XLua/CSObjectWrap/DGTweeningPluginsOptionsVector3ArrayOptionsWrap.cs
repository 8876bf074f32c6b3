/*
 * Makes Vector3ArrayOptions usable from Lua with two properties, axisConstraint and snapping, and
 * a no-argument constructor. __Register puts both getters and both setters into the object
 * metatable, then registers __CreateInstance and the underlying type on the class table. A Lua
 * field read or write lands in the matching callback, with the instance at stack slot 1 and, for
 * writes, the new value at slot 2. Setters store the changed copy back into the Lua-held value,
 * and each callback converts C# exceptions into Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class DGTweeningPluginsOptionsVector3ArrayOptionsWrap
    {
        public static void __Register(System.IntPtr L)  {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts 2 and 2 match the two getters and two setters registered next.
            Utils.BeginObjectRegister(typeof(DG.Tweening.Plugins.Options.Vector3ArrayOptions), L, translator, 0, 0, 2, 2, -1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "axisConstraint", _g_get_axisConstraint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "snapping", _g_get_snapping);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "axisConstraint", _s_set_axisConstraint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "snapping", _s_set_snapping);
            Utils.EndObjectRegister(typeof(DG.Tweening.Plugins.Options.Vector3ArrayOptions), L, translator, null, null,
			    null, null, null);
            // __CreateInstance is the function Lua runs when it calls the class table.
            Utils.BeginClassRegister(typeof(DG.Tweening.Plugins.Options.Vector3ArrayOptions), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.Plugins.Options.Vector3ArrayOptions));
            Utils.EndClassRegister(typeof(DG.Tweening.Plugins.Options.Vector3ArrayOptions), L, translator);
        }
        
        /// <summary>
        /// The attribute marks this method as a native callback so AOT builds can pass it to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L){
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The class table occupies slot 1, so exactly one stack value means a call with no
                // arguments; passing anything extra reaches the error at the end.
                if(gen_param_count == 1) {
                    DG.Tweening.Plugins.Options.Vector3ArrayOptions gen_ret = new DG.Tweening.Plugins.Options.Vector3ArrayOptions();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch (System.Exception gen_e) {
                // Converting to luaL_error keeps the exception inside C# and reports it to Lua
                // with the full exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error( L, "invalid arguments to DG.Tweening.Plugins.Options.Vector3ArrayOptions constructor!" );
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_axisConstraint(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.Vector3ArrayOptions gen_to_be_invoked);
                // The enum goes through a translator method for that enum type instead of the
                // generic Push.
                translator.PushDGTweeningAxisConstraint(L, gen_to_be_invoked.axisConstraint);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One result, the pushed value, is left for Lua.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_snapping(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.Vector3ArrayOptions gen_to_be_invoked);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.snapping);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_axisConstraint(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.Vector3ArrayOptions gen_to_be_invoked);
                // The value at slot 2 is converted by the translator and written straight into the
                // field through the out argument.
                translator.Get(L, 2, out gen_to_be_invoked.axisConstraint);
                // The instance was read into a local, so without Update writing it back at slot 1
                // the new axisConstraint would be lost to Lua.
                translator.Update(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_snapping(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.Vector3ArrayOptions gen_to_be_invoked);
                // Lua truthiness applies: only nil and false give false, so a number or string
                // turns snapping on.
                gen_to_be_invoked.snapping = LuaAPI.lua_toboolean(L, 2);
                // Update copies the modified local back into the value Lua holds at slot 1.
                translator.Update(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
