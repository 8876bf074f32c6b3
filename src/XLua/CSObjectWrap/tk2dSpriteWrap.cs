/*
 * Exposes tk2dSprite to Lua through xLua, with instance methods in the object tables and static
 * functions in the class table. Instance callbacks take the sprite from stack index 1. Static
 * callbacks have no target and read their arguments from index 1 on. Only the AddComponent
 * callback checks the argument count and Lua types before converting, and it uses them to choose
 * between two C# overloads. All other callbacks read their arguments by position. Every callback
 * turns C# exceptions into Lua errors carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class tk2dSpriteWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The 3 matches the three methods registered next, and the trailing zeros reflect that
			// no getters or setters are registered.
			Utils.BeginObjectRegister(typeof(tk2dSprite), L, translator, 0, 3, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Build", _m_Build);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ForceBuild", _m_ForceBuild);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReshapeBounds", _m_ReshapeBounds);
			
            
			Utils.EndObjectRegister(typeof(tk2dSprite), L, translator, null, null, null, null, null);

		    // The 3 matches the three class fields: the two static functions and
		    // UnderlyingSystemType.
		    Utils.BeginClassRegister(typeof(tk2dSprite), L, __CreateInstance, 3, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddComponent", _m_AddComponent_xlua_st_);
            // Functions with the _xlua_st_ suffix are registered under CLS_IDX, so Lua calls them
            // on the class table rather than on an instance.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateFromTexture", _m_CreateFromTexture_xlua_st_);
			
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(tk2dSprite));
            
			Utils.EndClassRegister(typeof(tk2dSprite), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    tk2dSprite gen_ret = new tk2dSprite();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSprite constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Build(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSprite gen_to_be_invoked = (tk2dSprite)translator.FastGetCSObj(L, 1);
                {
                    gen_to_be_invoked.Build(  );
                    return 0;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddComponent_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            try {
                // This branch is checked first, so a Lua number selects the overload that takes an
                // int id.
                if(gen_param_count == 3 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<tk2dSpriteCollectionData>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    tk2dSpriteCollectionData _spriteCollection = (tk2dSpriteCollectionData)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionData));
                    // xlua_tointeger turns the Lua number into the int sprite id.
                    int _spriteId = LuaAPI.xlua_tointeger(L, 3);
                    
                    var gen_ret = tk2dSprite.AddComponent( _gameObject, _spriteCollection, _spriteId );
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
                
                // A nil third argument also lands here, so it reaches the name overload and not
                // the id one.
                if(gen_param_count == 3 && translator.Assignable<UnityEngine.GameObject>(L, 1) && translator.Assignable<tk2dSpriteCollectionData>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING))
                {
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    tk2dSpriteCollectionData _spriteCollection = (tk2dSpriteCollectionData)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionData));
                    string _spriteName = LuaAPI.lua_tostring(L, 3);
                    
                    var gen_ret = tk2dSprite.AddComponent( _gameObject, _spriteCollection, _spriteName );
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            // Reached when neither branch matched, for example with two arguments or with a table
            // as the third.
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSprite.AddComponent!");
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CreateFromTexture_xlua_st_(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                {
                    UnityEngine.Texture _texture = (UnityEngine.Texture)translator.GetObject(L, 1, typeof(UnityEngine.Texture));
                    tk2dSpriteCollectionSize _size = (tk2dSpriteCollectionSize)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionSize));
                    // Rect and Vector2 are read through Get with out parameters.
                    UnityEngine.Rect _rect;translator.Get(L, 3, out _rect);
                    UnityEngine.Vector2 _anchor;translator.Get(L, 4, out _anchor);
                    
                    var gen_ret = tk2dSprite.CreateFromTexture( _texture, _size, _rect, _anchor );
                    // The created sprite is pushed back as the single Lua result.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ForceBuild(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSprite gen_to_be_invoked = (tk2dSprite)translator.FastGetCSObj(L, 1);
                {
                    gen_to_be_invoked.ForceBuild(  );
                    return 0;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ReshapeBounds(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSprite gen_to_be_invoked = (tk2dSprite)translator.FastGetCSObj(L, 1);
                {
                    UnityEngine.Vector3 _dMin;translator.Get(L, 2, out _dMin);
                    UnityEngine.Vector3 _dMax;translator.Get(L, 3, out _dMax);
                    gen_to_be_invoked.ReshapeBounds( _dMin, _dMax );
                    return 0;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
        }
    }
}
