/*
 * Exposes the members of the gcloud_voice.IGCloudVoice interface to Lua through xLua. __Register
 * fills the object metatable with fifty method thunks and eleven event accessors, and gives the
 * class table a constructor slot that only raises an error. Each thunk is a static native callback
 * with the same steps: find the ObjectTranslator for the calling Lua state, take the C# target
 * from stack slot 1, convert slots 2 and up into arguments, call the interface member, and push
 * the result back. Overloaded members are chosen by exact argument count and Lua type tests, tried
 * in the order written. Event accessors take a '+' or '-' string and a handler, and every C#
 * exception is turned into a Lua error carrying its text.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields: every member is static and is reached only through the function pointers
    /// __Register hands to a Lua state. The thunks share nothing except the translator each one
    /// looks up on every call, so they can be called in any order and from any registered Lua
    /// state.
    /// </summary>
    public class gcloud_voiceIGCloudVoiceWrap 
    {
        /// <summary>
        /// Must run for a Lua state before Lua code there calls any IGCloudVoice member on an
        /// object. This is the only place the thunks below are bound to Lua names: a thunk without
        /// a RegisterFunc line stays unreachable from Lua, and changing a name string here changes
        /// the name Lua scripts must call.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// The translator is tied to this Lua state and is what turns C# objects into Lua
			// values and back; registration passes it on so the metatable built here is attached
			// to the IGCloudVoice type in that state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(gcloud_voice.IGCloudVoice);
			// The 61 equals the entries registered below under METHOD_IDX: fifty methods from
			// SetAppInfo to SetBitRate plus the eleven event accessors. The zero counts match the
			// absence of any getter or setter registration in this block, so adding or removing a
			// RegisterFunc line changes that tally.
			Utils.BeginObjectRegister(type, L, translator, 0, 61, 0, 0, -1);
			
			
			
			// Each string is the key Lua uses after the colon, so voice:SetAppInfo(key, id, token)
			// lands in _m_SetAppInfo. Keys are case-sensitive, which is why the lowercase invoke
			// further down must be called from Lua exactly as invoke.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAppInfo", _m_SetAppInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetServerInfo", _m_SetServerInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMode", _m_SetMode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Poll", _m_Poll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Pause", _m_Pause);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Resume", _m_Resume);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "JoinTeamRoom", _m_JoinTeamRoom);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "JoinNationalRoom", _m_JoinNationalRoom);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeRole", _m_ChangeRole);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "JoinFMRoom", _m_JoinFMRoom);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "QuitRoom", _m_QuitRoom);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OpenMic", _m_OpenMic);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CloseMic", _m_CloseMic);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OpenSpeaker", _m_OpenSpeaker);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CloseSpeaker", _m_CloseSpeaker);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ApplyMessageKey", _m_ApplyMessageKey);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMaxMessageLength", _m_SetMaxMessageLength);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartRecording", _m_StartRecording);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopRecording", _m_StopRecording);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UploadRecordedFile", _m_UploadRecordedFile);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DownloadRecordedFile", _m_DownloadRecordedFile);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayRecordedFile", _m_PlayRecordedFile);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopPlayFile", _m_StopPlayFile);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SpeechToText", _m_SpeechToText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ForbidMemberVoice", _m_ForbidMemberVoice);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnableLog", _m_EnableLog);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMicLevel", _m_GetMicLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsSpeaking", _m_IsSpeaking);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSpeakerLevel", _m_GetSpeakerLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetSpeakerVolume", _m_SetSpeakerVolume);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TestMic", _m_TestMic);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFileParam", _m_GetFileParam);
			// Registered in lowercase, matching the interface member; Lua code calling
			// voice:Invoke would find no such key.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "invoke", _m_invoke);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetExtensionPluginContext", _m_GetExtensionPluginContext);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnableSpeakerOn", _m_EnableSpeakerOn);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMicVolume", _m_SetMicVolume);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetVoiceEffects", _m_SetVoiceEffects);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnableReverb", _m_EnableReverb);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetReverbMode", _m_SetReverbMode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetVoiceIdentify", _m_GetVoiceIdentify);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBGMPath", _m_SetBGMPath);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartBGMPlay", _m_StartBGMPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StopBGMPlay", _m_StopBGMPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PauseBGMPlay", _m_PauseBGMPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResumeBGMPlay", _m_ResumeBGMPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBGMVol", _m_SetBGMVol);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBGMPlayState", _m_GetBGMPlayState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnableNativeBGMPlay", _m_EnableNativeBGMPlay);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetBitRate", _m_SetBitRate);
			
			// Events are registered as ordinary methods rather than as fields. Lua subscribes with
			// voice:OnJoinRoomComplete('+', fn) and unsubscribes with
			// voice:OnJoinRoomComplete('-', fn); the _e_ thunks decode that pair. The spellings
			// Reccord and Fil match the interface members and must be used as written.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnJoinRoomComplete", _e_OnJoinRoomComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnQuitRoomComplete", _e_OnQuitRoomComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMemberVoice", _e_OnMemberVoice);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnApplyMessageKeyComplete", _e_OnApplyMessageKeyComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUploadReccordFileComplete", _e_OnUploadReccordFileComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDownloadRecordFileComplete", _e_OnDownloadRecordFileComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayRecordFilComplete", _e_OnPlayRecordFilComplete);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSpeechToText", _e_OnSpeechToText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStreamSpeechToText", _e_OnStreamSpeechToText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnStatusUpdate", _e_OnStatusUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnRoleChangeComplete", _e_OnRoleChangeComplete);
			
			
			// Closes the instance side; after this, every name registered above is visible on any
			// IGCloudVoice object that the translator pushes into this Lua state.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// The class side gets __CreateInstance as its construction handler and nothing else:
			// no static getters or setters are registered between here and EndClassRegister.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			// Finishes the class table for this Lua state; __Register does no more work after
			// this, so calling it again for the same state repeats the whole registration.
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Runs when Lua tries to construct an IGCloudVoice through the class table. Because the
        /// type is an interface there is nothing to build, so this always raises a Lua error;
        /// instances reach Lua only when C# code pushes an existing implementation object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            // luaL_error raises the error and does not return to this method; the int return only
            // satisfies the lua_CSFunction signature, which every thunk here shares.
            return LuaAPI.luaL_error(L, "gcloud_voice.IGCloudVoice does not have a constructor!");
        }
        
        
        
        /// <summary>
        /// The attribute lets native Lua code call this static method through a function pointer in
        /// ahead-of-time compiled builds; every thunk in this class carries it. For
        /// voice:SetAppInfo(a, b, c) the stack on entry is [voice, a, b, c], so arguments begin at
        /// slot 2.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetAppInfo(RealStatePtr L)
        {
            // The whole body sits in a try because a C# exception must not unwind through the
            // native Lua frames that called this thunk; the catch re-raises it as a Lua error
            // instead.
            try {
            
                // Looked up on each call rather than stored, so the thunk works for whichever Lua
                // state invoked it.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                // Slot 1 is the receiver. If it holds something other than an IGCloudVoice the
                // cast throws InvalidCastException, which the catch turns into a Lua error; a call
                // written with a dot instead of a colon puts the first argument in this slot
                // instead.
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // This method has one signature, so no type test is made before converting. A
                    // nil, or a value that is neither string nor number, arrives as null; a number
                    // is converted to its string form, so SetAppInfo(123, ...) passes "123".
                    string _appKey = LuaAPI.lua_tostring(L, 2);
                    string _openID = LuaAPI.lua_tostring(L, 3);
                    string _appAccessToken = LuaAPI.lua_tostring(L, 4);
                    
                    // The int the implementation returns is forwarded unchanged; this wrapper
                    // gives its values no meaning and does not treat any of them as failure.
                    int __gen_ret = gen_to_be_invoked.SetAppInfo( _appKey, _openID, _appAccessToken );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    // Returning 1 tells Lua that one value, the int just pushed, is the result;
                    // every int-returning thunk in this class ends the same way.
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				// The exception is concatenated whole, so the Lua message holds Exception.ToString
				// output (type, message and stack trace) after the c# exception: prefix.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetServerInfo(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The address is forwarded as given with no format check; nil reaches
                    // SetServerInfo as null.
                    string _serverAddress = LuaAPI.lua_tostring(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetServerInfo( _serverAddress );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// Takes nothing but the receiver. No thunk with a single signature checks the stack size,
        /// so extra Lua arguments after the receiver are ignored rather than rejected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.Init(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMode(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The enum is read with translator.Get and no prior Assignable test; with only
                    // one signature there is nothing to fall back to, so a value that fails
                    // conversion surfaces, if it throws, as a Lua error through the catch.
                    gcloud_voice.GCloudVoiceMode _mode;translator.Get(L, 2, out _mode);
                    
                    int __gen_ret = gen_to_be_invoked.SetMode( _mode );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// Each call costs one translator lookup and one cast before Poll runs; Lua code that calls
        /// this every frame pays that every frame. The int result is pushed unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Poll(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.Poll(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// Keeps no record of whether a pause is in effect; Pause and Resume are separate thunks
        /// that each forward one call, so calling either twice in a row is passed through as is.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Pause(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.Pause(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Resume(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.Resume(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// Two overloads are tested in order by exact stack size and Lua types; the first whose
        /// test passes is called. If neither passes, control leaves the try block and reaches the
        /// invalid-arguments error at the end.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_JoinTeamRoom(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // lua_gettop counts the receiver, so 3 means two arguments. Example:
                    // voice:JoinTeamRoom('t1', 5000) gives [voice, 't1', 5000], top 3, slot 2 a
                    // string, slot 3 a number, so this branch runs. A timeout written as the
                    // string '5000' has Lua type string, not number, and matches neither branch.
                    if(LuaAPI.lua_gettop(L) == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                    {
                        string _teamName = LuaAPI.lua_tostring(L, 2);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 3);
                        
                        int __gen_ret = gen_to_be_invoked.JoinTeamRoom( _teamName, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Five slots: team name, extra parameter, mic id and timeout. Nil is accepted
                    // in both string slots and reaches the call as null, but slots 4 and 5 must
                    // hold actual numbers.
                    if(LuaAPI.lua_gettop(L) == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)
                    {
                        string _teamName = LuaAPI.lua_tostring(L, 2);
                        string _extParam = LuaAPI.lua_tostring(L, 3);
                        int _micId = LuaAPI.xlua_tointeger(L, 4);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 5);
                        
                        int __gen_ret = gen_to_be_invoked.JoinTeamRoom( _teamName, _extParam, _micId, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            // Reached only when no overload matched, so no interface call has been made; it sits
            // outside the try because nothing here can throw a C# exception to catch.
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.JoinTeamRoom!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_JoinNationalRoom(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Assignable tests that slot 3 can become a GCloudVoiceRole before
                    // translator.Get converts it, so a wrong value skips this branch instead of
                    // throwing. Example: voice:JoinNationalRoom('r', role, 3000) has top 4 and
                    // runs here.
                    if(LuaAPI.lua_gettop(L) == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&translator.Assignable<gcloud_voice.GCloudVoiceRole>(L, 3)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                    {
                        string _roomName = LuaAPI.lua_tostring(L, 2);
                        gcloud_voice.GCloudVoiceRole _role;translator.Get(L, 3, out _role);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 4);
                        
                        int __gen_ret = gen_to_be_invoked.JoinNationalRoom( _roomName, _role, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Six slots: room name, extra parameter, member id, role and timeout. The two
                    // overloads differ in stack size, so at most one of them can match any call
                    // and their order does not change the outcome.
                    if(LuaAPI.lua_gettop(L) == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&&translator.Assignable<gcloud_voice.GCloudVoiceRole>(L, 5)&&LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER)
                    {
                        string _roomName = LuaAPI.lua_tostring(L, 2);
                        string _extParam = LuaAPI.lua_tostring(L, 3);
                        int _memberId = LuaAPI.xlua_tointeger(L, 4);
                        gcloud_voice.GCloudVoiceRole _role;translator.Get(L, 5, out _role);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 6);
                        
                        int __gen_ret = gen_to_be_invoked.JoinNationalRoom( _roomName, _extParam, _memberId, _role, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            // Also reached when the role slot fails Assignable, since that failure only skips a
            // branch; the message then names the method, not the bad slot.
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.JoinNationalRoom!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeRole(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Unlike JoinNationalRoom, no Assignable test precedes the conversion here; a
                    // wrong value goes straight to translator.Get, and any exception it throws
                    // ends up in the catch below.
                    gcloud_voice.GCloudVoiceRole _role;translator.Get(L, 2, out _role);
                    
                    int __gen_ret = gen_to_be_invoked.ChangeRole( _role );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_JoinFMRoom(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Single signature, so the URL and timeout are converted without the type
                    // tests the overloaded thunks perform; nil in slot 2 arrives as null.
                    string _roomUrl = LuaAPI.lua_tostring(L, 2);
                    int _timeoutMs = LuaAPI.xlua_tointeger(L, 3);
                    
                    int __gen_ret = gen_to_be_invoked.JoinFMRoom( _roomUrl, _timeoutMs );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_QuitRoom(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Room name and timeout are forwarded unvalidated. QuitRoom and the join
                    // thunks are independent, so nothing in this wrapper ties the name given here
                    // to a room joined earlier.
                    string _roomName = LuaAPI.lua_tostring(L, 2);
                    int _timeoutMs = LuaAPI.xlua_tointeger(L, 3);
                    
                    int __gen_ret = gen_to_be_invoked.QuitRoom( _roomName, _timeoutMs );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// OpenMic, CloseMic, OpenSpeaker and CloseSpeaker share one shape: receiver only, int
        /// result, no state kept in this class, so any sequence Lua issues is forwarded in that
        /// order.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OpenMic(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.OpenMic(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CloseMic(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.CloseMic(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OpenSpeaker(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.OpenSpeaker(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CloseSpeaker(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.CloseSpeaker(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ApplyMessageKey(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Top 2 means one argument after the receiver; a number there selects the
                    // request-id overload. Example: voice:ApplyMessageKey(7) passes reqId 7.
                    if(LuaAPI.lua_gettop(L) == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                    {
                        int _reqId = LuaAPI.xlua_tointeger(L, 2);
                        
                        int __gen_ret = gen_to_be_invoked.ApplyMessageKey( _reqId );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Four slots: file name (string or nil), request id and option id. A
                    // three-slot call such as voice:ApplyMessageKey('f', 7) has top 3, matches
                    // neither branch, and raises the invalid-arguments error.
                    if(LuaAPI.lua_gettop(L) == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                    {
                        string _fileName = LuaAPI.lua_tostring(L, 2);
                        int _reqId = LuaAPI.xlua_tointeger(L, 3);
                        int _optionID = LuaAPI.xlua_tointeger(L, 4);
                        
                        int __gen_ret = gen_to_be_invoked.ApplyMessageKey( _fileName, _reqId, _optionID );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.ApplyMessageKey!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMaxMessageLength(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The length is forwarded as given; no range is enforced here, so zero or
                    // negative values reach the implementation unchanged.
                    int _length = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetMaxMessageLength( _length );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StartRecording(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The file name is forwarded, with nil arriving as null. Recording is started
                    // and stopped by separate thunks, and this wrapper does not track whether a
                    // recording is running.
                    string _filename = LuaAPI.lua_tostring(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.StartRecording( _filename );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StopRecording(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // Takes no file name; which recording it stops is left to the implementation,
                    // since this class stores nothing from StartRecording.
                    int __gen_ret = gen_to_be_invoked.StopRecording(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UploadRecordedFile(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Top 3 with a string or nil then a number: voice:UploadRecordedFile(path,
                    // 60000) runs this branch, while adding a fourth argument moves the call to
                    // the next one.
                    if(LuaAPI.lua_gettop(L) == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                    {
                        string _filepath = LuaAPI.lua_tostring(L, 2);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 3);
                        
                        int __gen_ret = gen_to_be_invoked.UploadRecordedFile( _filepath, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // The auto-delete flag must be a real boolean because lua_type must equal
                    // LUA_TBOOLEAN. Passing nil or 1 as the fourth argument therefore fails both
                    // branches and raises the invalid-arguments error, even though lua_toboolean
                    // alone would accept either value.
                    if(LuaAPI.lua_gettop(L) == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN)
                    {
                        string _filepath = LuaAPI.lua_tostring(L, 2);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 3);
                        bool _autodelete = LuaAPI.lua_toboolean(L, 4);
                        
                        int __gen_ret = gen_to_be_invoked.UploadRecordedFile( _filepath, _timeoutMs, _autodelete );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.UploadRecordedFile!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DownloadRecordedFile(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // File id and local path both accept nil and arrive as null; slot 4 must be a
                    // number. Example: voice:DownloadRecordedFile(id, path, 60000) has top 4 and
                    // runs here.
                    if(LuaAPI.lua_gettop(L) == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                    {
                        string _fileID = LuaAPI.lua_tostring(L, 2);
                        string _filepath = LuaAPI.lua_tostring(L, 3);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 4);
                        
                        int __gen_ret = gen_to_be_invoked.DownloadRecordedFile( _fileID, _filepath, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Same slots as the previous branch plus a strict boolean in slot 5; the two
                    // branches differ only by stack size, so each call can match at most one of
                    // them.
                    if(LuaAPI.lua_gettop(L) == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                    {
                        string _fileID = LuaAPI.lua_tostring(L, 2);
                        string _filepath = LuaAPI.lua_tostring(L, 3);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 4);
                        bool _autodelete = LuaAPI.lua_toboolean(L, 5);
                        
                        int __gen_ret = gen_to_be_invoked.DownloadRecordedFile( _fileID, _filepath, _timeoutMs, _autodelete );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.DownloadRecordedFile!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PlayRecordedFile(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Single signature: the path is converted without a type test, and nil arrives
                    // as null.
                    string _filepath = LuaAPI.lua_tostring(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.PlayRecordedFile( _filepath );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StopPlayFile(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // Receiver only; it forwards one call and keeps no record of what
                    // PlayRecordedFile started.
                    int __gen_ret = gen_to_be_invoked.StopPlayFile(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// Six overloads, tried in the order written. The first three call the three-argument
        /// SpeechToText with a file id and request id, the last three call the five-argument form
        /// with a file id, a path and numbers; some branches fill omitted arguments with constants
        /// before making the call.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SpeechToText(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Four slots with a number in slot 3. The sixth branch also has top 4; the two
                    // differ by slot 3, a number here and a string or nil there, so
                    // voice:SpeechToText(id, nil, 5) skips this branch and lands in the sixth.
                    if(LuaAPI.lua_gettop(L) == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                    {
                        string _strFileID = LuaAPI.lua_tostring(L, 2);
                        int _reqId = LuaAPI.xlua_tointeger(L, 3);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 4);
                        
                        int __gen_ret = gen_to_be_invoked.SpeechToText( _strFileID, _reqId, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Two arguments: voice:SpeechToText(id, 3) calls with reqId 3 and a timeout of
                    // 6000 set below, since Lua supplied none.
                    if(LuaAPI.lua_gettop(L) == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                    {
                        string _strFileID = LuaAPI.lua_tostring(L, 2);
                        int _reqId = LuaAPI.xlua_tointeger(L, 3);
                        int _timeoutMs = 6000;
                        
                        int __gen_ret = gen_to_be_invoked.SpeechToText( _strFileID, _reqId, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // One argument: voice:SpeechToText(id) calls with reqId 0 and timeout 6000. A
                    // single number instead of a string fails the slot 2 test here and in every
                    // later branch, so it errors.
                    if(LuaAPI.lua_gettop(L) == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                    {
                        string _strFileID = LuaAPI.lua_tostring(L, 2);
                        int _reqId = 0;
                        int _timeoutMs = 6000;
                        
                        int __gen_ret = gen_to_be_invoked.SpeechToText( _strFileID, _reqId, _timeoutMs );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Six slots route every value from Lua into the five-argument overload: file
                    // id, path, request id, timeout and option id.
                    if(LuaAPI.lua_gettop(L) == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER)
                    {
                        string _fileID = LuaAPI.lua_tostring(L, 2);
                        string _filepath = LuaAPI.lua_tostring(L, 3);
                        int _reqId = LuaAPI.xlua_tointeger(L, 4);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 5);
                        int _optionID = LuaAPI.xlua_tointeger(L, 6);
                        
                        int __gen_ret = gen_to_be_invoked.SpeechToText( _fileID, _filepath, _reqId, _timeoutMs, _optionID );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Five slots: the option id is not read from Lua but set below. Example:
                    // voice:SpeechToText(id, path, 2, 3000) calls with reqId 2 and timeoutMs 3000.
                    if(LuaAPI.lua_gettop(L) == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&&LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)
                    {
                        string _fileID = LuaAPI.lua_tostring(L, 2);
                        string _filepath = LuaAPI.lua_tostring(L, 3);
                        int _reqId = LuaAPI.xlua_tointeger(L, 4);
                        int _timeoutMs = LuaAPI.xlua_tointeger(L, 5);
                        int _optionID = 6000;
                        
                        int __gen_ret = gen_to_be_invoked.SpeechToText( _fileID, _filepath, _reqId, _timeoutMs, _optionID );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    // Four slots with a string or nil in slot 3 pick this branch, after the first
                    // branch was skipped because slot 3 is not a number. Example:
                    // voice:SpeechToText(id, path, 2) calls with reqId 2, with timeout and option
                    // id filled in below.
                    if(LuaAPI.lua_gettop(L) == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&&LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                    {
                        string _fileID = LuaAPI.lua_tostring(L, 2);
                        string _filepath = LuaAPI.lua_tostring(L, 3);
                        int _reqId = LuaAPI.xlua_tointeger(L, 4);
                        int _timeoutMs = 0;
                        int _optionID = 6000;
                        
                        int __gen_ret = gen_to_be_invoked.SpeechToText( _fileID, _filepath, _reqId, _timeoutMs, _optionID );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            // Reached when none of the six tests matched, for example a call with seven slots or
            // with a boolean where a number is expected.
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.SpeechToText!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ForbidMemberVoice(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Single signature, so the member id is converted without a type check before
                    // the flag is read.
                    int _memberId = LuaAPI.xlua_tointeger(L, 2);
                    // Uses Lua truthiness: only nil and false give false, so
                    // voice:ForbidMemberVoice(id, 0) passes true.
                    bool _forbidden = LuaAPI.lua_toboolean(L, 3);
                    
                    int __gen_ret = gen_to_be_invoked.ForbidMemberVoice( _memberId, _forbidden );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnableLog(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Same truthiness rule: voice:EnableLog(0) passes true because 0 is true in
                    // Lua, and an omitted argument reads as nil and passes false.
                    bool _enable = LuaAPI.lua_toboolean(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.EnableLog( _enable );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMicLevel(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    // Top 1 means only the receiver, which selects the no-argument overload. The
                    // other branch needs a strict boolean in slot 2, so voice:GetMicLevel(1)
                    // matches neither and raises the invalid-arguments error.
                    if(LuaAPI.lua_gettop(L) == 1)
                    {
                        
                        int __gen_ret = gen_to_be_invoked.GetMicLevel(  );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                
                
                {
                    if(LuaAPI.lua_gettop(L) == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                    {
                        bool _includePermissionCheck = LuaAPI.lua_toboolean(L, 2);
                        
                        int __gen_ret = gen_to_be_invoked.GetMicLevel( _includePermissionCheck );
                        LuaAPI.xlua_pushinteger(L, __gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            
            // Reached for any call with more than one argument or a non-boolean second argument.
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.GetMicLevel!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsSpeaking(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // The result is pushed as an integer, not a Lua boolean; since 0 is truthy in
                    // Lua, Lua code must compare it with a number rather than test it with if.
                    int __gen_ret = gen_to_be_invoked.IsSpeaking(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSpeakerLevel(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // Receiver only; the level is pushed as an int exactly as returned.
                    int __gen_ret = gen_to_be_invoked.GetSpeakerLevel(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetSpeakerVolume(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Volume is forwarded without clamping; whatever range the implementation
                    // accepts is not enforced here.
                    int _volume = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetSpeakerVolume( _volume );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_TestMic(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // Receiver only; the int result is pushed unchanged.
                    int __gen_ret = gen_to_be_invoked.TestMic(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFileParam(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                    // Unlike the other thunks the body has no inner block and no type tests: slot
                    // 2 is read as a path, and slots 3 and 4 are converted by GetObject and cast
                    // to int[] and float[], the cast throwing into the catch if the translator
                    // returns another type.
                    string _path = LuaAPI.lua_tostring(L, 2);
                    int[] _duration = (int[])translator.GetObject(L, 3, typeof(int[]));
                    float[] _size = (float[])translator.GetObject(L, 4, typeof(float[]));
                    
                    int __gen_ret = gen_to_be_invoked.GetFileParam( _path, _duration, _size );
                    // Only the int result is pushed; the two arrays are not placed on the stack,
                    // so the call yields exactly one value to Lua.
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_invoke(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                    // xlua_touint reads the command, sub-command and size as unsigned 32-bit
                    // integers; slot 5 is converted to uint[] by GetObject. The size value is
                    // forwarded as given, independently of the array passed beside it.
                    uint _cmd = LuaAPI.xlua_touint(L, 2);
                    uint _subCmd = LuaAPI.xlua_touint(L, 3);
                    uint _dataSize = LuaAPI.xlua_touint(L, 4);
                    uint[] _data = (uint[])translator.GetObject(L, 5, typeof(uint[]));
                    
                    int __gen_ret = gen_to_be_invoked.invoke( _cmd, _subCmd, _dataSize, _data );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    
                    return 1;
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetExtensionPluginContext(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    System.IntPtr __gen_ret = gen_to_be_invoked.GetExtensionPluginContext(  );
                    // The IntPtr is pushed as a light userdata: a bare pointer value with no
                    // metatable and no tie to Lua's garbage collector, which Lua can only store,
                    // compare or hand back to C#.
                    LuaAPI.lua_pushlightuserdata(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnableSpeakerOn(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Lua truthiness applies: nil and false give false, any other value, 0
                    // included, gives true.
                    bool _enabled = LuaAPI.lua_toboolean(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.EnableSpeakerOn( _enabled );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMicVolume(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Volume is forwarded as an int with no clamping; its valid range is decided
                    // by the implementation.
                    int _volume = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetMicVolume( _volume );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetVoiceEffects(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The SoundEffects value is converted by translator.Get with no Assignable
                    // test, as in SetMode and ChangeRole.
                    gcloud_voice.SoundEffects _effects;translator.Get(L, 2, out _effects);
                    
                    int __gen_ret = gen_to_be_invoked.SetVoiceEffects( _effects );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnableReverb(RealStatePtr L)
		{
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Truthiness rule again: voice:EnableReverb() with no argument passes false,
                    // since the missing slot reads as nil.
                    bool _enable = LuaAPI.lua_toboolean(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.EnableReverb( _enable );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetReverbMode(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The mode is read as a plain int, not converted to an enum, so any integer
                    // Lua passes reaches SetReverbMode.
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetReverbMode( _type );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetVoiceIdentify(RealStatePtr L)
		{
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // Receiver only; the identifier is pushed as an int, not as a string.
                    int __gen_ret = gen_to_be_invoked.GetVoiceIdentify(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBGMPath(RealStatePtr L)
		{
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Each background-music member is its own thunk with no shared state in this
                    // class, so any required order between SetBGMPath and StartBGMPlay is left to
                    // the implementation; nil arrives as null.
                    string _filepath = LuaAPI.lua_tostring(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetBGMPath( _filepath );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StartBGMPlay(RealStatePtr L)
		{
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // Receiver only; StartBGMPlay, StopBGMPlay, PauseBGMPlay and ResumeBGMPlay all
                    // forward one call each and push its int result.
                    int __gen_ret = gen_to_be_invoked.StartBGMPlay(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_StopBGMPlay(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.StopBGMPlay(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PauseBGMPlay(RealStatePtr L)
		{
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.PauseBGMPlay(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResumeBGMPlay(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    int __gen_ret = gen_to_be_invoked.ResumeBGMPlay(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBGMVol(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Volume is passed as an int with no range check.
                    int _vol = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetBGMVol( _vol );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBGMPlayState(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    // The play state comes back as an int; this wrapper maps no names onto its
                    // values.
                    int __gen_ret = gen_to_be_invoked.GetBGMPlayState(  );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnableNativeBGMPlay(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // Truthiness rule: only nil and false disable; 0 or a string enables.
                    bool _enabled = LuaAPI.lua_toboolean(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.EnableNativeBGMPlay( _enabled );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetBitRate(RealStatePtr L)
		{
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The bit-rate selector is a plain int with no conversion or range check.
                    int _type = LuaAPI.xlua_tointeger(L, 2);
                    
                    int __gen_ret = gen_to_be_invoked.SetBitRate( _type );
                    LuaAPI.xlua_pushinteger(L, __gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
        }
        
        /// <summary>
        /// Event accessor. Expects voice:OnJoinRoomComplete('+', fn) to subscribe or
        /// voice:OnJoinRoomComplete('-', fn) to unsubscribe, and returns no values on success.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnJoinRoomComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // The count is read first but only tested after the delegate is fetched, so a call
                // with a missing or unconvertible handler reports the slot 3 error even when the
                // count is also wrong.
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Slot 3 is converted to the event's delegate type; when that yields null, the
                // check below raises an error naming slot 3 before the '+' or '-' string is ever
                // looked at.
                gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.JoinRoomCompleteHandler!");
                }
                
                // Exactly three slots are required: receiver, operator string and handler. Extra
                // arguments make the call fall through to the invalid-arguments error.
                if(gen_param_count == 3) {
                    // xlua_is_eq_str compares slot 2 with the literal; any other value, nil
                    // included, matches neither test and falls through to the invalid-arguments
                    // error.
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        // Each '+' call performs one += on the interface's event with the
                        // converted delegate.
                        gen_to_be_invoked.OnJoinRoomComplete += gen_delegate;
                        // Zero results: Lua receives nothing back from a successful subscription.
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        // '-' removes through -= using the delegate converted from slot 3 on this
                        // call.
                        gen_to_be_invoked.OnJoinRoomComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 3 or the operator is neither '+' nor '-'; no change
            // has been made to the event.
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnJoinRoomComplete!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnQuitRoomComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol as OnJoinRoomComplete; slot 3 must convert to
                // QuitRoomCompleteHandler or the slot 3 error is raised.
                gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.QuitRoomCompleteHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnQuitRoomComplete += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnQuitRoomComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnQuitRoomComplete!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnMemberVoice(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same '+'/'-' protocol; the handler must convert to MemberVoiceHandler.
                gcloud_voice.IGCloudVoice.MemberVoiceHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.MemberVoiceHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.MemberVoiceHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnMemberVoice += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnMemberVoice -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnMemberVoice!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnApplyMessageKeyComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; slot 3 must convert to ApplyMessageKeyCompleteHandler, the event
                // type tied to completion of ApplyMessageKey on the interface.
                gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.ApplyMessageKeyCompleteHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnApplyMessageKeyComplete += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnApplyMessageKeyComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnApplyMessageKeyComplete!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnUploadReccordFileComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; the Lua name keeps the Reccord spelling of the interface event,
                // and slot 3 must convert to UploadReccordFileCompleteHandler.
                gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.UploadReccordFileCompleteHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnUploadReccordFileComplete += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnUploadReccordFileComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnUploadReccordFileComplete!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnDownloadRecordFileComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; slot 3 must convert to DownloadRecordFileCompleteHandler.
                gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.DownloadRecordFileCompleteHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnDownloadRecordFileComplete += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnDownloadRecordFileComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnDownloadRecordFileComplete!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnPlayRecordFilComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; the Lua name keeps the Fil spelling, and slot 3 must convert to
                // PlayRecordFilCompleteHandler.
                gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.PlayRecordFilCompleteHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnPlayRecordFilComplete += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnPlayRecordFilComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnPlayRecordFilComplete!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnSpeechToText(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; slot 3 must convert to SpeechToTextHandler.
                gcloud_voice.IGCloudVoice.SpeechToTextHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.SpeechToTextHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.SpeechToTextHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnSpeechToText += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnSpeechToText -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnSpeechToText!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnStreamSpeechToText(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; this event is separate from OnSpeechToText and takes its own
                // StreamSpeechToTextHandler, so a handler added to one is not added to the other.
                gcloud_voice.IGCloudVoice.StreamSpeechToTextHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.StreamSpeechToTextHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.StreamSpeechToTextHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnStreamSpeechToText += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnStreamSpeechToText -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnStreamSpeechToText!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnStatusUpdate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                // Same protocol; slot 3 must convert to StatusUpdateHandler.
                gcloud_voice.IGCloudVoice.StatusUpdateHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.StatusUpdateHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.StatusUpdateHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnStatusUpdate += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnStatusUpdate -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnStatusUpdate!");
        }
        
        /// <summary>
        /// The Lua name OnRoleChangeComplete maps to a handler type named
        /// ChangeRoleCompleteHandler; the delegate type, not the event name, decides which Lua
        /// functions convert.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_OnRoleChangeComplete(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                gcloud_voice.IGCloudVoice gen_to_be_invoked = (gcloud_voice.IGCloudVoice)translator.FastGetCSObj(L, 1);
                gcloud_voice.IGCloudVoice.ChangeRoleCompleteHandler gen_delegate = translator.GetDelegate<gcloud_voice.IGCloudVoice.ChangeRoleCompleteHandler>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need gcloud_voice.IGCloudVoice.ChangeRoleCompleteHandler!");
                }
                
                if(gen_param_count == 3) {
                    if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnRoleChangeComplete += gen_delegate;
                        return 0;
                    }
                    if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnRoleChangeComplete -= gen_delegate;
                        return 0;
                    }
                }
        
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached under the same conditions as the other event accessors: wrong count or an
            // operator other than '+' or '-'.
            return LuaAPI.luaL_error(L, "invalid arguments to gcloud_voice.IGCloudVoice.OnRoleChangeComplete!");
        }
    }
}
