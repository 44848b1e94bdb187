/*
 * Exposes the gcloud_voice.GCloudVoiceErr enum to Lua through xLua. __Register is called with a
 * Lua state and uses the ObjectTranslator tied to that state. It first opens and closes an empty
 * object-side registration, then builds the class table: one field per named member, plus a
 * __CastFrom function. __CastFrom runs when Lua code converts a number or a member-name string
 * into an enum value. It pushes that value back through the same translator, or raises a Lua error
 * for any other input.
 */
using System;

using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static-only wrapper whose instance constructor does nothing; all behaviour is in __Register
    /// and the __CastFrom callback it installs.
    /// </summary>
    public class gcloud_voiceGCloudVoiceErrWrap 
    {
        public gcloud_voiceGCloudVoiceErrWrap()
        {
        }
        /// <summary>
        /// Must run against a Lua state that already has a translator in ObjectTranslatorPool,
        /// since every later call receives the translator found here. The order Begin/End object,
        /// then Begin/End class, is kept because each Begin leaves tables on the Lua stack that the
        /// matching End consumes.
        /// </summary>
        public static void __Register(IntPtr L)
{
    // One translator per Lua state; __CastFrom looks it up again on each call instead of caching
    // it, so both always use the one bound to the calling state.
    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
    // All-zero counts match the nulls passed to EndObjectRegister: the enum gets no instance
    // methods, getters or setters, only the bare object-side registration.
    Utils.BeginObjectRegister(typeof(gcloud_voice.GCloudVoiceErr), L, translator, 0, 0, 0, 0, -1);
    
	// Closes the object-side registration right away so the stack is back in place before the
	// class table is started.
	Utils.EndObjectRegister(typeof(gcloud_voice.GCloudVoiceErr), L, translator, null, null, null, null, null);

    // A null creator means Lua cannot construct the enum with a call; values come only from the
    // fields below or from __CastFrom. The 33 and the two zeros are the sizes handed to the class
    // registration, with no static getters or setters.
    Utils.BeginClassRegister(typeof(gcloud_voice.GCloudVoiceErr), L, null, 33, 0, 0);
    
    // Index -4 is the class table that BeginClassRegister left on the stack. Each call stores one
    // enum member under its C# name, so Lua reads it as a field of the type, for example the
    // type's GCLOUD_VOICE_SUCC field.
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_SUCC", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_SUCC);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_PARAM_NULL", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PARAM_NULL);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_NEED_SETAPPINFO", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_NEED_SETAPPINFO);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_INIT_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INIT_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_RECORDING_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_RECORDING_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_POLL_BUFF_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_POLL_BUFF_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_MODE_STATE_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_MODE_STATE_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_PARAM_INVALID", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PARAM_INVALID);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_OPENFILE_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_OPENFILE_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_NEED_INIT", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_NEED_INIT);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_ENGINE_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_ENGINE_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_POLL_MSG_PARSE_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_POLL_MSG_PARSE_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_POLL_MSG_NO", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_POLL_MSG_NO);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_REALTIME_STATE_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_REALTIME_STATE_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_JOIN_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_JOIN_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_QUIT_ROOMNAME_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_QUIT_ROOMNAME_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_AUTHKEY_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_AUTHKEY_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_PATH_ACCESS_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PATH_ACCESS_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_PERMISSION_MIC_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PERMISSION_MIC_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_NEED_AUTHKEY", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_NEED_AUTHKEY);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_UPLOAD_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_UPLOAD_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_HTTP_BUSY", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_HTTP_BUSY);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_DOWNLOAD_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_DOWNLOAD_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_SPEAKER_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_SPEAKER_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_TVE_PLAYSOUND_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_TVE_PLAYSOUND_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_AUTHING", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_AUTHING);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_INTERNAL_TVE_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INTERNAL_TVE_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_INTERNAL_VISIT_ERR", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INTERNAL_VISIT_ERR);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_INTERNAL_USED", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INTERNAL_USED);
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_BADSERVER", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_BADSERVER);
    // Renaming or adding a member of the enum means editing both this list and the string chain in
    // __CastFrom, because neither is derived from the other.
    Utils.RegisterObject(L, translator, -4, "GCLOUD_VOICE_STTING", gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_STTING);
    
			// Installed next to the member fields in the same class table, so Lua code calls it as
			// a function of the type itself.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
            // Finishes the class table and takes the tables pushed by BeginClassRegister off the
            // stack, so it must come after every RegisterObject and RegisterFunc call.
            Utils.EndClassRegister(typeof(gcloud_voice.GCloudVoiceErr), L, translator);
        }
        
        /// <summary>
        /// Native Lua calls this static method through a function pointer, which is why it is
        /// marked as a callback of the Lua C-function type and returns the count of values pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument is read; any extra arguments are ignored.
            LuaTypes lua_type = Lua.lua_type(L, 1);
            
            switch(lua_type)
            {
                // A Lua number goes through xlua_tointeger and is cast to the enum. The integer is
                // not checked against the named members, so a number that matches none of them
                // still comes back as an enum value holding that number.
                case LuaTypes.LUA_TNUMBER:
                    // Example: a Lua call of __CastFrom with 0 pushes (GCloudVoiceErr)0, whichever
                    // member, if any, has that value.
                    translator.Pushgcloud_voiceGCloudVoiceErr(L, (gcloud_voice.GCloudVoiceErr)Lua.xlua_tointeger(L, 1));
                    break;
                // Strings must equal a member name exactly, case included; only the names listed
                // below are accepted, not numeric text.
                case LuaTypes.LUA_TSTRING:
                    
                    // The names are tried one after another in declaration order. Example:
                    // "GCLOUD_VOICE_NEED_INIT" fails the first nine tests and matches the tenth,
                    // which pushes that member.
                    if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_SUCC"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_SUCC);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_PARAM_NULL"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PARAM_NULL);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_NEED_SETAPPINFO"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_NEED_SETAPPINFO);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_INIT_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INIT_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_RECORDING_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_RECORDING_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_POLL_BUFF_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_POLL_BUFF_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_MODE_STATE_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_MODE_STATE_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_PARAM_INVALID"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PARAM_INVALID);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_OPENFILE_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_OPENFILE_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_NEED_INIT"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_NEED_INIT);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_ENGINE_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_ENGINE_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_POLL_MSG_PARSE_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_POLL_MSG_PARSE_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_POLL_MSG_NO"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_POLL_MSG_NO);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_REALTIME_STATE_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_REALTIME_STATE_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_JOIN_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_JOIN_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_QUIT_ROOMNAME_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_QUIT_ROOMNAME_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_AUTHKEY_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_AUTHKEY_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_PATH_ACCESS_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PATH_ACCESS_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_PERMISSION_MIC_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_PERMISSION_MIC_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_NEED_AUTHKEY"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_NEED_AUTHKEY);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_UPLOAD_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_UPLOAD_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_HTTP_BUSY"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_HTTP_BUSY);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_DOWNLOAD_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_DOWNLOAD_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_SPEAKER_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_SPEAKER_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_TVE_PLAYSOUND_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_TVE_PLAYSOUND_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_AUTHING"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_AUTHING);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_INTERNAL_TVE_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INTERNAL_TVE_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_INTERNAL_VISIT_ERR"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INTERNAL_VISIT_ERR);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_INTERNAL_USED"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_INTERNAL_USED);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_BADSERVER"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_BADSERVER);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "GCLOUD_VOICE_STTING"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceErr(L, gcloud_voice.GCloudVoiceErr.GCLOUD_VOICE_STTING);
                    }
                    else
                    {
                        // Reached for any string not in the chain, such as a lower-case spelling.
                        // luaL_error raises a Lua error, and its return value is passed back as
                        // the Lua C-function convention expects.
                        return Lua.luaL_error(L, "invalid string for gcloud_voice.GCloudVoiceErr!");
                    }
                    
                    // Every matched branch has pushed exactly one value by this point, so control
                    // falls through to the shared return.
                    break;
                default:
                    // Covers nil, booleans, tables, userdata and any other Lua type. The message
                    // appends the LuaTypes enum name of the argument's type.
                    return Lua.luaL_error(L, "invalid lua type for gcloud_voice.GCloudVoiceErr! Expect number or string, got + " + lua_type);
            }
            
            // One result, the enum value pushed by whichever branch matched.
            return 1;
        }
    }
}
