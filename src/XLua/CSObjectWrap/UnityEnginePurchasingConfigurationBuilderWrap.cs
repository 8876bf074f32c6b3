#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using System;

    public class UnityEnginePurchasingConfigurationBuilderWrap
    {
        public static void __Register(RealStatePtr L)
        {
          ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
          Utils.BeginObjectRegister(typeof(UnityEngine.Purchasing.ConfigurationBuilder), L, translator, 0, 2, 2, 1, -1);
          Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddProduct", _m_AddProduct);
          Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddProducts", _m_AddProducts);
          Utils.RegisterFunc(L, Utils.GETTER_IDX, "useCloudCatalog", _g_get_useCloudCatalog);
          Utils.RegisterFunc(L, Utils.GETTER_IDX, "products", _g_get_products);
          Utils.RegisterFunc(L, Utils.SETTER_IDX, "useCloudCatalog", _s_set_useCloudCatalog);
          Utils.EndObjectRegister(typeof(UnityEngine.Purchasing.ConfigurationBuilder), L, translator, null, null, null, null, null);
          Utils.BeginClassRegister(typeof(UnityEngine.Purchasing.ConfigurationBuilder), L, __CreateInstance, 2, 0, 0);
          Utils.RegisterFunc(L, Utils.CLS_IDX, "Instance", _m_Instance_xlua_st_);
          Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(UnityEngine.Purchasing.ConfigurationBuilder));
          Utils.EndClassRegister(typeof(UnityEngine.Purchasing.ConfigurationBuilder), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))] private static int __CreateInstance(RealStatePtr L)
        {
            return LuaAPI.luaL_error(L, "UnityEngine.Purchasing.ConfigurationBuilder does not have a constructor!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Instance_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.Extension.IPurchasingModule _purchasingModule = (UnityEngine.Purchasing.Extension.IPurchasingModule)translator.GetObject(L, 1, typeof(UnityEngine.Purchasing.Extension.IPurchasingModule));
                UnityEngine.Purchasing.Extension.IPurchasingModule[] _extras = translator.GetParams<UnityEngine.Purchasing.Extension.IPurchasingModule>(L, 2);
                
                    UnityEngine.Purchasing.ConfigurationBuilder gen_ret = UnityEngine.Purchasing.ConfigurationBuilder.Instance( _purchasingModule, _extras );
                    translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddProduct(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            try {
            UnityEngine.Purchasing.ConfigurationBuilder gen_to_be_invoked = (UnityEngine.Purchasing.ConfigurationBuilder)translator.FastGetCSObj(L, 1);
            
            
            
            {
            
                    if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Purchasing.ProductType>(L, 3)) 
                    {
                        string _id = LuaAPI.lua_tostring(L, 2);
                        UnityEngine.Purchasing.ProductType _type;translator.Get(L, 3, out _type);
                        
                            UnityEngine.Purchasing.ConfigurationBuilder gen_ret = gen_to_be_invoked.AddProduct( _id, _type );
                            translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    }
                    if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<UnityEngine.Purchasing.ProductType>(L, 3)&& translator.Assignable<UnityEngine.Purchasing.IDs>(L, 4)) 
                    {
                        string _id = LuaAPI.lua_tostring(L, 2);
                        UnityEngine.Purchasing.ProductType _type;translator.Get(L, 3, out _type);
                        UnityEngine.Purchasing.IDs _ids = (UnityEngine.Purchasing.IDs)translator.GetObject(L, 4, typeof(UnityEngine.Purchasing.IDs));
                        
                            UnityEngine.Purchasing.ConfigurationBuilder gen_ret = gen_to_be_invoked.AddProduct( _id, _type, _ids );
                            translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    }
                }
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.Purchasing.ConfigurationBuilder.AddProduct!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_AddProducts(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                    UnityEngine.Purchasing.ConfigurationBuilder gen_to_be_invoked = (UnityEngine.Purchasing.ConfigurationBuilder)translator.FastGetCSObj(L, 1);
                
                
                    System.Collections.Generic.IEnumerable<UnityEngine.Purchasing.ProductDefinition> _products = (System.Collections.Generic.IEnumerable<UnityEngine.Purchasing.ProductDefinition>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<UnityEngine.Purchasing.ProductDefinition>));
                    
                        UnityEngine.Purchasing.ConfigurationBuilder gen_ret = gen_to_be_invoked.AddProducts( _products );
                        translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_useCloudCatalog(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.ConfigurationBuilder gen_to_be_invoked = (UnityEngine.Purchasing.ConfigurationBuilder)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.useCloudCatalog);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_products(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.ConfigurationBuilder gen_to_be_invoked = (UnityEngine.Purchasing.ConfigurationBuilder)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.products);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_useCloudCatalog(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                UnityEngine.Purchasing.ConfigurationBuilder gen_to_be_invoked = (UnityEngine.Purchasing.ConfigurationBuilder)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.useCloudCatalog = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
    }
}
