/*
 * Exposes tk2dSpriteAnimator to Lua through xLua. __Register fills the instance metatable with
 * methods, getters and setters, and fills the class table with AddComponent, UnderlyingSystemType
 * and the two static fields. Every callback gets the Lua state, finds the translator for it, takes
 * the animator from stack slot 1 for instance members, reads arguments from later slots, calls the
 * C# member and pushes any result. Overloaded methods choose a C# overload by argument count and
 * Lua type, tested in a fixed order. C# exceptions are caught and raised as Lua errors. Scripts
 * can reach none of these members until __Register has run against their state.
 */
#pragma warning disable 414
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static holder of the callbacks for one C# type; it keeps no state of its own, and every
    /// callback resolves its translator from the Lua state passed in.
    /// </summary>
    public class tk2dSpriteAnimatorWrap
    {
		/// <summary>
		/// Builds both Lua-side views of the type in two phases: instance members inside
		/// BeginObjectRegister/EndObjectRegister, then static members inside
		/// BeginClassRegister/EndClassRegister. A RegisterFunc or RegisterObject call placed
		/// outside its Begin/End pair would not be filed under that view.
		/// </summary>
		public static void __Register(RealStatePtr L)
        {
			// Every callback looks up the translator from L, so one wrapper serves several Lua
			// states, each with its own object cache.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The 15, 13 and 7 match the method, getter and setter registrations below. Adding or
			// removing a registration means changing the matching count.
			Utils.BeginObjectRegister(typeof(tk2dSpriteAnimator), L, translator, 0, 15, 13, 7);
			
			// Lua method names map one to one onto the _m_ callbacks. An overloaded C# method
			// still gets one entry, and its callback picks the overload at call time.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", _m_Play);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayFromFrame", _m_PlayFromFrame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayFrom", _m_PlayFrom);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Stop", _m_Stop);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopAndResetFrame", _m_StopAndResetFrame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsPlaying", _m_IsPlaying);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClipById", _m_GetClipById);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClipIdByName", _m_GetClipIdByName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetClipByName", _m_GetClipByName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Pause", _m_Pause);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Resume", _m_Resume);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetFrame", _m_SetFrame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateAnimation", _m_UpdateAnimation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LateUpdate", _m_LateUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSprite", _m_SetSprite);
			
			// Getter names are the C# property or field names as scripts see them, so reading
			// anim.Paused in Lua runs _g_get_Paused with the animator in slot 1.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Paused", _g_get_Paused);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Library", _g_get_Library);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DefaultClipId", _g_get_DefaultClipId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DefaultClip", _g_get_DefaultClip);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Sprite", _g_get_Sprite);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Playing", _g_get_Playing);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentClip", _g_get_CurrentClip);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClipTimeSeconds", _g_get_ClipTimeSeconds);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ClipFps", _g_get_ClipFps);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentFrame", _g_get_CurrentFrame);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "playAutomatically", _g_get_playAutomatically);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AnimationCompleted", _g_get_AnimationCompleted);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "AnimationEventTriggered", _g_get_AnimationEventTriggered);
            
			// Only seven of the thirteen readable members have setters. Assigning from Lua to a
			// member without one, such as CurrentClip or Playing, has no C# callback here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Paused", _s_set_Paused);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Library", _s_set_Library);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DefaultClipId", _s_set_DefaultClipId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ClipFps", _s_set_ClipFps);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "playAutomatically", _s_set_playAutomatically);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AnimationCompleted", _s_set_AnimationCompleted);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "AnimationEventTriggered", _s_set_AnimationEventTriggered);
            
			// The trailing nulls leave the extra hooks of EndObjectRegister unset.
			Utils.EndObjectRegister(typeof(tk2dSpriteAnimator), L, translator, null, null,
			    null, null, null);

			// The counts 2, 2 and 1 match the class-table entries below: two functions
			// (AddComponent, UnderlyingSystemType), two static getters and one static setter.
			// __CreateInstance handles calling the class table as a constructor.
			Utils.BeginClassRegister(typeof(tk2dSpriteAnimator), L, __CreateInstance, 2, 2, 1);
			// AddComponent is static on the C# side, so it sits in the class table and is called
			// as tk2dSpriteAnimator.AddComponent(go, lib, id), with no instance in slot 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddComponent", _m_AddComponent_xlua_st_);
            // Registers the Type object as a value rather than a function, so scripts read it as a
            // plain field of the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(tk2dSpriteAnimator));
			
			
			// Static getters and setters take no instance, which is why their callbacks below
			// never call FastGetCSObj.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "g_Paused", _g_get_g_Paused);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "DefaultFps", _g_get_DefaultFps);
            
			// g_Paused is the only static member with a setter; DefaultFps can be read but not
			// assigned.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "g_Paused", _s_set_g_Paused);
            
			Utils.EndClassRegister(typeof(tk2dSpriteAnimator), L, translator);
        }
		
		/// <summary>
		/// MonoPInvokeCallback lets an AOT runtime such as IL2CPP hand this static method to native
		/// Lua as a function pointer. Every callback in the class carries it for that reason.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                // A stack of exactly one value builds an animator. With any other count the try
                // block does nothing, and control reaches the invalid-arguments error after the
                // catch.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    tk2dSpriteAnimator gen_ret = new tk2dSpriteAnimator();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // luaL_error raises a Lua error that carries the exception text, so the failure
                // reaches the script as a Lua error rather than as a C# exception crossing into
                // native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack count did not match; luaL_error does not return
            // normally, and the return is there for the int signature.
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteAnimator constructor!");
            
        }
        
		
        
		/// <summary>
		/// Unlike the overloaded callbacks, this one checks neither argument count nor types. Each
		/// slot is converted as it stands, and a bad value shows up as an exception from the cast
		/// or the call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddComponent_xlua_st_(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
                
                    // GetObject converts slot 1 to the requested type, and the cast narrows the
                    // returned object; a value of another type makes the cast throw, and the catch
                    // reports it.
                    UnityEngine.GameObject gen_arg1 = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    tk2dSpriteAnimation gen_arg2 = (tk2dSpriteAnimation)translator.GetObject(L, 2, typeof(tk2dSpriteAnimation));
                    // The third argument is read as an integer with no type check, so a missing
                    // value reaches AddComponent as whatever xlua_tointeger returns for it.
                    int gen_arg3 = LuaAPI.xlua_tointeger(L, 3);
                    
                        var gen_ret = tk2dSpriteAnimator.AddComponent( gen_arg1, gen_arg2, gen_arg3 );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Play has four C# overloads. The branches test them in order: no argument, string or nil,
        /// clip object, then clip plus two numbers. The first match wins.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Play(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The count includes the animator in slot 1, so a script call with one argument gives
            // 2.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            
            try {
				// Scripts are expected to call with colon syntax so that slot 1 holds the animator.
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				// A count of 1 means the script passed only the animator, for example anim:Play().
				if(gen_param_count == 1) 
				{
				    
                    gen_to_be_invoked.Play(  );
                    
                    
                    
                    return 0;
                }
                // Nil is accepted here as well as strings, so anim:Play(nil) calls Play with a
                // null string and never reaches the clip overload below. Moving this branch after
                // the clip test would change which overload nil picks.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))) 
				{
                    string gen_arg1 = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Play( gen_arg1 );
                    
                    
                    
                    return 0;
                }
                // Assignable checks whether slot 2 can convert to a clip. A string never reaches
                // this test, because the branch above has already taken it.
                if(gen_param_count == 2&& translator.Assignable<tk2dSpriteAnimationClip>(L, 2)) 
				{
                    tk2dSpriteAnimationClip gen_arg1 = (tk2dSpriteAnimationClip)translator.GetObject(L, 2, typeof(tk2dSpriteAnimationClip));
                    
                    gen_to_be_invoked.Play( gen_arg1 );
                    
                    
                    
                    return 0;
                }
                // Needs all four stack slots with numbers in 3 and 4. Calling anim:Play(clip, 1)
                // gives a count of 3, matches no branch and ends at the invalid-arguments error.
                if(gen_param_count == 4&& translator.Assignable<tk2dSpriteAnimationClip>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
				{
                    tk2dSpriteAnimationClip gen_arg1 = (tk2dSpriteAnimationClip)translator.GetObject(L, 2, typeof(tk2dSpriteAnimationClip));
                    // Lua numbers are doubles. The cast to float narrows them, so values beyond
                    // float precision are rounded before Play sees them.
                    float gen_arg2 = (float)LuaAPI.lua_tonumber(L, 3);
                    float gen_arg3 = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.Play( gen_arg1, gen_arg2, gen_arg3 );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when no branch matched, for instance a count of 3 or a table in slot 2 that
            // cannot convert to a clip.
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteAnimator.Play!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayFromFrame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				// One number means PlayFromFrame(int). The value is read as an integer, so
				// anim:PlayFromFrame(2) passes 2.
				if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
				{
                    int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.PlayFromFrame( gen_arg1 );
                    
                    
                    
                    return 0;
                }
                // A clip name (or nil) plus a frame number. Nil goes here before the clip test, as
                // in Play, so anim:PlayFromFrame(nil, 0) calls the string overload.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
				{
                    string gen_arg1 = LuaAPI.lua_tostring(L, 2);
                    int gen_arg2 = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PlayFromFrame( gen_arg1, gen_arg2 );
                    
                    
                    
                    return 0;
                }
                // Same count of 3 as the branch above; a clip object reaches this one only because
                // it is neither nil nor a string.
                if(gen_param_count == 3&& translator.Assignable<tk2dSpriteAnimationClip>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
				{
                    tk2dSpriteAnimationClip gen_arg1 = (tk2dSpriteAnimationClip)translator.GetObject(L, 2, typeof(tk2dSpriteAnimationClip));
                    int gen_arg2 = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.PlayFromFrame( gen_arg1, gen_arg2 );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteAnimator.PlayFromFrame!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_PlayFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				// PlayFrom takes its number as a float, unlike PlayFromFrame's integer, so
				// anim:PlayFrom(0.5) keeps the fraction apart from float rounding.
				if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
				{
                    float gen_arg1 = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.PlayFrom( gen_arg1 );
                    
                    
                    
                    return 0;
                }
                // Name-or-nil with a number. The order against the clip branch decides the
                // overload for nil, as in Play.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
				{
                    string gen_arg1 = LuaAPI.lua_tostring(L, 2);
                    float gen_arg2 = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.PlayFrom( gen_arg1, gen_arg2 );
                    
                    
                    
                    return 0;
                }
                // Clip object with a float; the count and slot-3 test match the branch above, so
                // only the slot-2 type tells them apart.
                if(gen_param_count == 3&& translator.Assignable<tk2dSpriteAnimationClip>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
				{
                    tk2dSpriteAnimationClip gen_arg1 = (tk2dSpriteAnimationClip)translator.GetObject(L, 2, typeof(tk2dSpriteAnimationClip));
                    float gen_arg2 = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.PlayFrom( gen_arg1, gen_arg2 );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteAnimator.PlayFrom!");
        }
        
        /// <summary>
        /// No count check: extra arguments after the animator are ignored, so anim:Stop(1, 2) still
        /// just calls Stop().
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Stop(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            // A slot 1 that is not an animator makes the cast or the call throw, and the catch
            // turns that into a Lua error.
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				
				//invoke
				{
				    
                    gen_to_be_invoked.Stop(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_StopAndResetFrame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				
				//invoke
				{
				    
                    gen_to_be_invoked.StopAndResetFrame(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Returns a result to Lua, so each matching branch pushes one boolean and returns 1 as the
        /// number of results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_IsPlaying(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				// Nil or a string picks IsPlaying(string), tested before the clip overload so nil
				// never reaches it.
				if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))) 
				{
                    string gen_arg1 = LuaAPI.lua_tostring(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.IsPlaying( gen_arg1 );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // A clip object picks the clip overload; anything else in slot 2 ends at the
                // invalid-arguments error.
                if(gen_param_count == 2&& translator.Assignable<tk2dSpriteAnimationClip>(L, 2)) 
				{
                    tk2dSpriteAnimationClip gen_arg1 = (tk2dSpriteAnimationClip)translator.GetObject(L, 2, typeof(tk2dSpriteAnimationClip));
                    
                        var gen_ret = gen_to_be_invoked.IsPlaying( gen_arg1 );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteAnimator.IsPlaying!");
        }
        
        /// <summary>
        /// Single-signature method with no type check on slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetClipById(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                    tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                
                    // The id is read as an integer whatever Lua type sits in slot 2.
                    int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.GetClipById( gen_arg1 );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Turns a clip name into its integer id; the name is read from slot 2 with no type check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetClipIdByName(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                    tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                
                    // lua_tostring reads slot 2 as a string for the lookup.
                    string gen_arg1 = LuaAPI.lua_tostring(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.GetClipIdByName( gen_arg1 );
                        // The id goes back to Lua as an integer, not a float.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Looks a clip up by name and pushes it through the translator, so the script gets the
        /// clip object as a userdata reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetClipByName(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                    tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                
                    string gen_arg1 = LuaAPI.lua_tostring(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.GetClipByName( gen_arg1 );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Pause(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				
				//invoke
				{
				    
                    gen_to_be_invoked.Pause(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Resume(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				
				//invoke
				{
				    
                    gen_to_be_invoked.Resume(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// SetFrame has two overloads, told apart by count: frame alone, or frame plus a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetFrame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				// A count of 2 with a number picks SetFrame(int); anim:SetFrame(3) passes 3.
				if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
				{
                    int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetFrame( gen_arg1 );
                    
                    
                    
                    return 0;
                }
                // Slot 3 must be a real boolean, not merely truthy. anim:SetFrame(3, nil) or
                // anim:SetFrame(3, 1) matches neither branch and raises the invalid-arguments
                // error.
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
				{
                    int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
                    bool gen_arg2 = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.SetFrame( gen_arg1, gen_arg2 );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to tk2dSpriteAnimator.SetFrame!");
        }
        
        /// <summary>
        /// Takes one number from slot 2 with no type check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateAnimation(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                    tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                
                    // lua_tonumber yields 0 for a value that is not a number or a numeric string,
                    // so anim:UpdateAnimation() calls UpdateAnimation(0).
                    float gen_arg1 = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.UpdateAnimation( gen_arg1 );
                    
                    
                    
                    return 0;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lets Lua invoke LateUpdate directly; like Stop, it ignores any arguments after the
        /// animator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LateUpdate(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
				
				//invoke
				{
				    
                    gen_to_be_invoked.LateUpdate(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes a sprite collection and an integer; neither slot is type-checked before
        /// conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetSprite(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            try {
                    tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                
                    // A value that cannot convert to tk2dSpriteCollectionData makes the cast
                    // throw, and the catch reports it as a Lua error.
                    tk2dSpriteCollectionData gen_arg1 = (tk2dSpriteCollectionData)translator.GetObject(L, 2, typeof(tk2dSpriteCollectionData));
                    int gen_arg2 = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.SetSprite( gen_arg1, gen_arg2 );
                    
                    
                    
                    return 0;
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static getter: no instance is read, so it needs no translator and pushes the static
        /// field directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_g_Paused(RealStatePtr L)
        {
            
            try {
                    // Pushes the static flag as a Lua boolean; every getter returns 1 because it
                    // pushes exactly one value.
                    LuaAPI.lua_pushboolean(L, tk2dSpriteAnimator.g_Paused);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Instance getters read the animator from slot 1, push one value and return 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Paused(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    // The boolean is pushed as a real Lua boolean, so scripts can test it directly
                    // in an if.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Paused);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Library(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    // Object-typed members go through translator.Push, which wraps the C# object
                    // so Lua holds a reference to it.
                    translator.Push(L, gen_to_be_invoked.Library);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DefaultClipId(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.DefaultClipId);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DefaultClip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.DefaultClip);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Sprite(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.Sprite);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Playing(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Playing);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentClip(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.CurrentClip);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ClipTimeSeconds(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    // Float properties are pushed as Lua numbers, widened to double on the way
                    // out.
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ClipTimeSeconds);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ClipFps(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.ClipFps);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static read-only value; it is registered as a class getter with no matching setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DefaultFps(RealStatePtr L)
        {
            
            try {
                    LuaAPI.lua_pushnumber(L, tk2dSpriteAnimator.DefaultFps);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentFrame(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.CurrentFrame);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_playAutomatically(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.playAutomatically);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AnimationCompleted(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    // Pushes the delegate currently stored on the animator, so Lua sees the
                    // callback object itself.
                    translator.Push(L, gen_to_be_invoked.AnimationCompleted);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AnimationEventTriggered(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                    translator.Push(L, gen_to_be_invoked.AnimationEventTriggered);
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Static setter: the new value arrives in slot 1 because there is no instance slot.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_g_Paused(RealStatePtr L)
        {
		    
		    try {
                
			    // lua_toboolean follows Lua truthiness: only nil and false give false, so
			    // assigning 0 from Lua sets g_Paused to true.
			    tk2dSpriteAnimator.g_Paused = LuaAPI.lua_toboolean(L, 1);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Instance setters take the animator from slot 1 and the new value from slot 2, and return
        /// 0 because they push nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Paused(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // Uses Lua truthiness as in the static setter, so any value other than nil or
                // false pauses.
                gen_to_be_invoked.Paused = LuaAPI.lua_toboolean(L, 2);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Library(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // Converts slot 2 to tk2dSpriteAnimation before assigning; a value of another type
                // makes the cast throw, and the catch reports it.
                gen_to_be_invoked.Library = (tk2dSpriteAnimation)translator.GetObject(L, 2, typeof(tk2dSpriteAnimation));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_DefaultClipId(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // The id is read as an integer from slot 2 without checking its Lua type.
                gen_to_be_invoked.DefaultClipId = LuaAPI.xlua_tointeger(L, 2);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ClipFps(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // Lua's double is narrowed to float for the property, so animator.ClipFps = 12.5
                // stores 12.5f.
                gen_to_be_invoked.ClipFps = (float)LuaAPI.lua_tonumber(L, 2);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_playAutomatically(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // Same truthiness rule as Paused: any value except nil or false enables it.
                gen_to_be_invoked.playAutomatically = LuaAPI.lua_toboolean(L, 2);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a Lua function as the completion callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AnimationCompleted(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // GetDelegate turns the Lua value in slot 2 into an Action taking the animator and
                // the clip. This is an assignment, so it replaces any callback already stored
                // there rather than adding to it.
                gen_to_be_invoked.AnimationCompleted = translator.GetDelegate<System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip>>(L, 2);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a Lua function as the animation-event callback, with the same replace-on-assign
        /// behaviour as AnimationCompleted.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AnimationEventTriggered(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            try {
				tk2dSpriteAnimator gen_to_be_invoked = (tk2dSpriteAnimator)translator.FastGetCSObj(L, 1);
                // The delegate type has a third Int32 parameter, so the Lua function receives the
                // animator, the clip and an integer when the event is raised.
                gen_to_be_invoked.AnimationEventTriggered = translator.GetDelegate<System.Action<tk2dSpriteAnimator,tk2dSpriteAnimationClip,System.Int32>>(L, 2);
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
