// Plain stand-in for the voice SDK, which fronts a voice server and a microphone; neither is
// here. Nothing is sent, recorded or played: every call succeeds, and the calls that would wait
// on the server queue their completion event for the next Poll.

using System;
using System.Collections.Generic;
using CompleteCode = gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode;

namespace gcloud_voice
{
    /// <summary>
    /// The engine a host creates with new and hands to scripts. Every call answers
    /// GCLOUD_VOICE_SUCC; level and state getters answer 0. Joining, quitting, changing role,
    /// applying a message key, uploading, downloading, playing and speech-to-text each queue a
    /// success event, which the next Poll raises (events queued while Poll runs wait for the
    /// following one). Handlers are looked up when the event is raised, so one removed before
    /// that Poll does not run.
    /// </summary>
    public class GCloudVoiceEngine : IGCloudVoice
    {
        private const int Succ = (int)GCloudVoiceErr.GCLOUD_VOICE_SUCC;

        private List<Action> pending = new List<Action>();
        // The room last joined and the member id given with it; ChangeRole reports them.
        private string roomName;
        private int memberID;

        public event IGCloudVoice.JoinRoomCompleteHandler OnJoinRoomComplete;
        public event IGCloudVoice.QuitRoomCompleteHandler OnQuitRoomComplete;
        public event IGCloudVoice.MemberVoiceHandler OnMemberVoice;
        public event IGCloudVoice.ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;
        public event IGCloudVoice.UploadReccordFileCompleteHandler OnUploadReccordFileComplete;
        public event IGCloudVoice.DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;
        public event IGCloudVoice.PlayRecordFilCompleteHandler OnPlayRecordFilComplete;
        public event IGCloudVoice.SpeechToTextHandler OnSpeechToText;
        public event IGCloudVoice.StreamSpeechToTextHandler OnStreamSpeechToText;
        public event IGCloudVoice.StatusUpdateHandler OnStatusUpdate;
        public event IGCloudVoice.ChangeRoleCompleteHandler OnRoleChangeComplete;

        public int SetAppInfo(string appKey, string openID, string appAccessToken)
        {
            return Succ;
        }

        public int SetServerInfo(string serverAddress)
        {
            return Succ;
        }

        public int Init()
        {
            return Succ;
        }

        public int SetMode(GCloudVoiceMode mode)
        {
            return Succ;
        }

        /// <summary>
        /// Raises the events queued before this call, in the order they were queued.
        /// </summary>
        public int Poll()
        {
            List<Action> due = pending;
            pending = new List<Action>();
            foreach (Action raise in due)
            {
                raise();
            }
            return Succ;
        }

        public int Pause()
        {
            return Succ;
        }

        public int Resume()
        {
            return Succ;
        }

        public int JoinTeamRoom(string teamName, int timeoutMs)
        {
            return Join(teamName, 0);
        }

        public int JoinTeamRoom(string teamName, string extParam, int micId, int timeoutMs)
        {
            return Join(teamName, micId);
        }

        public int JoinNationalRoom(string roomName, GCloudVoiceRole role, int timeoutMs)
        {
            return Join(roomName, 0);
        }

        public int JoinNationalRoom(string roomName, string extParam, int memberId, GCloudVoiceRole role, int timeoutMs)
        {
            return Join(roomName, memberId);
        }

        /// <summary>
        /// Reports the room last joined. The code list has no role-change code, so success is
        /// reported as GV_ON_JOINROOM_SUCC.
        /// </summary>
        public int ChangeRole(GCloudVoiceRole role)
        {
            string room = roomName;
            int member = memberID;
            pending.Add(() => OnRoleChangeComplete?.Invoke(CompleteCode.GV_ON_JOINROOM_SUCC, room, member, role));
            return Succ;
        }

        public int JoinFMRoom(string roomUrl, int timeoutMs)
        {
            return Join(roomUrl, 0);
        }

        public int QuitRoom(string roomName, int timeoutMs)
        {
            if (roomName == this.roomName)
            {
                this.roomName = null;
                memberID = 0;
            }
            pending.Add(() => OnQuitRoomComplete?.Invoke(CompleteCode.GV_ON_QUITROOM_SUCC, roomName));
            return Succ;
        }

        public int OpenMic()
        {
            return Succ;
        }

        public int CloseMic()
        {
            return Succ;
        }

        public int OpenSpeaker()
        {
            return Succ;
        }

        public int CloseSpeaker()
        {
            return Succ;
        }

        public int ApplyMessageKey(int reqId)
        {
            return ApplyKey();
        }

        public int ApplyMessageKey(string fileName, int reqId, int optionID)
        {
            return ApplyKey();
        }

        public int SetMaxMessageLength(int length)
        {
            return Succ;
        }

        public int StartRecording(string filename)
        {
            return Succ;
        }

        public int StopRecording()
        {
            return Succ;
        }

        public int UploadRecordedFile(string filepath, int timeoutMs)
        {
            return Upload(filepath);
        }

        public int UploadRecordedFile(string filepath, int timeoutMs, bool autodelete)
        {
            return Upload(filepath);
        }

        public int DownloadRecordedFile(string fileID, string filepath, int timeoutMs)
        {
            return Download(fileID, filepath);
        }

        public int DownloadRecordedFile(string fileID, string filepath, int timeoutMs, bool autodelete)
        {
            return Download(fileID, filepath);
        }

        public int PlayRecordedFile(string filepath)
        {
            pending.Add(() => OnPlayRecordFilComplete?.Invoke(CompleteCode.GV_ON_PLAYFILE_DONE, filepath));
            return Succ;
        }

        public int StopPlayFile()
        {
            return Succ;
        }

        public int SpeechToText(string strFileID, int reqId, int timeoutMs)
        {
            return Transcribe(strFileID);
        }

        public int SpeechToText(string fileID, string filepath, int reqId, int timeoutMs, int optionID)
        {
            return Transcribe(fileID);
        }

        public int ForbidMemberVoice(int memberId, bool forbidden)
        {
            return Succ;
        }

        public int EnableLog(bool enable)
        {
            return Succ;
        }

        public int GetMicLevel()
        {
            return 0;
        }

        public int GetMicLevel(bool includePermissionCheck)
        {
            return 0;
        }

        public int IsSpeaking()
        {
            return 0;
        }

        public int GetSpeakerLevel()
        {
            return 0;
        }

        public int SetSpeakerVolume(int volume)
        {
            return Succ;
        }

        public int TestMic()
        {
            return Succ;
        }

        /// <summary>
        /// There is no recorded file to measure, so the arrays are left as they are.
        /// </summary>
        public int GetFileParam(string path, int[] duration, float[] size)
        {
            return Succ;
        }

        public int invoke(uint cmd, uint subCmd, uint dataSize, uint[] data)
        {
            return Succ;
        }

        public IntPtr GetExtensionPluginContext()
        {
            return IntPtr.Zero;
        }

        public int EnableSpeakerOn(bool enabled)
        {
            return Succ;
        }

        public int SetMicVolume(int volume)
        {
            return Succ;
        }

        public int SetVoiceEffects(SoundEffects effects)
        {
            return Succ;
        }

        public int EnableReverb(bool enable)
        {
            return Succ;
        }

        public int SetReverbMode(int type)
        {
            return Succ;
        }

        public int GetVoiceIdentify()
        {
            return 0;
        }

        public int SetBGMPath(string filepath)
        {
            return Succ;
        }

        public int StartBGMPlay()
        {
            return Succ;
        }

        public int StopBGMPlay()
        {
            return Succ;
        }

        public int PauseBGMPlay()
        {
            return Succ;
        }

        public int ResumeBGMPlay()
        {
            return Succ;
        }

        public int SetBGMVol(int vol)
        {
            return Succ;
        }

        public int GetBGMPlayState()
        {
            return 0;
        }

        public int EnableNativeBGMPlay(bool enabled)
        {
            return Succ;
        }

        public int SetBitRate(int type)
        {
            return Succ;
        }

        private int Join(string room, int member)
        {
            roomName = room;
            memberID = member;
            pending.Add(() => OnJoinRoomComplete?.Invoke(CompleteCode.GV_ON_JOINROOM_SUCC, room, member));
            return Succ;
        }

        private int ApplyKey()
        {
            pending.Add(() => OnApplyMessageKeyComplete?.Invoke(CompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC));
            return Succ;
        }

        private int Upload(string filepath)
        {
            string fileID = MakeFileID(filepath);
            pending.Add(() => OnUploadReccordFileComplete?.Invoke(CompleteCode.GV_ON_UPLOAD_RECORD_DONE, filepath, fileID));
            return Succ;
        }

        private int Download(string fileID, string filepath)
        {
            pending.Add(() => OnDownloadRecordFileComplete?.Invoke(CompleteCode.GV_ON_DOWNLOAD_RECORD_DONE, filepath, fileID));
            return Succ;
        }

        private int Transcribe(string fileID)
        {
            pending.Add(() => OnSpeechToText?.Invoke(CompleteCode.GV_ON_STT_SUCC, fileID, ""));
            return Succ;
        }

        /// <summary>
        /// A made-up file id that depends only on the path (FNV-1a over its characters), so the
        /// same path gives the same id in every run.
        /// </summary>
        private static string MakeFileID(string filepath)
        {
            uint hash = 2166136261;
            foreach (char c in filepath ?? "")
            {
                hash = (hash ^ c) * 16777619;
            }
            return "file-" + hash.ToString("x8");
        }
    }
}
