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
using System;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class CSTimerWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(CSTimer), L, translator, 0, 20, 2, 0);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetupCoolDown", _m_SetupCoolDown);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCdTask", _m_GetCdTask);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsCdExist", _m_IsCdExist);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PauseCd", _m_PauseCd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResumeCd", _m_ResumeCd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CancelCd", _m_CancelCd);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRemainTime", _m_GetRemainTime);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddCdUpdateHandler", _m_AddCdUpdateHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveCdUpdateHandler", _m_RemoveCdUpdateHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddCdFinishHandler", _m_AddCdFinishHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveCdFinishHandler", _m_RemoveCdFinishHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetupTimer", _m_SetupTimer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTimerTask", _m_GetTimerTask);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsTimerExist", _m_IsTimerExist);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "PauseTimer", _m_PauseTimer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResumeTimer", _m_ResumeTimer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CancelTimer", _m_CancelTimer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddTimerUpdateHandler", _m_AddTimerUpdateHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveTimerUpdateHandler", _m_RemoveTimerUpdateHandler);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
            
			
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CdTasks", _g_get_CdTasks);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TimerTasks", _g_get_TimerTasks);
            
			
			Utils.EndObjectRegister(typeof(CSTimer), L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(typeof(CSTimer), L, __CreateInstance, 1, 1, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(CSTimer));
			
			
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
			
			
			Utils.EndClassRegister(typeof(CSTimer), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    CSTimer gen_ret = new CSTimer();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CSTimer constructor!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetupCoolDown(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                if(gen_param_count == 7&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&&translator.Assignable<CSTimer.CdTask.OnCdUpdate>(L, 4)&&translator.Assignable<CSTimer.CdTask.OnCdFinish>(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 7)) 
                {
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 3);
                    CSTimer.CdTask.OnCdUpdate _onUpdate = translator.GetDelegate<CSTimer.CdTask.OnCdUpdate>(L, 4);
                    CSTimer.CdTask.OnCdFinish _onFinish = translator.GetDelegate<CSTimer.CdTask.OnCdFinish>(L, 5);
                    float _interval = (float)LuaAPI.lua_tonumber(L, 6);
                    bool _isReplace = LuaAPI.lua_toboolean(L, 7);
                    
                        CSTimer.CdTask gen_ret = gen_to_be_invoked.SetupCoolDown( _taskName, _duration, _onUpdate, _onFinish, _interval, _isReplace );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&&translator.Assignable<CSTimer.CdTask.OnCdUpdate>(L, 4)&&translator.Assignable<CSTimer.CdTask.OnCdFinish>(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)) 
                {
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 3);
                    CSTimer.CdTask.OnCdUpdate _onUpdate = translator.GetDelegate<CSTimer.CdTask.OnCdUpdate>(L, 4);
                    CSTimer.CdTask.OnCdFinish _onFinish = translator.GetDelegate<CSTimer.CdTask.OnCdFinish>(L, 5);
                    float _interval = (float)LuaAPI.lua_tonumber(L, 6);
                    
                        CSTimer.CdTask gen_ret = gen_to_be_invoked.SetupCoolDown( _taskName, _duration, _onUpdate, _onFinish, _interval );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&&translator.Assignable<CSTimer.CdTask.OnCdUpdate>(L, 4)&&translator.Assignable<CSTimer.CdTask.OnCdFinish>(L, 5)) 
                {
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    float _duration = (float)LuaAPI.lua_tonumber(L, 3);
                    CSTimer.CdTask.OnCdUpdate _onUpdate = translator.GetDelegate<CSTimer.CdTask.OnCdUpdate>(L, 4);
                    CSTimer.CdTask.OnCdFinish _onFinish = translator.GetDelegate<CSTimer.CdTask.OnCdFinish>(L, 5);
                    
                        CSTimer.CdTask gen_ret = gen_to_be_invoked.SetupCoolDown( _taskName, _duration, _onUpdate, _onFinish );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CSTimer.SetupCoolDown!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCdTask(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        CSTimer.CdTask gen_ret = gen_to_be_invoked.GetCdTask( _taskName );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsCdExist(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsCdExist( _taskName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PauseCd(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.PauseCd( _taskName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResumeCd(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.ResumeCd( _taskName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CancelCd(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.CancelCd( _taskName );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRemainTime(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        double gen_ret = gen_to_be_invoked.GetRemainTime( _taskName );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddCdUpdateHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.CdTask.OnCdUpdate _handler = translator.GetDelegate<CSTimer.CdTask.OnCdUpdate>(L, 3);
                    
                    gen_to_be_invoked.AddCdUpdateHandler( _taskName, _handler );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveCdUpdateHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.CdTask.OnCdUpdate _handler = translator.GetDelegate<CSTimer.CdTask.OnCdUpdate>(L, 3);
                    
                    gen_to_be_invoked.RemoveCdUpdateHandler( _taskName, _handler );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddCdFinishHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.CdTask.OnCdFinish _handler = translator.GetDelegate<CSTimer.CdTask.OnCdFinish>(L, 3);
                    
                    gen_to_be_invoked.AddCdFinishHandler( _taskName, _handler );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveCdFinishHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.CdTask.OnCdFinish _handler = translator.GetDelegate<CSTimer.CdTask.OnCdFinish>(L, 3);
                    
                    gen_to_be_invoked.RemoveCdFinishHandler( _taskName, _handler );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetupTimer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            try {
                CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&&translator.Assignable<CSTimer.TimerTask.OnTimerUpdate>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) 
                {
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.TimerTask.OnTimerUpdate _onTimer = translator.GetDelegate<CSTimer.TimerTask.OnTimerUpdate>(L, 3);
                    float _interval = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _isReplace = LuaAPI.lua_toboolean(L, 5);
                    
                        CSTimer.TimerTask gen_ret = gen_to_be_invoked.SetupTimer( _taskName, _onTimer, _interval, _isReplace );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&&translator.Assignable<CSTimer.TimerTask.OnTimerUpdate>(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)) 
                {
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.TimerTask.OnTimerUpdate _onTimer = translator.GetDelegate<CSTimer.TimerTask.OnTimerUpdate>(L, 3);
                    float _interval = (float)LuaAPI.lua_tonumber(L, 4);
                    
                        CSTimer.TimerTask gen_ret = gen_to_be_invoked.SetupTimer( _taskName, _onTimer, _interval );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&&translator.Assignable<CSTimer.TimerTask.OnTimerUpdate>(L, 3)) 
                {
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.TimerTask.OnTimerUpdate _onTimer = translator.GetDelegate<CSTimer.TimerTask.OnTimerUpdate>(L, 3);
                    
                        CSTimer.TimerTask gen_ret = gen_to_be_invoked.SetupTimer( _taskName, _onTimer );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CSTimer.SetupTimer!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTimerTask(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        CSTimer.TimerTask gen_ret = gen_to_be_invoked.GetTimerTask( _taskName );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsTimerExist(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsTimerExist( _taskName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PauseTimer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.PauseTimer( _taskName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResumeTimer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.ResumeTimer( _taskName );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CancelTimer(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.CancelTimer( _taskName );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddTimerUpdateHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.TimerTask.OnTimerUpdate _handler = translator.GetDelegate<CSTimer.TimerTask.OnTimerUpdate>(L, 3);
                    
                    gen_to_be_invoked.AddTimerUpdateHandler( _taskName, _handler );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveTimerUpdateHandler(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    string _taskName = LuaAPI.lua_tostring(L, 2);
                    CSTimer.TimerTask.OnTimerUpdate _handler = translator.GetDelegate<CSTimer.TimerTask.OnTimerUpdate>(L, 3);
                    
                    gen_to_be_invoked.RemoveTimerUpdateHandler( _taskName, _handler );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                
                try {
                    CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			try {
			    translator.Push(L, CSTimer.Instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CdTasks(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.CdTasks);
			        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_TimerTasks(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            try {
                CSTimer gen_to_be_invoked = (CSTimer)translator.FastGetCSObj(L, 1);
			    translator.Push(L, gen_to_be_invoked.TimerTasks);
			        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
    }
}
