/*
 * Makes the SoundEffects enum usable from Lua. __Register places its ten members in the class
 * table under their own names and adds __CastFrom. __CastFrom converts a Lua number or member-name
 * string into an enum value pushed onto the stack. The translator for the Lua state is looked up
 * on every call, and nothing is kept between calls.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class gcloud_voiceSoundEffectsWrap
    {
        public gcloud_voiceSoundEffectsWrap()
        {
		}
		
		/// <summary>
		/// Native callback for Lua under ahead-of-time compilation. It converts argument 1 and
		/// returns one result, or raises a Lua error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast to the enum unchecked, so an integer matching none of the ten
                // named members still yields a value.
                translator.Pushgcloud_voiceSoundEffects(L, (gcloud_voice.SoundEffects)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in declaration order and the first equal one is pushed.
                // GVSE_NO_EFFECT is tested last, so it needs all ten comparisons.
                if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_REVB_CHURCH"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_REVB_CHURCH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_REVB_THEATER"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_REVB_THEATER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_HELL"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_HELL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_ROBOT_1"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_ROBOT_1);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_MALE_TO_FEMALE"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_MALE_TO_FEMALE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_FEMALE_TO_MALE"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_FEMALE_TO_MALE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_DRUNK"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_DRUNK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_PAPI_JIANG"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_PAPI_JIANG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_SQUIRREL"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_SQUIRREL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GVSE_NO_EFFECT"))
                {
                    translator.Pushgcloud_voiceSoundEffects(L, gcloud_voice.SoundEffects.GVSE_NO_EFFECT);
                }
                else
                {
                    // An unknown name raises a Lua error instead of falling back to a member.
                    return LuaAPI.luaL_error(L, "invalid string for gcloud_voice.SoundEffects!");
                }
            }
            else
            {
                // Types other than number and string, including a missing argument, are rejected,
                // and the message names the type found.
                return LuaAPI.luaL_error(L, "invalid lua type for gcloud_voice.SoundEffects! Expect number or string, got + " + lua_type);
            }
            // One value was pushed by whichever branch matched.
            return 1;
        }
		
		
		
		
		
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(gcloud_voice.SoundEffects);
			// The zero counts here and the null arrays in EndObjectRegister mean no instance
			// methods or properties are exposed.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // 11 fields: the 10 constants below plus __CastFrom.
            Utils.BeginClassRegister(type, L, null, 11, 0, 0);
            // Each member is stored under the same string that __CastFrom matches, keeping both
            // ways of getting a value from a name in step.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_REVB_CHURCH", gcloud_voice.SoundEffects.GVSE_REVB_CHURCH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_REVB_THEATER", gcloud_voice.SoundEffects.GVSE_REVB_THEATER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_HELL", gcloud_voice.SoundEffects.GVSE_HELL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_ROBOT_1", gcloud_voice.SoundEffects.GVSE_ROBOT_1);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_MALE_TO_FEMALE", gcloud_voice.SoundEffects.GVSE_MALE_TO_FEMALE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_FEMALE_TO_MALE", gcloud_voice.SoundEffects.GVSE_FEMALE_TO_MALE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_DRUNK", gcloud_voice.SoundEffects.GVSE_DRUNK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_PAPI_JIANG", gcloud_voice.SoundEffects.GVSE_PAPI_JIANG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_SQUIRREL", gcloud_voice.SoundEffects.GVSE_SQUIRREL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GVSE_NO_EFFECT", gcloud_voice.SoundEffects.GVSE_NO_EFFECT);
			
			// __CastFrom is added to the same class table after the constants. EndClassRegister
			// then closes the phase opened by BeginClassRegister.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
