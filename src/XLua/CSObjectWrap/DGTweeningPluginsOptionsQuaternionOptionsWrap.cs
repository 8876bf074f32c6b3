/*
 * Makes the QuaternionOptions type reachable from Lua. __Register builds an instance metatable
 * with no members and a class table that holds the UnderlyingSystemType entry and uses
 * __CreateInstance as its constructor.
 */
using XLua;
using System;
namespace XLua.CSObjectWrap
{
    public class DGTweeningPluginsOptionsQuaternionOptionsWrap 
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(DG.Tweening.Plugins.Options.QuaternionOptions);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.Plugins.Options.QuaternionOptions));
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // Construction happens only when the stack holds exactly one value; any extra
                // argument falls through to the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    translator.Push(L, new DG.Tweening.Plugins.Options.QuaternionOptions());
                    return 1;
                }
                
            }
            catch(System.Exception e)
            {
                // Exceptions from construction or pushing are turned into Lua errors that carry
                // the exception text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to DG.Tweening.Plugins.Options.QuaternionOptions constructor!");
        }
    }

}
