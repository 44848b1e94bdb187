using System.Diagnostics;
using System.Threading;
using GameTemplate;
using gcloud_voice;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Does a scene's part for one Lua behaviour: a GameObject with FullLuaBehaviour running
    /// StreamingAssets/lua/NAME.lua, with a Transform "target" and a voice engine "voice" handed
    /// in as Lua globals.
    /// </summary>
    public class LuaScene
    {
        public const int FrameLimit = 300;

        public GameObject luaObject;
        public Transform target;
        public GCloudVoiceEngine voice = new GCloudVoiceEngine();

        public LuaScene(string luaScriptName)
        {
            target = new GameObject("Target").transform;
            LuaManager.GlobalLuaEnv.Global.Set("target", target);
            LuaManager.GlobalLuaEnv.Global.Set("voice", voice);
            luaObject = new GameObject("LuaBehaviour");
            luaObject.SetActive(false);
            luaObject.AddComponent<FullLuaBehaviour>().luaScriptName = luaScriptName;
            luaObject.SetActive(true);
        }

        /// <summary>
        /// Steps frames, each taking EngineHost.FrameTime of real time as the player's do, until
        /// Application.Quit was called or the frame limit is reached; then quits, as the player
        /// does when it closes.
        /// </summary>
        public void Run()
        {
            Stopwatch clock = Stopwatch.StartNew();
            for (int frame = 0; frame < FrameLimit && !Application.isQuitCalled; frame++)
            {
                EngineHost.Step();
                int wait = (int)((frame + 1) * EngineHost.FrameTime * 1000 - clock.ElapsedMilliseconds);
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
            }
            if (!Application.isQuitCalled)
            {
                Application.Quit();
            }
        }
    }
}
