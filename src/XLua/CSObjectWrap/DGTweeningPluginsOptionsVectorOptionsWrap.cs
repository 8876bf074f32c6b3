/*
 * Binds VectorOptions into Lua so scripts can create one and read or change its axisConstraint and
 * snapping properties. Registration fills the object metatable with one getter and one setter per
 * property, then gives the class table a constructor and its UnderlyingSystemType. Each accessor
 * pulls the instance from stack slot 1; writes take the new value from slot 2 and push the changed
 * copy back into slot 1. A C# exception in any callback surfaces in Lua as an error with the
 * exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class DGTweeningPluginsOptionsVectorOptionsWrap
    {
        public static void __Register(System.IntPtr L)  {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Two getters and two setters are registered below, matching the 2, 2 passed here.
            Utils.BeginObjectRegister(typeof(DG.Tweening.Plugins.Options.VectorOptions), L, translator, 0, 0, 2, 2, -1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "axisConstraint", _g_get_axisConstraint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "snapping", _g_get_snapping);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "axisConstraint", _s_set_axisConstraint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "snapping", _s_set_snapping);
            Utils.EndObjectRegister(typeof(DG.Tweening.Plugins.Options.VectorOptions), L, translator, null, null,
			    null, null, null);
            // Calling the class table from Lua runs __CreateInstance.
            Utils.BeginClassRegister(typeof(DG.Tweening.Plugins.Options.VectorOptions), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.Plugins.Options.VectorOptions));
            Utils.EndClassRegister(typeof(DG.Tweening.Plugins.Options.VectorOptions), L, translator);
        }
        
        /// <summary>
        /// Marked so native Lua can call this static method as a C function in AOT builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L){
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    try {
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Lua passes the class table as the first stack value, so a count of 1 is a bare
                // constructor call; with arguments, control reaches the invalid-arguments error.
                if(gen_param_count == 1) {
                    DG.Tweening.Plugins.Options.VectorOptions gen_ret = new DG.Tweening.Plugins.Options.VectorOptions();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch (System.Exception gen_e) {
                // luaL_error reports the exception as a Lua error rather than letting it propagate
                // out of a native callback.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error( L, "invalid arguments to DG.Tweening.Plugins.Options.VectorOptions constructor!" );
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_axisConstraint(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.VectorOptions gen_to_be_invoked);
                // The axis enum is pushed with its own translator method.
                translator.PushDGTweeningAxisConstraint(L, gen_to_be_invoked.axisConstraint);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_snapping(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.VectorOptions gen_to_be_invoked);
                // One boolean is pushed, which is why the getter returns 1.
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
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.VectorOptions gen_to_be_invoked);
                // The slot 2 value is converted and assigned to the field in one step through the
                // out argument.
                translator.Get(L, 2, out gen_to_be_invoked.axisConstraint);
                // Without this write-back the changed axisConstraint would remain in the local
                // copy and Lua would keep the old value.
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
                translator.Get(L, 1, out DG.Tweening.Plugins.Options.VectorOptions gen_to_be_invoked);
                // Any Lua value other than nil or false counts as true here, including 0.
                gen_to_be_invoked.snapping = LuaAPI.lua_toboolean(L, 2);
                translator.Update(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // No values are pushed, so the setter reports 0 results.
            return 0;
        }
        
	}
}
