/*
 * Exposes the gcloud_voice.GCloudVoiceMode enum to Lua through xLua, on the same pattern as the
 * error-code wrapper. __Register adds each of the five named modes as a field of the Lua class
 * table, plus a __CastFrom function. That function turns a Lua number or an exact member name into
 * an enum value, and raises a Lua error for anything else.
 */
using System;

using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    public class gcloud_voiceGCloudVoiceModeWrap 
    {
        public gcloud_voiceGCloudVoiceModeWrap()
        {
        }
        public static void __Register(IntPtr L)
{
    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
    Utils.BeginObjectRegister(typeof(gcloud_voice.GCloudVoiceMode), L, translator, 0, 0, 0, 0, -1);
    
	Utils.EndObjectRegister(typeof(gcloud_voice.GCloudVoiceMode), L, translator, null, null, null, null, null);

    // No creator is passed, so Lua gets mode values only from the five fields registered below or
    // from __CastFrom. The 6 is the size handed to the class registration.
    Utils.BeginClassRegister(typeof(gcloud_voice.GCloudVoiceMode), L, null, 6, 0, 0);
    
    Utils.RegisterObject(L, translator, -4, "RealTime", gcloud_voice.GCloudVoiceMode.RealTime);
    Utils.RegisterObject(L, translator, -4, "Messages", gcloud_voice.GCloudVoiceMode.Messages);
    Utils.RegisterObject(L, translator, -4, "Translation", gcloud_voice.GCloudVoiceMode.Translation);
    Utils.RegisterObject(L, translator, -4, "RSTT", gcloud_voice.GCloudVoiceMode.RSTT);
    Utils.RegisterObject(L, translator, -4, "HIGHQUALITY", gcloud_voice.GCloudVoiceMode.HIGHQUALITY);
    
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(gcloud_voice.GCloudVoiceMode), L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            
            switch(lua_type)
            {
                case LuaTypes.LUA_TNUMBER:
                    // The integer is cast without a range check. For example, 3 yields
                    // (GCloudVoiceMode)3 even if no named mode has that value.
                    translator.Pushgcloud_voiceGCloudVoiceMode(L, (gcloud_voice.GCloudVoiceMode)Lua.xlua_tointeger(L, 1));
                    break;
                case LuaTypes.LUA_TSTRING:
                    
                    // The match is case-sensitive against the five names, tried in order;
                    // "realtime" fails every test and ends in the error below.
                    if (Lua.xlua_is_eq_str(L, 1, "RealTime"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceMode(L, gcloud_voice.GCloudVoiceMode.RealTime);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "Messages"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceMode(L, gcloud_voice.GCloudVoiceMode.Messages);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "Translation"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceMode(L, gcloud_voice.GCloudVoiceMode.Translation);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "RSTT"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceMode(L, gcloud_voice.GCloudVoiceMode.RSTT);
                    }
                    else if (Lua.xlua_is_eq_str(L, 1, "HIGHQUALITY"))
                    {
                        translator.Pushgcloud_voiceGCloudVoiceMode(L, gcloud_voice.GCloudVoiceMode.HIGHQUALITY);
                    }
                    else
                    {
                        // Raises a Lua error for an unknown name; the return satisfies the
                        // C-function signature.
                        return Lua.luaL_error(L, "invalid string for gcloud_voice.GCloudVoiceMode!");
                    }
                    
                    break;
                default:
                    // Any type other than number or string is rejected, and the message includes
                    // the LuaTypes name of the argument's type.
                    return Lua.luaL_error(L, "invalid lua type for gcloud_voice.GCloudVoiceMode! Expect number or string, got + " + lua_type);
            }
            
            // Reached only after a successful push, so Lua receives exactly one mode value.
            return 1;
        }
    }
}
