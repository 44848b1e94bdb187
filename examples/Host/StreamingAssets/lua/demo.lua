-- Runs on the host's Lua GameObject: moves the target, makes a chat message and joins a voice room.
local frames = 0

function awake()
    CS.LuaUtil.SetPos(target, 1, 2, 3)
    local x, y, z = CS.LuaUtil.GetPos(target)
    print("awake: target at", x, y, z)
    local msg = CS.ChatMsg()
    msg.UseName = "lua"
    msg.Content = "hello from Lua"
    print(msg.UseName .. ": " .. msg.Content)
    voice:SetAppInfo("app", "player", "token")
    voice:Init()
    voice:SetMode(CS.gcloud_voice.GCloudVoiceMode.RealTime)
    voice:OnJoinRoomComplete("+", function(code, roomName, memberID)
        print("joined " .. roomName .. ":", code == CS.gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC)
    end)
    print("JoinTeamRoom returns", voice:JoinTeamRoom("lobby", 5000))
end

function start()
    print("start")
end

function update()
    frames = frames + 1
    voice:Poll()
    CS.LuaUtil.SetPosLerp(target, 11, 2, 3, 5)
    if frames % 100 == 0 then
        print("frame " .. frames .. ": target x", (CS.LuaUtil.GetPos(target)))
    end
end

function ondestroy()
    print("ondestroy after " .. frames .. " frames")
end
