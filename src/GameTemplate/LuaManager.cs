/*
 * Holds one LuaEnv for the whole game, created lazily. The getter builds it on first access and
 * registers each listed wrap class on its state before returning it.
 */
using System;
using XLua;
using XLua.CSObjectWrap;

namespace GameTemplate
{
    /// <summary>
    /// The one Lua environment the game shares. It is made on first use, with every generated wrap
    /// registered on it.
    /// </summary>
    public static class LuaManager
    {
        private static LuaEnv globalLuaEnv;

        public static LuaEnv GlobalLuaEnv
        {
            get
            {
                if (globalLuaEnv == null)
                {
                    globalLuaEnv = new LuaEnv();
                    // L is the raw Lua state handle that each __Register call receives.
                    IntPtr L = globalLuaEnv.L;
                    ChatMsgWrap.__Register(L);
                    ChatMsgPanelWrap.__Register(L);
                    LuaUtilWrap.__Register(L);
                    GameTemplateClipboardHandlerWrap.__Register(L);
                    GameTemplateDownloadManagerWrap.__Register(L);
                    DGTweeningAxisConstraintWrap.__Register(L);
                    gcloud_voiceIGCloudVoiceWrap.__Register(L);
                    gcloud_voiceIGCloudVoiceGCloudVoiceCompleteCodeWrap.__Register(L);
                    gcloud_voiceGCloudVoiceErrWrap.__Register(L);
                    gcloud_voiceGCloudVoiceModeWrap.__Register(L);
                    gcloud_voiceGCloudVoiceRoleWrap.__Register(L);
                    gcloud_voiceSoundEffectsWrap.__Register(L);
                }
                // Later calls return this same instance, so globals set on it, such as LuaScene's
                // "target" and "voice", stay visible to every script.
                return globalLuaEnv;
            }
        }
    }
}
