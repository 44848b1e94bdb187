// Plain stand-in for the voice SDK, which fronts a voice server and a microphone; neither is
// here. Members and their order follow the names the Lua binding registers.

namespace gcloud_voice
{
    /// <summary>
    /// Voice effect handed to IGCloudVoice.SetVoiceEffects.
    /// </summary>
    public enum SoundEffects
    {
        GVSE_REVB_CHURCH,
        GVSE_REVB_THEATER,
        GVSE_HELL,
        GVSE_ROBOT_1,
        GVSE_MALE_TO_FEMALE,
        GVSE_FEMALE_TO_MALE,
        GVSE_DRUNK,
        GVSE_PAPI_JIANG,
        GVSE_SQUIRREL,
        GVSE_NO_EFFECT
    }
}
