/*
 * Exposes tk2dSpriteFromTexture to Lua through xLua. __Register builds the tables that hold the
 * callbacks: an instance side with three methods, four property getters and three setters, and a
 * class side with a constructor and UnderlyingSystemType. The callbacks are private and referenced
 * only there, so __Register must run before Lua can reach any of them. Each callback looks up the
 * ObjectTranslator for the calling Lua state, reads the target object from stack index 1 and any
 * further values from the next indices, and turns C# exceptions into Lua errors. Getters push one
 * value and return 1, while methods and setters push nothing and return 0.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class tk2dSpriteFromTextureWrap 
    {
        /// <summary>
        /// Instance registration comes first, then class registration. The counts 3, 4 and 3 given
        /// to BeginObjectRegister match the methods, getters and setters registered before
        /// EndObjectRegister. The 1 given to BeginClassRegister matches the single class field
        /// registered after it.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(tk2dSpriteFromTexture), L, translator, 0, 3, 4, 3);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Create", _m_Create);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ForceBuild", _m_ForceBuild);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasSpriteCollection", _g_get_HasSpriteCollection);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "texture", _g_get_texture);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "spriteCollectionSize", _g_get_spriteCollectionSize);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "anchor", _g_get_anchor);
            
			// texture, spriteCollectionSize and anchor get both a getter and a setter.
			// HasSpriteCollection has only a getter, so no setter is registered for it.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "texture", _s_set_texture);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "spriteCollectionSize", _s_set_spriteCollectionSize);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "anchor", _s_set_anchor);
            
			Utils.EndObjectRegister(typeof(tk2dSpriteFromTexture), L, translator, null, null, null, null, null);

		    // The class table gets __CreateInstance as its constructor and one field,
		    // UnderlyingSystemType, which holds the wrapped Type.
		    Utils.BeginClassRegister(typeof(tk2dSpriteFromTexture), L, __CreateInstance, 1, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(tk2dSpriteFromTexture));
            
			Utils.EndClassRegister(typeof(tk2dSpriteFromTexture), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    tk2dSpriteFromTexture gen_ret = new tk2dSpriteFromTexture();
                    // Push hands the new object to Lua, and returning 1 tells Lua that one result
                    // is on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception ex) { 
                // The exception text goes into the Lua error message, so a C# failure shows up on
                // the Lua side instead of passing through unhandled.
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteFromTexture constructor!");
        }

        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Create(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
                {
                    tk2dSpriteCollectionSize _size = (tk2dSpriteCollectionSize)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionSize));
					UnityEngine.Texture _texture = (UnityEngine.Texture)translator.GetObject(L, 3, typeof(UnityEngine.Texture));
					// The anchor is filled through translator.Get with an out variable, not
					// through GetObject and a cast as the two arguments before it are.
					tk2dBaseSprite.Anchor _anchor;
					translator.Get(L, 4, out _anchor);
                    gen_to_be_invoked.Create( _size, _texture, _anchor );
                    // Returns 0 because Create gives no result back to Lua.
                    return 0;
                }
                
            }
            catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
                {
                    gen_to_be_invoked.Clear(  );
                    return 0;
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
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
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
        static int _g_get_HasSpriteCollection(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
            
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasSpriteCollection);
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_texture(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
            
                translator.Push(L, gen_to_be_invoked.texture);
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 1;
        }
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_spriteCollectionSize(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
            
                translator.Push(L, gen_to_be_invoked.spriteCollectionSize);
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_anchor(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
            
                translator.Push(L, gen_to_be_invoked.anchor);
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_texture(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.texture = (UnityEngine.Texture)translator.GetObject(L, 2, typeof(UnityEngine.Texture));
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_spriteCollectionSize(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
			    // Any exception raised while converting or assigning the value is caught and
			    // turned into a Lua error.
			    gen_to_be_invoked.spriteCollectionSize = (tk2dSpriteCollectionSize)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionSize));
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_anchor(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dSpriteFromTexture gen_to_be_invoked = (tk2dSpriteFromTexture)translator.FastGetCSObj(L, 1);
			    // anchor uses the out-parameter Get path, the same one _m_Create uses for its
			    // fourth argument.
			    tk2dBaseSprite.Anchor gen_value;
				translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.anchor = gen_value;
            } catch(System.Exception ex) { 
                return LuaAPI.luaL_error(L, "c# exception:" + ex); 
            }
            return 0;
        }
    }
}
