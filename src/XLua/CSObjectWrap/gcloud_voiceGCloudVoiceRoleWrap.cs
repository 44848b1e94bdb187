/*
 * Exposes the GCloudVoiceRole enum to Lua through xLua. __Register gives the type an instance
 * metatable with no members, then a class table holding the ANCHOR and AUDIENCE constants plus a
 * __CastFrom function. __CastFrom turns a Lua number or one of those two names into an enum value
 * pushed onto the Lua stack, and raises a Lua error for anything else.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
	using UnityEngine;
    using Object = UnityEngine.Object;

    public class gcloud_voiceGCloudVoiceRoleWrap
    {
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All four member counts are zero, so the matching end call passes null for every
			// member table.
			Utils.BeginObjectRegister(typeof(gcloud_voice.GCloudVoiceRole), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(gcloud_voice.GCloudVoiceRole), L, translator, null, null,
			    null, null, null);

            // The count of 3 matches the two constants and __CastFrom registered below.
            Utils.BeginClassRegister(typeof(gcloud_voice.GCloudVoiceRole), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ANCHOR", gcloud_voice.GCloudVoiceRole.ANCHOR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AUDIENCE", gcloud_voice.GCloudVoiceRole.AUDIENCE);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(typeof(gcloud_voice.GCloudVoiceRole), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            if(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast directly, so 7 would yield an enum value with no name.
                translator.Pushgcloud_voiceGCloudVoiceRole(L, (gcloud_voice.GCloudVoiceRole)LuaAPI.xlua_tointeger(L, 1));
                return 1;
            }
            else if(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "ANCHOR"))
                {
                    translator.Pushgcloud_voiceGCloudVoiceRole(L, gcloud_voice.GCloudVoiceRole.ANCHOR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AUDIENCE"))
                {
                    translator.Pushgcloud_voiceGCloudVoiceRole(L, gcloud_voice.GCloudVoiceRole.AUDIENCE);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for gcloud_voice.GCloudVoiceRole!");
                }
                
                // Reached only after a match, with exactly one value pushed.
                return 1;
            }
            else
            {
                // The message reports the argument's type as its numeric LuaTypes code.
                return LuaAPI.luaL_error(L, "invalid lua type for gcloud_voice.GCloudVoiceRole! Expect number or string, got + " + LuaAPI.lua_type(L, 1));
            }
        }
    }
}
