/*
 * Exposes the tk2dFont type to Lua scripts through xLua. __Register fills the instance metatable
 * with one method, fourteen field getters and fourteen field setters, and fills the class table
 * with a constructor, the UnderlyingSystemType entry and a static CURRENT_VERSION accessor. Each
 * callback is a static function that receives only the Lua state pointer, looks up the
 * ObjectTranslator for that state, reads its arguments from fixed stack slots (the instance at 1,
 * a new value at 2) and returns how many values it pushed. Any C# exception thrown inside a
 * callback is caught and turned into a Lua error that carries the exception text. __Register must
 * run first, because the callbacks are private and Lua can reach them only through the tables it
 * fills.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields of its own, so every callback works only through the Lua state pointer it is
    /// given and the translator found for that state; several Lua states can use these callbacks
    /// side by side.
    /// </summary>
    public class tk2dFontWrap 
    {
        /// <summary>
        /// Builds the Lua-side view of tk2dFont in two phases: first the per-instance members
        /// (methods, getters, setters), then the class table (constructor, type object, static
        /// field). Each phase opens with a Begin call and closes with an End call, and all
        /// registrations for that phase have to sit between the two.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is fetched once and shared by both phases, because registering
			// UnderlyingSystemType below needs it to push the System.Type object into Lua.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(tk2dFont);
			// The numbers 0, 1, 14 and 14 line up with the registrations that follow: no meta
			// entries, the single Upgrade method, fourteen getters and fourteen setters. Adding or
			// removing a member below means updating these counts to match.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 14, 14, -1);
			
			// Registered in the method table, so a script calls it with colon syntax, for example
			// font:Upgrade(), which places the instance in stack slot 1 where _m_Upgrade expects
			// it.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Upgrade", _m_Upgrade);
			
			// Getter entries are looked up by field name when a script reads a field, so reading
			// font.bmFont runs _g_get_bmFont. The name string has to match the key the script uses
			// exactly, including case.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "bmFont", _g_get_bmFont);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "material", _g_get_material);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "texture", _g_get_texture);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gradientTexture", _g_get_gradientTexture);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "dupeCaps", _g_get_dupeCaps);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "flipTextureY", _g_get_flipTextureY);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "proxyFont", _g_get_proxyFont);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sizeDef", _g_get_sizeDef);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gradientCount", _g_get_gradientCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "manageMaterial", _g_get_manageMaterial);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "loadable", _g_get_loadable);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "charPadX", _g_get_charPadX);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "data", _g_get_data);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "version", _g_get_version);
            
			// Setter entries mirror the getters name for name, so writing font.bmFont = asset runs
			// _s_set_bmFont. A name with a getter but no setter here would be read-only from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "bmFont", _s_set_bmFont);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "material", _s_set_material);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "texture", _s_set_texture);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "gradientTexture", _s_set_gradientTexture);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "dupeCaps", _s_set_dupeCaps);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "flipTextureY", _s_set_flipTextureY);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "proxyFont", _s_set_proxyFont);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sizeDef", _s_set_sizeDef);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "gradientCount", _s_set_gradientCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "manageMaterial", _s_set_manageMaterial);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "loadable", _s_set_loadable);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "charPadX", _s_set_charPadX);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "data", _s_set_data);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "version", _s_set_version);
            
			// Closes the instance phase; the remaining arguments are passed as null, so no extra
			// handlers are added beyond the entries registered above.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Opens the class phase with __CreateInstance as the constructor, so calling the
		    // tk2dFont class table from Lua creates an object. The three counts of 1 match the one
		    // class field, the one static getter and the one static setter registered next.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			
            // Stores the System.Type for tk2dFont on the class table, so a script can reach the
            // reflection type through tk2dFont.UnderlyingSystemType.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", type);
			
            // CURRENT_VERSION is static, so its getter and setter sit in the class tables and are
            // reached through tk2dFont.CURRENT_VERSION rather than through an instance.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "CURRENT_VERSION", _g_get_CURRENT_VERSION);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "CURRENT_VERSION", _s_set_CURRENT_VERSION);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// The MonoPInvokeCallback attribute marks the method as called back from native Lua code,
		/// which ahead-of-time compiled builds need; every callback in this class carries it for
		/// the same reason.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				
				// Under Lua's __call convention the called class table itself occupies slot 1, so
				// a top of exactly 1 means the script passed no arguments. For example tk2dFont()
				// gives top 1 and builds an object, while tk2dFont(x) gives top 2, skips this
				// block and ends in the invalid-arguments error below.
				if(LuaDLL.Lua.lua_gettop(L) == 1)
				{
					
					tk2dFont gen_ret = new tk2dFont();
					translator.Push(L, gen_ret);
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				// A constructor exception becomes a Lua error whose message is "c# exception:"
				// followed by the exception's text, so the failure shows up in the calling script.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            
            // Reached only when the argument count did not match, because the success path has
            // already returned; the error names the constructor so the script author can see which
            // call was rejected.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to tk2dFont constructor!");
            
        }
        
        /// <summary>
        /// Calls tk2dFont.Upgrade on the instance in slot 1; it reads no other arguments, so
        /// anything extra a script passes is ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Upgrade(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
					// FastGetCSObj fetches the C# object behind the Lua value in slot 1, and the
					// cast assumes it is a tk2dFont. If the cast fails, the InvalidCastException
					// lands in the catch below and becomes a Lua error.
					tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                
					gen_to_be_invoked.Upgrade(   );
                    
                    // Upgrade returns nothing, so no values are pushed and the count of results is
                    // 0.
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Every instance getter follows the same shape: take the instance from slot 1, push the
        /// field's current value, and return 1 for one result. Reference-typed fields such as this
        /// one go through translator.Push, which hands Lua a reference to the C# object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_bmFont(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.bmFont);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try block, so it runs only when the push succeeded; an
            // exception returns through luaL_error instead.
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_material(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.material);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_texture(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.texture);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gradientTexture(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.gradientTexture);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        /// <summary>
        /// Boolean fields are pushed with lua_pushboolean, so the script sees a real Lua true or
        /// false rather than a wrapped object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_dupeCaps(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.dupeCaps);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_flipTextureY(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.flipTextureY);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_proxyFont(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.proxyFont);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        /// <summary>
        /// A static getter needs no instance and no translator, since it pushes an integer straight
        /// from the type's static field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CURRENT_VERSION(RealStatePtr L)
        {
            try {
                LuaAPI.xlua_pushinteger(L, tk2dFont.CURRENT_VERSION);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// sizeDef goes through translator.Push like the other reference-style fields, because it
        /// is neither a boolean nor an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sizeDef(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.sizeDef);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        /// <summary>
        /// Integer fields such as gradientCount are pushed with xlua_pushinteger, so the script
        /// receives a plain Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gradientCount(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.gradientCount);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_manageMaterial(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.manageMaterial);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_loadable(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.loadable);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_charPadX(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.charPadX);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        /// <summary>
        /// data is pushed through the translator, so the script gets a handle to the tk2dFontData
        /// object that the font holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_data(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.data);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
        /// <summary>
        /// version is the per-instance counterpart of the static CURRENT_VERSION; this getter reads
        /// the instance's own value at slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_version(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.version);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Every instance setter follows the same shape: take the instance from slot 1, convert the
        /// new value from slot 2 to the field's type, assign it, and return 0 because nothing is
        /// pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_bmFont(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				// GetObject is told the target type, and the result is then cast to TextAsset. If
				// that cast fails, the exception is caught below and reported as a Lua error, and
				// the field keeps its old value.
				gen_to_be_invoked.bmFont = (UnityEngine.TextAsset)translator.GetObject(L, 2, typeof(UnityEngine.TextAsset));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_material(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.material = (UnityEngine.Material)translator.GetObject(L, 2, typeof(UnityEngine.Material));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_texture(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				// The declared target here is UnityEngine.Texture, while gradientTexture below
				// asks for the narrower Texture2D, so each setter converts to its own field's
				// type.
				gen_to_be_invoked.texture = (UnityEngine.Texture)translator.GetObject(L, 2, typeof(UnityEngine.Texture));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gradientTexture(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.gradientTexture = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// lua_toboolean follows Lua truthiness: only nil and false give false, and every other
        /// value gives true. For example, font.dupeCaps = 0 sets the field to true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_dupeCaps(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.dupeCaps = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_flipTextureY(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.flipTextureY = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_proxyFont(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.proxyFont = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// sizeDef is converted through GetObject with typeof(tk2dSpriteCollectionSize) and then
        /// cast, the same path the object-typed setters use.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sizeDef(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.sizeDef = (tk2dSpriteCollectionSize)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionSize));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The integer in slot 2 is read with xlua_tointeger and assigned directly to
        /// gradientCount; no range check is made here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gradientCount(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.gradientCount = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_manageMaterial(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.manageMaterial = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_loadable(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.loadable = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_charPadX(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.charPadX = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_data(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				// Assigns the tk2dFontData the script supplied; assigning one font's data object
				// to another font leaves both fonts referring to that same object.
				gen_to_be_invoked.data = (tk2dFontData)translator.GetObject(L, 2, typeof(tk2dFontData));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The static setter has no instance, so the new value is read from slot 1 instead of slot
        /// 2. Assigning it changes CURRENT_VERSION for the whole type, not for a single font.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CURRENT_VERSION(RealStatePtr L)
        {
            try {
                tk2dFont.CURRENT_VERSION = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes the instance's own version from slot 2; it leaves the static CURRENT_VERSION
        /// untouched, so the two values can differ.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_version(RealStatePtr L)
        {
		    var translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                
			    tk2dFont gen_to_be_invoked = (tk2dFont)translator.FastGetCSObj(L, 1);
				gen_to_be_invoked.version = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
