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
        /// Steps frames until Application.Quit was called or the frame limit is reached.
        /// </summary>
        public void Run()
        {
            for (int frame = 0; frame < FrameLimit && !Application.isQuitCalled; frame++)
            {
                EngineHost.Step();
            }
        }
    }
}
