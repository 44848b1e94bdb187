// Plain stand-in for the voice SDK, which fronts a voice server and a microphone; neither is
// here. Members and their order follow the names the Lua binding registers.

namespace gcloud_voice
{
    /// <summary>
    /// Role in a national room, handed to JoinNationalRoom and ChangeRole.
    /// </summary>
    public enum GCloudVoiceRole
    {
        ANCHOR,
        AUDIENCE
    }
}
