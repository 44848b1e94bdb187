/*
 * Gives each enum that Lua scripts see a typed extension method on ObjectTranslator. Each method
 * forwards its value to the translator's general Push on the same state L, so a generated wrap can
 * call one method name per enum type.
 */
using System;

namespace XLua
{
    /// <summary>
    /// The typed Push calls the generated enum wraps make; each hands the value to Push.
    /// </summary>
    public static class ObjectTranslatorPush
    {
        /// <summary>
        /// As an extension method, it is called as translator.PushDGTweeningAxisConstraint(L, val).
        /// </summary>
        public static void PushDGTweeningAxisConstraint(this ObjectTranslator translator, IntPtr L, DG.Tweening.AxisConstraint val)
        {
            translator.Push(L, val);
        }

        public static void Pushgcloud_voiceGCloudVoiceErr(this ObjectTranslator translator, IntPtr L, gcloud_voice.GCloudVoiceErr val)
        {
            translator.Push(L, val);
        }

        public static void Pushgcloud_voiceGCloudVoiceMode(this ObjectTranslator translator, IntPtr L, gcloud_voice.GCloudVoiceMode val)
        {
            translator.Push(L, val);
        }

        public static void Pushgcloud_voiceGCloudVoiceRole(this ObjectTranslator translator, IntPtr L, gcloud_voice.GCloudVoiceRole val)
        {
            translator.Push(L, val);
        }

        /// <summary>
        /// For a nested enum, the method name joins the namespace, outer type and enum names.
        /// </summary>
        public static void Pushgcloud_voiceIGCloudVoiceGCloudVoiceCompleteCode(this ObjectTranslator translator, IntPtr L, gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode val)
        {
            translator.Push(L, val);
        }

        public static void Pushgcloud_voiceSoundEffects(this ObjectTranslator translator, IntPtr L, gcloud_voice.SoundEffects val)
        {
            translator.Push(L, val);
        }
    }
}
