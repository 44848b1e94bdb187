/*
 * Binds a Lua script to a C# owner and forwards Unity lifecycle events to it. InitLua runs the
 * script in its own table that falls back to Lua globals, then caches the script's lifecycle
 * functions as delegates. Each lifecycle method calls its delegate only if the script defined that
 * function. Call looks up any other script function by name on first use and caches it. OnDestroy
 * runs the script's destroy hook, then drops every cached delegate and disposes the environment
 * table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace GameTemplate
{
    public class LuaModule
    {
        /// <summary>
        /// Holds the per-script Lua environment, which stays null until InitLua loads a script;
        /// once it is set, InitLua will not load again.
        /// </summary>
        public LuaTable ScriptEnv;
        private Action luaAwake;
        private Action luaStart;
        private Action luaUpdate;
        private Action luaFixedUpdate;
        private Action luaOnDestroy;
        private Action luaOnEnable;
        private Action luaOnDisable;
        private Action luaOnApplicationQuit;
        private Action<bool> luaOnApplicationPause;
        private Action<bool> luaOnApplicationFocus;


        /// <summary>
        /// These caches serve Call and are keyed by Lua function name; the two maps are separate,
        /// so one name can hold both a no-argument delegate and a string-argument delegate.
        /// </summary>
        private Dictionary<string, Action> _commonActions = new Dictionary<string, Action>();
        private readonly Dictionary<string, Action<string>> _stringParamActions = new Dictionary<string, Action<string>>();
        public void InitLua(string luaScriptName, MonoBehaviour self = null)
        {
            // An empty or null script name leaves every hook null, so every lifecycle call does
            // nothing.
            if (!string.IsNullOrEmpty(luaScriptName))
            {
                if (ScriptEnv ==null)
                {
                    ScriptEnv = LuaManager.GlobalLuaEnv.NewTable();
                    // The metatable sends unknown reads to the Lua globals, so the script sees
                    // globals while its own top-level assignments stay in ScriptEnv.
                    LuaTable meta = LuaManager.GlobalLuaEnv.NewTable();
                    meta.Set("__index", LuaManager.GlobalLuaEnv.Global);
                    ScriptEnv.SetMetaTable(meta);
                    meta.Dispose();
                    // Exposes the owning MonoBehaviour to the script as base, which is nil when no
                    // owner is passed.
                    ScriptEnv.Set("base", self);

                    // The script must run before the Get calls, because the hooks exist in
                    // ScriptEnv only after its top-level code defines them.
                    LuaManager.GlobalLuaEnv.DoString(io.lua.LoadLuaContent(luaScriptName), "FullLuaBehaviour", ScriptEnv);
                    // Hook names are lower-case; any function the script leaves undefined leaves
                    // its delegate null.
                    ScriptEnv.Get("awake", out luaAwake);
                    ScriptEnv.Get("start", out luaStart);
                    ScriptEnv.Get("update", out luaUpdate);
                    ScriptEnv.Get("fixedupdate", out luaFixedUpdate);
                    ScriptEnv.Get("ondestroy", out luaOnDestroy);
                    ScriptEnv.Get("onenable", out luaOnEnable);
                    ScriptEnv.Get("ondisable", out luaOnDisable);
                    ScriptEnv.Get("onapplicationquit", out luaOnApplicationQuit);
                    ScriptEnv.Get("onapplicationpause", out luaOnApplicationPause);
                    ScriptEnv.Get("onapplicationfocus", out luaOnApplicationFocus);
                    
                    
                }
            }
        }
        public void Awake()
        {
            if (luaAwake != null)
            {
                luaAwake();
            }
        }

        public void Start()
        {
            if (luaStart != null)
            {
                luaStart();
            }
        }
        public void OnEnable()
        {
            if (luaOnEnable != null)
            {
                luaOnEnable();
            }
        }
        public void OnDisable()
        {
            if (luaOnDisable != null)
            {
                luaOnDisable();
            }
        }
        
        public void Update()
        {
            if (luaUpdate != null)
            {
                luaUpdate();
            }
        }
        public void FixedUpdate()
        {
            if (luaFixedUpdate != null)
            {
                luaFixedUpdate();
            }
        }

        public void OnApplicationPause(bool paused)
        {
            if (luaOnApplicationPause != null)
            {
                luaOnApplicationPause(paused);
            }
        }

        public void OnApplicationFocus(bool hasFocus)
        {
            if (luaOnApplicationFocus != null)
            {
                luaOnApplicationFocus(hasFocus);
            }
        }
        
        public void OnApplicationQuit()
        {
            if (luaOnApplicationQuit != null)
            {
                luaOnApplicationQuit();
            }
        }
        /// <summary>
        /// The Lua destroy hook runs first, while the environment is still alive, and only after
        /// that is everything released.
        /// </summary>
        public void OnDestroy()
        {
            if (luaOnDestroy != null)
            {
                luaOnDestroy();
            }
            luaOnDestroy = null;
            luaUpdate = null;
            luaStart = null;
            luaAwake = null;
            luaFixedUpdate = null;
            luaOnEnable = null;
            luaOnDisable = null;
            luaOnApplicationQuit = null;
            luaOnApplicationPause = null;
            luaOnApplicationFocus = null;
            _commonActions.Clear();
            _stringParamActions.Clear();
            if (ScriptEnv != null)
            {
                ScriptEnv.Dispose();
            }
        }

        public void Call(string actionName)
        {
            // Only functions that are found get cached, so a missing name repeats the lookup and
            // the error log on every call.
            if (!_commonActions.ContainsKey(actionName))
            {
                ScriptEnv.Get(actionName, out Action action);
                if (action != null)
                {
                    _commonActions.Add(actionName, action);
                }
                else
                {
                    Debug.LogError("lua代码里没有对应的函数："+actionName);
                }
            }
            
            
            if (_commonActions.ContainsKey(actionName))
            {
                _commonActions[actionName]();
            }
        }
        
        /// <summary>
        /// Uses the same lookup and caching as the no-argument Call, but for script functions that
        /// take one string.
        /// </summary>
        public void Call(string actionName, string param)
        {
            if (!_stringParamActions.ContainsKey(actionName))
            {
                ScriptEnv.Get(actionName, out Action<string> action);
                if (action != null)
                {
                    _stringParamActions.Add(actionName, action);
                }
                else
                {
                    Debug.LogError("lua代码里没有对应的函数："+actionName);
                }
            }
            
            
            if (_stringParamActions.ContainsKey(actionName))
            {
                _stringParamActions[actionName](param);
            }
        }
    }
}
