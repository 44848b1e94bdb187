/*
 * Makes the GCloudVoiceCompleteCode enum, nested in IGCloudVoice, usable from Lua. __Register
 * fills the enum's class table with its 22 members, each stored under its own name. It also adds
 * __CastFrom, which Lua calls to turn a number or a member-name string into an enum value pushed
 * onto the stack. Both methods fetch the translator for the Lua state on each call and keep
 * nothing between calls. __Register has to run on a Lua state before that state can use the
 * constants or __CastFrom.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class gcloud_voiceIGCloudVoiceGCloudVoiceCompleteCodeWrap 
    {
        /// <summary>
        /// Nothing is initialised here; all behaviour lives in the static methods.
        /// </summary>
        public gcloud_voiceIGCloudVoiceGCloudVoiceCompleteCodeWrap()
        {
		}
		
		/// <summary>
		/// Marked as a native callback so the method can be passed to Lua as a C function under
		/// ahead-of-time compilation. Lua invokes it with the value to convert as argument 1.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            // The translator bound to this Lua state does the pushing, so the converted value
            // lands on the same stack the call came from.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected and any further arguments are ignored. A missing
            // argument shows up as a type that is neither number nor string, so it falls to the
            // error branch.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Integers are cast to the enum without being checked against the named members.
                // Lua can therefore pass a raw code value, and one with no matching name still
                // produces an enum value.
                translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, (gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared against member names one at a time in declaration order,
                // and the first match wins. With 22 names, a string matching the last one,
                // GV_ON_ROOM_OFFLINE, takes 22 comparisons before it is pushed.
                if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_JOINROOM_SUCC"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_JOINROOM_TIMEOUT"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_TIMEOUT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_JOINROOM_SVR_ERR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SVR_ERR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_JOINROOM_UNKNOWN"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_UNKNOWN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_NET_ERR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_NET_ERR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_QUITROOM_SUCC"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_MESSAGE_KEY_APPLIED_SUCC"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_UPLOAD_RECORD_DONE"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_UPLOAD_RECORD_ERROR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_ERROR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_DOWNLOAD_RECORD_DONE"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_DOWNLOAD_RECORD_ERROR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_ERROR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_STT_SUCC"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_SUCC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_STT_TIMEOUT"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_TIMEOUT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_STT_APIERR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_APIERR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_RSTT_SUCC"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_RSTT_SUCC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_RSTT_TIMEOUT"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_RSTT_TIMEOUT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_RSTT_APIERR"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_RSTT_APIERR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_PLAYFILE_DONE"))
                {
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GV_ON_ROOM_OFFLINE"))
                {
                    // This is the last named member; a string that fails this test matches none of
                    // the 22 names.
                    translator.Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_ROOM_OFFLINE);
                }
                else
                {
                    // An unmatched string raises a Lua error rather than pushing a default value,
                    // so callers never receive a guessed code.
                    return LuaAPI.luaL_error(L, "invalid string for gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode!");
                }
            }
            else
            {
                // Booleans, tables, nil and every other type are rejected with a Lua error that
                // includes the type found.
                return LuaAPI.luaL_error(L, "invalid lua type for gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode! Expect number or string, got + " + lua_type);
            }
            // Reaching here means one of the branches above pushed exactly one value, which is the
            // single result Lua receives.
            return 1;
        }
		
		
		
		
		
		/// <summary>
		/// Registers the enum with the given Lua state in two phases: an object phase for instance
		/// members, then a class phase for the static table that Lua code reads.
		/// </summary>
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode);
			// All counts are zero because an enum value exposes no methods, getters or setters to
			// Lua. The matching nulls are passed to EndObjectRegister below.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class table is sized for 23 fields: the 22 constants registered below plus
            // __CastFrom. No creator function is supplied.
            Utils.BeginClassRegister(type, L, null, 23, 0, 0);
            // Each constant is pushed through the translator and stored in the class table under
            // the same name that __CastFrom matches. Both paths therefore map a given name to the
            // same member.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_JOINROOM_SUCC", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_JOINROOM_TIMEOUT", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_TIMEOUT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_JOINROOM_SVR_ERR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SVR_ERR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_JOINROOM_UNKNOWN", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_UNKNOWN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_NET_ERR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_NET_ERR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_QUITROOM_SUCC", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_MESSAGE_KEY_APPLIED_SUCC", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_UPLOAD_RECORD_DONE", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_UPLOAD_RECORD_ERROR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_ERROR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_DOWNLOAD_RECORD_DONE", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_DOWNLOAD_RECORD_ERROR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_ERROR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_STT_SUCC", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_SUCC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_STT_TIMEOUT", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_TIMEOUT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_STT_APIERR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_STT_APIERR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_RSTT_SUCC", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_RSTT_SUCC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_RSTT_TIMEOUT", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_RSTT_TIMEOUT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_RSTT_APIERR", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_RSTT_APIERR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_PLAYFILE_DONE", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GV_ON_ROOM_OFFLINE", gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_ROOM_OFFLINE);
			
			// __CastFrom goes into the same class table as the constants, after them, making it
			// the 23rd of the fields counted above.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			// Closes the class phase begun above; the Begin and End calls must be paired around
			// the registrations.
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
