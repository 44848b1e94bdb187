/*
 * Forwards each Unity lifecycle message this component receives to its own LuaModule, passing the
 * pause and focus flags through unchanged.
 */
using UnityEngine;

namespace GameTemplate
{
    /// <summary>
    /// Runs the Lua script named by luaScriptName as this object's behaviour, through a LuaModule.
    /// </summary>
    public class FullLuaBehaviour : MonoBehaviour
    {
        [SerializeField]
        public string luaScriptName;

        /// <summary>
        /// One module per component, created by the field initializer so it already exists when
        /// Awake runs.
        /// </summary>
        private LuaModule luaModule = new LuaModule();

        /// <summary>
        /// luaScriptName must be set before Awake. LuaScene does this by adding the component to an
        /// inactive object and setting the name before activating it. InitLua has to come before
        /// the module's Awake.
        /// </summary>
        void Awake()
        {
            luaModule.InitLua(luaScriptName, this);
            luaModule.Awake();
        }

        void OnEnable()
        {
            luaModule.OnEnable();
        }

        void Start()
        {
            luaModule.Start();
        }

        void Update()
        {
            luaModule.Update();
        }

        void FixedUpdate()
        {
            luaModule.FixedUpdate();
        }

        void OnDisable()
        {
            luaModule.OnDisable();
        }

        void OnApplicationPause(bool paused)
        {
            luaModule.OnApplicationPause(paused);
        }

        void OnApplicationFocus(bool hasFocus)
        {
            luaModule.OnApplicationFocus(hasFocus);
        }

        void OnApplicationQuit()
        {
            luaModule.OnApplicationQuit();
        }

        void OnDestroy()
        {
            luaModule.OnDestroy();
        }
    }
}
