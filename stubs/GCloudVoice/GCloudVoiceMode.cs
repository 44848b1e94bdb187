// Plain stand-in for the voice SDK, which fronts a voice server and a microphone; neither is
// here. Members and their order follow the names the Lua binding registers.

namespace gcloud_voice
{
    /// <summary>
    /// Mode handed to IGCloudVoice.SetMode.
    /// </summary>
    public enum GCloudVoiceMode
    {
        RealTime,
        Messages,
        Translation,
        RSTT,
        HIGHQUALITY
    }
}
