/*
 * Exercises the Lua layer end to end by writing scripts into the temporary StreamingAssets/lua
 * folder, building scenes or LuaModule instances on them, and capturing what Lua's print and the
 * host's logging write through Output. Chunks that run through Lua share one global environment,
 * so values set with LuaManager.GlobalLuaEnv.Global.Set become visible to later chunks in the same
 * test. Lifecycle tests drive frames with EngineHost.Step and send messages directly. Binding
 * tests check what crosses the boundary: Lua integers arriving in C# as long, out parameters
 * coming back as extra return values, and bad arguments or C# exceptions surfacing as Lua errors
 * through pcall.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using gcloud_voice;
using Host;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;

namespace GameTemplate.Tests
{
    /// <summary>
    /// The Lua module and the Lua bindings, driven as the host joins them: scripts under
    /// StreamingAssets/lua on a FullLuaBehaviour, chunks in LuaManager's shared environment.
    /// </summary>
    public class LuaTests : TestScene
    {
        /// <summary>
        /// Defines every hook that RunLifecycle can trigger, and each one prints its own name so
        /// the captured output records the order in which they ran; the pause and focus hooks also
        /// print their argument.
        /// </summary>
        private const string AllHooks =
            "function awake() print('awake') end\n" +
            "function onenable() print('onenable') end\n" +
            "function start() print('start') end\n" +
            "function fixedupdate() print('fixedupdate') end\n" +
            "function update() print('update') end\n" +
            "function onapplicationpause(p) print('pause', p) end\n" +
            "function onapplicationfocus(f) print('focus', f) end\n" +
            "function onapplicationquit() print('quit') end\n" +
            "function ondisable() print('ondisable') end\n" +
            "function ondestroy() print('ondestroy') end\n";

        /// <summary>
        /// Records which overload the wrap chose; every other member stays the engine's.
        /// </summary>
        private class VoiceRecorder : GCloudVoiceEngine, IGCloudVoice
        {
            /// <summary>
            /// Holds the calls in the order they arrived, so the tests can compare the whole
            /// sequence and can also prove that a rejected call never reached the object.
            /// </summary>
            public readonly List<string> calls = new List<string>();

            /// <summary>
            /// These members re-implement the IGCloudVoice overloads explicitly, so calls
            /// dispatched through the interface land here while the base GCloudVoiceEngine members
            /// stay in place.
            /// </summary>
            int IGCloudVoice.SpeechToText(string fileID, int reqId, int timeoutMs)
            {
                calls.Add("stt3 " + fileID + " " + reqId + " " + timeoutMs);
                return 0;
            }

            /// <summary>
            /// Logs every parameter in declaration order, which lets the expected strings show
            /// which value the wrap put into each slot, defaults included.
            /// </summary>
            int IGCloudVoice.SpeechToText(string fileID, string filepath, int reqId, int timeoutMs, int optionID)
            {
                calls.Add("stt5 " + fileID + " " + filepath + " " + reqId + " " + timeoutMs + " " + optionID);
                return 0;
            }

            int IGCloudVoice.JoinNationalRoom(string roomName, GCloudVoiceRole role, int timeoutMs)
            {
                calls.Add("national3 " + roomName + " " + role + " " + timeoutMs);
                return 0;
            }

            /// <summary>
            /// The five-parameter JoinNationalRoom is told apart from the three-parameter one by
            /// its count and by a string in the second place.
            /// </summary>
            int IGCloudVoice.JoinNationalRoom(string roomName, string extParam, int memberId, GCloudVoiceRole role, int timeoutMs)
            {
                calls.Add("national5 " + roomName + " " + extParam + " " + memberId + " " + role + " " + timeoutMs);
                return 0;
            }
        }

        /// <summary>
        /// The lua subfolder must already exist, because File.WriteAllText does not create
        /// directories; the TestScene constructor creates it.
        /// </summary>
        private static void WriteScript(string name, string script)
        {
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "lua", name + ".lua"), script);
        }

        /// <summary>
        /// The script has to be on disk before the LuaScene constructor runs, because the
        /// constructor is what loads it.
        /// </summary>
        private static LuaScene Scene(string name, string script)
        {
            WriteScript(name, script);
            return new LuaScene(name);
        }

        /// <summary>
        /// Removes carriage returns and one trailing run of newlines so that the output of print,
        /// which is tab-separated with one line per call, compares the same on every platform.
        /// Empty output becomes a single empty element, which is why the no-hooks test compares the
        /// raw string instead.
        /// </summary>
        private static string[] Lines(string output)
        {
            return output.Replace("\r", "").TrimEnd('\n').Split('\n');
        }

        /// <summary>
        /// Runs the scene's object through its whole life: a frame, the application messages,
        /// Quit, deactivation and destruction.
        /// </summary>
        private static string RunLifecycle(string name, string script)
        {
            // Everything, construction included, runs inside Output, so the awake and onenable
            // hooks that fire while the scene is built are captured along with the rest.
            return Output(() =>
            {
                GameObject go = Scene(name, script).luaObject;
                // The first frame is expected to deliver focus(true) and pause(false) after
                // onenable and before start; fixedupdate and update follow.
                EngineHost.Step();
                // These are sent after the frame, so they show up in the output as pause true and
                // focus false after update.
                go.SendMessage("OnApplicationPause", true);
                go.SendMessage("OnApplicationFocus", false);
                // Quit comes before deactivation, so the quit hook is expected ahead of ondisable.
                Application.Quit();
                go.SetActive(false);
                // Destroy only takes effect on the next Step, so the ondestroy line appears only
                // after that frame.
                UnityEngine.Object.Destroy(go);
                EngineHost.Step();
            });
        }

        [Fact]
        public void Hooks_DefinedInScript_RunAtTheirMessages()
        {
            string output = RunLifecycle("hooks", AllHooks);

            Assert.Equal(new[] { "awake", "onenable", "focus\ttrue", "pause\tfalse", "start", "fixedupdate", "update", "pause\ttrue", "focus\tfalse", "quit", "ondisable", "ondestroy" }, Lines(output));
        }

        [Fact]
        public void Hooks_NotDefined_NothingHappens()
        {
            string output = RunLifecycle("nohooks", "local unused = 1\n");

            // The script has no hook functions at all, and every message still has to pass without
            // printing anything or logging an error.
            Assert.Equal("", output);
        }

        [Fact]
        public void Script_GlobalsStayInItsEnvironment_SharedOnesReadable_BaseIsBehaviour()
        {
            Lua("env_shared = 'S'");
            // Both scripts set the same global name, env_count, to different values, which shows
            // that each script gets its own environment; env_shared is set only in the shared
            // environment, so reading it shows the lookup falling through.
            LuaScene a = Scene("env_a", "env_count = 1\nfunction update() print('a', env_count, env_shared) end\n");
            // Writing through _G places base into the shared table, the only way the test can
            // reach the script's own base value from outside.
            LuaScene b = Scene("env_b", "env_count = 2\n_G.env_base = base\nfunction update() print('b', env_count, env_shared) end\n");

            string output = Output(() => EngineHost.Step());

            Assert.Equal(new[] { "a\t1\tS", "b\t2\tS" }, Lines(output));
            // Neither a script global nor base leaked into the shared environment.
            Assert.Null(Lua("return env_count")[0]);
            Assert.Null(Lua("return base")[0]);
            // The base exposed to script b is the FullLuaBehaviour on b's own object and not a's,
            // so each script receives its own component.
            Assert.Same(b.luaObject.GetComponent<FullLuaBehaviour>(), Lua("return env_base")[0]);
            Assert.NotSame(a.luaObject.GetComponent<FullLuaBehaviour>(), Lua("return env_base")[0]);
        }

        [Fact]
        public void Call_RunsFunctionWithAndWithoutParam_MissingOneLogsEachTime()
        {
            WriteScript("calls", "function ping() print('ping') end\nfunction greet(s) print('greet', s) end\n");
            LuaModule module = new LuaModule();
            // Loads the script directly, without a scene, so Call resolves the functions in the
            // environment that this module created.
            module.InitLua("calls", null);

            string output = Output(() =>
            {
                module.Call("ping");
                module.Call("greet", "x");
                // Calling a one-parameter function without a parameter passes nil, as the expected
                // "greet\tnil" line shows.
                module.Call("greet");
                module.Call("missing");
                module.Call("missing");
                module.Call("missing", "x");
            });

            string missing = "Error: lua代码里没有对应的函数：missing";
            // Nothing is cached about a missing function: each of the three calls logs the same
            // line, whether an argument is given or not.
            Assert.Equal(new[] { "ping", "greet\tx", "greet\tnil", missing, missing, missing }, Lines(output));
        }

        [Fact]
        public void InitLua_OnlyTheFirstNamedCallLoadsAScript()
        {
            WriteScript("first", "print('first loaded')\nfunction which() print('first') end\n");
            WriteScript("second", "print('second loaded')\nfunction which() print('second') end\n");
            LuaModule module = new LuaModule();

            string output = Output(() =>
            {
                // An empty name loads nothing and leaves ScriptEnv null, and it does not prevent
                // the named call that follows from loading.
                module.InitLua("");
                Assert.Null(module.ScriptEnv);
                module.InitLua("first");
                LuaTable env = module.ScriptEnv;
                // Once a script has been loaded, a second name is ignored: "second loaded" never
                // prints, the environment object stays the same, and which() still prints "first".
                module.InitLua("second");
                Assert.Same(env, module.ScriptEnv);
                module.Call("which");
            });

            Assert.Equal(new[] { "first loaded", "first" }, Lines(output));
        }

        [Fact]
        public void ChatMsg_FourPropertiesSetAndReadBack()
        {
            object[] r = Lua("local m = CS.ChatMsg()\nm.Uid = 42\nm.UseName = 'Ann'\nm.Content = 'hello'\nm.CountryUnicode = '[CN]'\nreturn m.Uid, m.UseName, m.Content, m.CountryUnicode, m");

            // Lua integers come back as long, so Uid reads as 42L on the Lua side while the C#
            // property still holds 42.
            Assert.Equal(new object[] { 42L, "Ann", "hello", "[CN]" }, new[] { r[0], r[1], r[2], r[3] });
            ChatMsg msg = Assert.IsType<ChatMsg>(r[4]);
            Assert.Equal(42, msg.Uid);
            Assert.Equal("Ann", msg.UseName);
            Assert.Equal("hello", msg.Content);
            Assert.Equal("[CN]", msg.CountryUnicode);
        }

        [Fact]
        public void ChatMsg_WithArgument_RaisesInvalidArguments()
        {
            object[] r = Lua("return pcall(CS.ChatMsg, 'x')");

            Assert.Equal(false, r[0]);
            // The binding accepts only the constructor with no arguments, and any extra argument
            // fails with this exact message.
            Assert.Equal("invalid arguments to ChatMsg constructor!", r[1]);
        }

        [Fact]
        public void ChatMsgPanel_ChatMsgSetFromLua_ShowsItsText()
        {
            ChatScene chat = new ChatScene(false);
            // Runs enough frames for the chat scene to add its first row, which the next line
            // takes as child 0 of the container.
            EngineHost.Step(ChatScene.FramesPerLine);
            ChatMsgPanel panel = chat.ui.chatMsgContaner.GetChild(0).GetComponent<ChatMsgPanel>();
            // Publishes the panel as a Lua global so that the chunk can set its ChatMsg property.
            LuaManager.GlobalLuaEnv.Global.Set("row", panel);

            object[] r = Lua("local m = CS.ChatMsg()\nm.Uid = 5\nm.UseName = 'Zed'\nm.Content = 'from lua'\nm.CountryUnicode = '[IT]'\nrow.ChatMsg = m\nreturn row.ChatMsg == m");

            Assert.Equal(true, r[0]);
            // The expected text is built from the message as country, then the name in italic
            // yellow inside brackets, a colon and the content.
            Assert.Equal("[IT][<i><color=yellow>Zed</color></i>]:from lua", panel.GetComponentInChildren<Text>().text);
        }

        [Fact]
        public void LuaUtil_GetPosGivesThreeNumbers_SetPosMovesTarget()
        {
            LuaScene scene = Scene("idle", "");
            scene.target.position = new Vector3(1, 2, 3);

            // GetPos has out parameters, which come back in Lua as three return values; SetPos
            // then takes plain numbers, so (1,2,3) becomes (1+10, 2*2, -3).
            object[] r = Lua("local x, y, z = CS.LuaUtil.GetPos(target)\nCS.LuaUtil.SetPos(target, x + 10, y * 2, -z)\nreturn x, y, z");

            // Floats returned to Lua come back as double.
            Assert.Equal(new object[] { 1.0, 2.0, 3.0 }, r);
            Assert.Equal(new Vector3(11, 4, -3), scene.target.position);
        }

        [Fact]
        public void LuaUtil_UpdateSnakeRenders_TakesLuaTablesForArrays()
        {
            float[] xs = { 1, 2, 3 };
            float[] ys = { 0.5f, -1, 4 };
            float[] zs = { 2, 0, -2 };
            Transform[] fromLua = new Transform[3];
            Transform[] fromCs = new Transform[3];
            for (int i = 0; i < 3; i++)
            {
                fromLua[i] = new GameObject("L" + i).transform;
                fromCs[i] = new GameObject("C" + i).transform;
                fromLua[i].position = fromCs[i].position = new Vector3(i * 2, 1, i);
                LuaManager.GlobalLuaEnv.Global.Set("snake_" + i, fromLua[i]);
            }

            // The Lua tables are converted into the Transform[] and float[] parameters. The same
            // call is then made from C# on twin transforms that start at the same positions, so
            // any difference would come from the conversion alone.
            Lua("CS.LuaUtil.UpdateSnakeRenders({snake_0, snake_1, snake_2}, {1, 2, 3}, {0.5, -1, 4}, {2, 0, -2}, 1.5, 10, 5, 0.1)");
            global::LuaUtil.UpdateSnakeRenders(fromCs, xs, ys, zs, 1.5f, 10, 5, 0.1f);

            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(fromCs[i].position, fromLua[i].position);
                Assert.Equal(fromCs[i].forward, fromLua[i].forward);
            }
            // Fixes one absolute value as well, so the comparison cannot pass merely because both
            // paths did nothing: the first transform lands on its point (1, 0.5, 2).
            Assert.Equal(new Vector3(1, 0.5f, 2), fromLua[0].position);
        }

        [Fact]
        public void LuaUtil_CSharpException_ComesBackAsLuaError()
        {
            object[] r = Lua("return pcall(CS.LuaUtil.GetPos, nil)");

            Assert.Equal(false, r[0]);
            // A null transform throws inside C#, and the binding turns that into a Lua error whose
            // message begins with "c# exception:" followed by the exception type.
            Assert.StartsWith("c# exception:System.NullReferenceException", (string)r[1]);
        }

        [Fact]
        public void Enums_ValuesEqualCastFromNameAndNumber_BadInputRaises()
        {
            Type[] enums = { typeof(AxisConstraint), typeof(GCloudVoiceErr), typeof(GCloudVoiceMode), typeof(GCloudVoiceRole), typeof(SoundEffects), typeof(IGCloudVoice.GCloudVoiceCompleteCode) };
            foreach (Type type in enums)
            {
                // Nested types have '+' in FullName, while Lua reaches them with '.', as with
                // IGCloudVoice.GCloudVoiceCompleteCode.
                string full = type.FullName.Replace('+', '.');
                foreach (object value in Enum.GetValues(type))
                {
                    string name = value.ToString();
                    // For each value, the enum field, __CastFrom with its name and __CastFrom with
                    // its integer must all yield the same value.
                    object[] r = Lua("local E = CS." + full + "\nreturn E." + name + ", E." + name + " == E.__CastFrom('" + name + "'), E." + name + " == E.__CastFrom(" + (int)value + ")");
                    Assert.Equal(new object[] { value, true, true }, r);
                }
                object[] bad = Lua("local E = CS." + full + "\nlocal ok, e = pcall(E.__CastFrom, 'Nope')\nreturn ok, e, select(2, pcall(E.__CastFrom, true))");
                // An unknown name and a boolean each raise an error; the second message is
                // compared exactly as the binding produces it.
                Assert.Equal(new object[] { false, "invalid string for " + full + "!", "invalid lua type for " + full + "! Expect number or string, got + LUA_TBOOLEAN" }, bad);
            }
        }

        [Fact]
        public void Clipboard_SetFromLua_GetGivesItBack()
        {
            object[] r = Lua("CS.GameTemplate.ClipboardHandler.SetClipboard('hi')\nreturn CS.GameTemplate.ClipboardHandler.GetClipboard()");

            Assert.Equal("hi", r[0]);
            Assert.Equal("hi", GUIUtility.systemCopyBuffer);
        }

        [Fact]
        public void Voice_CallsAnswerZero_JoinHandlerRunsOnPollUntilRemoved()
        {
            LuaManager.GlobalLuaEnv.Global.Set("voice", new GCloudVoiceEngine());
            Lua("joined = {}\nvoice_handler = function(code, room, member) joined[#joined + 1] = room .. ':' .. tostring(code == CS.gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC) end");

            // Every call is expected to return 0, read back as 0L. The result of
            // OnJoinRoomComplete is not asserted, and #joined stays 0 because joining alone does
            // not run the handler.
            object[] r = Lua("return voice:SetAppInfo('app', 'player', 'token'), voice:Init(), voice:SetMode(CS.gcloud_voice.GCloudVoiceMode.RealTime), voice:OnJoinRoomComplete('+', voice_handler), voice:JoinTeamRoom('room', 5000), #joined");
            // Poll runs the registered handler once for the first join; after the handler is
            // removed with '-', the second join and poll add nothing.
            object[] polled = Lua("voice:Poll()\nvoice:OnJoinRoomComplete('-', voice_handler)\nvoice:JoinTeamRoom('other', 5000)\nvoice:Poll()\nreturn #joined, joined[1]");

            Assert.Equal(new object[] { 0L, 0L, 0L, 0L, 0L }, new[] { r[0], r[1], r[2], r[4], r[5] });
            // The single entry is the room name followed by true, because the completion code
            // matched GV_ON_JOINROOM_SUCC.
            Assert.Equal(new object[] { 1L, "room:true" }, polled);
        }

        [Fact]
        public void Voice_OverloadChosenByCountAndType()
        {
            VoiceRecorder recorder = new VoiceRecorder();
            LuaManager.GlobalLuaEnv.Global.Set("voice", recorder);

            // The overload is chosen by argument count and by whether the second argument is a
            // string: a number or nothing picks the three-parameter SpeechToText, a string picks
            // the five-parameter one. Missing trailing arguments are filled in, as the expected
            // lines show.
            Lua("local Role = CS.gcloud_voice.GCloudVoiceRole\n" +
                "voice:SpeechToText('id')\n" +
                "voice:SpeechToText('id', 7)\n" +
                "voice:SpeechToText('id', 7, 900)\n" +
                "voice:SpeechToText('id', 'path', 7)\n" +
                "voice:SpeechToText('id', 'path', 7, 900)\n" +
                "voice:SpeechToText('id', 'path', 7, 900, 3)\n" +
                "voice:JoinNationalRoom('nat', Role.AUDIENCE, 800)\n" +
                "voice:JoinNationalRoom('nat', 'ext', 4, Role.ANCHOR, 800)");

            Assert.Equal(new[]
            {
                "stt3 id 0 6000",
                "stt3 id 7 6000",
                "stt3 id 7 900",
                "stt5 id path 7 0 6000",
                "stt5 id path 7 900 6000",
                "stt5 id path 7 900 3",
                "national3 nat AUDIENCE 800",
                "national5 nat ext 4 ANCHOR 800",
            }, recorder.calls);
        }

        [Fact]
        public void Voice_ArgumentsThatFitNoOverload_RaiseInvalidArguments()
        {
            VoiceRecorder recorder = new VoiceRecorder();
            LuaManager.GlobalLuaEnv.Global.Set("voice", recorder);
            // Each case fits no overload: an operator other than '+' or '-', an extra argument, no
            // fileID, a number for fileID, a path without reqId, a role given as a string, and a
            // missing timeout.
            string[] calls =
            {
                "voice:OnJoinRoomComplete('*', function() end)",
                "voice:OnJoinRoomComplete('+', function() end, 1)",
                "voice:SpeechToText()",
                "voice:SpeechToText(12)",
                "voice:SpeechToText('id', 'path')",
                "voice:JoinNationalRoom('nat', 'AUDIENCE', 800)",
                "voice:JoinTeamRoom('room')",
            };
            // Kept parallel to calls by index, naming the method that each error message must
            // report.
            string[] methods = { "OnJoinRoomComplete", "OnJoinRoomComplete", "SpeechToText", "SpeechToText", "SpeechToText", "JoinNationalRoom", "JoinTeamRoom" };

            for (int i = 0; i < calls.Length; i++)
            {
                object[] r = Lua("return pcall(function() " + calls[i] + " end)");
                Assert.Equal(new object[] { false, "invalid arguments to gcloud_voice.IGCloudVoice." + methods[i] + "!" }, r);
            }
            // Nothing reached the recorder, so a failed match raises before any overload is
            // called.
            Assert.Empty(recorder.calls);
        }
    }
}
