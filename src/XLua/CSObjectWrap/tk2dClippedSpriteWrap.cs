/*
 * Exposes tk2dClippedSprite to Lua through xLua. __Register fills the instance metatable with two
 * methods and six getter and six setter callbacks, then fills the class table with a constructor
 * and the UnderlyingSystemType field. Each callback takes the Lua state and finds the
 * ObjectTranslator bound to it. It reads the sprite from stack slot 1 and any argument from slot 2
 * or 3, then forwards to the C# member. Getters push one value and report 1, methods and setters
 * report 0, and a C# exception inside any callback becomes a Lua error carrying the exception
 * text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state of its own; everything a call needs comes
    /// from the translator found for that Lua state.
    /// </summary>
    public class tk2dClippedSpriteWrap 
    {
        /// <summary>
        /// Must run before Lua code uses tk2dClippedSprite, since the getter, setter and method
        /// names resolve through the tables built here; the instance registration is opened and
        /// closed before the class registration starts.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// The pool maps a Lua state to its translator; every callback below repeats this
			// lookup, so each works for whichever state invokes it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The 2, 6 and 6 line up with the two methods, six getters and six setters registered
			// below; keep them in step when a registration is added or removed.
			Utils.BeginObjectRegister(typeof(tk2dClippedSprite), L, translator, 0, 2, 6, 6, -1);
            
			
			// Methods sit in the metatable, so Lua calls them with colon syntax, which places the
			// sprite at stack slot 1 where the callbacks read it.
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "Build", _m_Build);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "ReshapeBounds", _m_ReshapeBounds);
			// Keys are case-sensitive, so ClipRect, clipBottomLeft and _clipBottomLeft are
			// separate entries, each bound to its own callback.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClipRect", _g_get_ClipRect);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "clipBottomLeft", _g_get_clipBottomLeft);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "clipTopRight", _g_get_clipTopRight);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "CreateBoxCollider", _g_get_CreateBoxCollider);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "_clipBottomLeft", _g_get__clipBottomLeft);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "_clipTopRight", _g_get__clipTopRight);
			
			// Each setter key mirrors a getter above, so every exposed member is both readable and
			// writable from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ClipRect", _s_set_ClipRect);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "clipBottomLeft", _s_set_clipBottomLeft);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "clipTopRight", _s_set_clipTopRight);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "CreateBoxCollider", _s_set_CreateBoxCollider);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "_clipBottomLeft", _s_set__clipBottomLeft);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "_clipTopRight", _s_set__clipTopRight);
            
			Utils.EndObjectRegister(typeof(tk2dClippedSprite), L, translator, null, null, null, null, null);

            // The 1, 0, 0 match the single class field registered next and the absence of static
            // getters and setters; __CreateInstance is what runs when Lua calls the class table.
            Utils.BeginClassRegister(typeof(tk2dClippedSprite), L, __CreateInstance, 1, 0, 0);
			// Lets Lua scripts fetch the System.Type of the wrapped class from the class table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(tk2dClippedSprite));
			
			
            Utils.EndClassRegister(typeof(tk2dClippedSprite), L, translator);
        }

        /// <summary>
        /// The attribute marks the method as a native callback so ahead-of-time builds keep it
        /// callable from the Lua runtime; every callback below carries it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // Only a call with exactly one stack value, the class table itself, is accepted;
                // calling the class with an argument leaves two values on the stack, skips this
                // branch and reaches the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    tk2dClippedSprite gen_ret = new tk2dClippedSprite();
					// Pushing the new sprite makes it the single value returned to Lua.
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exceptions thrown while constructing are reported as a Lua error with the
                // exception text appended to the prefix.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dClippedSprite constructor!");
        }
        
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Build(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                // The cast throws if slot 1 holds some other object, and the catch below turns
                // that into a Lua error.
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                
                {
                    
                        		
                        {
                            // Build takes no arguments, so any extra Lua values on the stack are
                            // ignored.
                            gen_to_be_invoked.Build(  );
                            
                            
                            
                            return 0;
                        }
                        
                    
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReshapeBounds(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                
                {
                    // Slots 2 and 3 are read in that order, so sprite:ReshapeBounds(a, b) passes a
                    // as boundsMin and b as boundsMax; values swapped in Lua arrive swapped here.
                    UnityEngine.Vector3 boundsMin; translator.Get(L, 2, out boundsMin);
				UnityEngine.Vector3 boundsMax; translator.Get(L, 3, out boundsMax);
				
                        		
                        {
                            gen_to_be_invoked.ReshapeBounds( boundsMin, boundsMax );
                            
                            
                            
                            // Reports no return values to Lua.
                            return 0;
                        }
                        
                    
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ClipRect(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // ClipRect goes through the general Push path, while the Vector2 getters below use
                // the dedicated Vector2 push.
                translator.Push(L, gen_to_be_invoked.ClipRect);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the push succeeded, returning the one value left on the stack.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_clipBottomLeft(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.clipBottomLeft);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_clipTopRight(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // Reads clipTopRight through its own member; the underscored _clipTopRight has a
                // separate getter further down.
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.clipTopRight);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CreateBoxCollider(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // The bool arrives in Lua as a native boolean rather than a wrapped object.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.CreateBoxCollider);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get__clipBottomLeft(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // Reads _clipBottomLeft directly, separately from clipBottomLeft; this wrapper
                // does not relate the two.
                translator.PushUnityEngineVector2(L, gen_to_be_invoked._clipBottomLeft);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get__clipTopRight(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
			
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked._clipTopRight);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ClipRect(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // The value at slot 2 is converted to a Rect first; if the conversion throws, the
                // assignment is skipped and the error goes to Lua.
                UnityEngine.Rect gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.ClipRect = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_clipBottomLeft(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // Same pattern for Vector2: slot 1 is the sprite, slot 2 the new value, and
                // nothing is pushed back.
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.clipBottomLeft = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_clipTopRight(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.clipTopRight = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CreateBoxCollider(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                // Lua truthiness applies: nil and false give false, and any other value, including
                // 0, gives true.
                gen_to_be_invoked.CreateBoxCollider = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set__clipBottomLeft(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				// Writes the underscored member directly; clipBottomLeft is changed only through
				// its own setter.
				gen_to_be_invoked._clipBottomLeft = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set__clipTopRight(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                tk2dClippedSprite gen_to_be_invoked = (tk2dClippedSprite)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				// Like the other setters, this one reports 0 results because the assignment leaves
				// nothing for Lua to receive.
				gen_to_be_invoked._clipTopRight = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
