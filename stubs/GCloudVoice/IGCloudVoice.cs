// Plain stand-in for the voice SDK, which fronts a voice server and a microphone; neither is
// here. The members are the ones the Lua binding calls, with the argument types it passes.

using System;

namespace gcloud_voice
{
    /// <summary>
    /// The voice engine as scripts see it. Calls answer an int status (a GCloudVoiceErr value);
    /// results of calls that would wait on the server arrive later through the events, raised
    /// from Poll.
    /// </summary>
    public interface IGCloudVoice
    {
        /// <summary>
        /// What a completion event reports. Members and their order follow the names the Lua
        /// binding registers.
        /// </summary>
        public enum GCloudVoiceCompleteCode
        {
            GV_ON_JOINROOM_SUCC,
            GV_ON_JOINROOM_TIMEOUT,
            GV_ON_JOINROOM_SVR_ERR,
            GV_ON_JOINROOM_UNKNOWN,
            GV_ON_NET_ERR,
            GV_ON_QUITROOM_SUCC,
            GV_ON_MESSAGE_KEY_APPLIED_SUCC,
            GV_ON_MESSAGE_KEY_APPLIED_TIMEOUT,
            GV_ON_MESSAGE_KEY_APPLIED_SVR_ERR,
            GV_ON_MESSAGE_KEY_APPLIED_UNKNOWN,
            GV_ON_UPLOAD_RECORD_DONE,
            GV_ON_UPLOAD_RECORD_ERROR,
            GV_ON_DOWNLOAD_RECORD_DONE,
            GV_ON_DOWNLOAD_RECORD_ERROR,
            GV_ON_STT_SUCC,
            GV_ON_STT_TIMEOUT,
            GV_ON_STT_APIERR,
            GV_ON_RSTT_SUCC,
            GV_ON_RSTT_TIMEOUT,
            GV_ON_RSTT_APIERR,
            GV_ON_PLAYFILE_DONE,
            GV_ON_ROOM_OFFLINE
        }

        public delegate void JoinRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);
        public delegate void QuitRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName);
        public delegate void MemberVoiceHandler(int[] members, int count);
        public delegate void ApplyMessageKeyCompleteHandler(GCloudVoiceCompleteCode code);
        public delegate void UploadReccordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
        public delegate void DownloadRecordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);
        public delegate void PlayRecordFilCompleteHandler(GCloudVoiceCompleteCode code, string filepath);
        public delegate void SpeechToTextHandler(GCloudVoiceCompleteCode code, string fileID, string result);
        public delegate void StreamSpeechToTextHandler(GCloudVoiceCompleteCode code, int error, string result);
        public delegate void StatusUpdateHandler(GCloudVoiceCompleteCode status, string roomName, int memberID);
        public delegate void ChangeRoleCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID, GCloudVoiceRole role);

        event JoinRoomCompleteHandler OnJoinRoomComplete;
        event QuitRoomCompleteHandler OnQuitRoomComplete;
        event MemberVoiceHandler OnMemberVoice;
        event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;
        event SpeechToTextHandler OnSpeechToText;
        event StreamSpeechToTextHandler OnStreamSpeechToText;
        event StatusUpdateHandler OnStatusUpdate;
        event ChangeRoleCompleteHandler OnRoleChangeComplete;

        int SetAppInfo(string appKey, string openID, string appAccessToken);
        int SetServerInfo(string serverAddress);
        int Init();
        int SetMode(GCloudVoiceMode mode);
        int Poll();
        int Pause();
        int Resume();
        int JoinTeamRoom(string teamName, int timeoutMs);
        int JoinTeamRoom(string teamName, string extParam, int micId, int timeoutMs);
        int JoinNationalRoom(string roomName, GCloudVoiceRole role, int timeoutMs);
        int JoinNationalRoom(string roomName, string extParam, int memberId, GCloudVoiceRole role, int timeoutMs);
        int ChangeRole(GCloudVoiceRole role);
        int JoinFMRoom(string roomUrl, int timeoutMs);
        int QuitRoom(string roomName, int timeoutMs);
        int OpenMic();
        int CloseMic();
        int OpenSpeaker();
        int CloseSpeaker();
        int ApplyMessageKey(int reqId);
        int ApplyMessageKey(string fileName, int reqId, int optionID);
        int SetMaxMessageLength(int length);
        int StartRecording(string filename);
        int StopRecording();
        int UploadRecordedFile(string filepath, int timeoutMs);
        int UploadRecordedFile(string filepath, int timeoutMs, bool autodelete);
        int DownloadRecordedFile(string fileID, string filepath, int timeoutMs);
        int DownloadRecordedFile(string fileID, string filepath, int timeoutMs, bool autodelete);
        int PlayRecordedFile(string filepath);
        int StopPlayFile();
        int SpeechToText(string strFileID, int reqId, int timeoutMs);
        int SpeechToText(string fileID, string filepath, int reqId, int timeoutMs, int optionID);
        int ForbidMemberVoice(int memberId, bool forbidden);
        int EnableLog(bool enable);
        int GetMicLevel();
        int GetMicLevel(bool includePermissionCheck);
        int IsSpeaking();
        int GetSpeakerLevel();
        int SetSpeakerVolume(int volume);
        int TestMic();
        int GetFileParam(string path, int[] duration, float[] size);
        int invoke(uint cmd, uint subCmd, uint dataSize, uint[] data);
        IntPtr GetExtensionPluginContext();
        int EnableSpeakerOn(bool enabled);
        int SetMicVolume(int volume);
        int SetVoiceEffects(SoundEffects effects);
        int EnableReverb(bool enable);
        int SetReverbMode(int type);
        int GetVoiceIdentify();
        int SetBGMPath(string filepath);
        int StartBGMPlay();
        int StopBGMPlay();
        int PauseBGMPlay();
        int ResumeBGMPlay();
        int SetBGMVol(int vol);
        int GetBGMPlayState();
        int EnableNativeBGMPlay(bool enabled);
        int SetBitRate(int type);
    }
}
