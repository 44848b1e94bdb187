/*
 * Binds GameTemplate.DownloadManager instances to Lua. __Register fills the per-instance method,
 * getter and setter tables with eight method callbacks and the PersistentResPath accessors, then
 * registers a parameterless constructor on the class table. Every instance callback finds the
 * translator for the calling state and takes the target object from stack slot 1. It reads further
 * arguments from slot 2 onward, calls the C# member and returns the number of values it pushed.
 * Results that the C# side reports through delegates, such as download completion or the
 * version-file check, reach Lua only through the Lua functions passed in, not as return values.
 */
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    public class GameTemplateDownloadManagerWrap
    {
        public GameTemplateDownloadManagerWrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(GameTemplate.DownloadManager);
	        // The counts give eight methods, one getter and one setter, which match the
	        // RegisterFunc calls below. Keep them in step when adding or removing a registration.
	        Utils.BeginObjectRegister(type, L, translator, 0, 8, 1, 1, -1);
	        
	        // Index -3 is the method table pushed by BeginObjectRegister. These entries must be
	        // added before EndObjectRegister closes off the instance tables.
	        Utils.RegisterFunc(L, -3, "Awake", _m_Awake);
	        Utils.RegisterFunc(L, -3, "Start", _m_Start);
	        Utils.RegisterFunc(L, -3, "DownLoadAssetbundle", _m_DownLoadAssetbundle);
	        Utils.RegisterFunc(L, -3, "VerifyAssetbundleVersionNum", _m_VerifyAssetbundleVersionNum);
	        Utils.RegisterFunc(L, -3, "VerifyAssetbundleVersionFile", _m_VerifyAssetbundleVersionFile);
	        Utils.RegisterFunc(L, -3, "CopyAssetbundleToPersistentFile", _m_CopyAssetbundleToPersistentFile);
	        Utils.RegisterFunc(L, -3, "InitRelativePath", _m_InitRelativePath);
	        Utils.RegisterFunc(L, -3, "ReplaceLocalRes", _m_ReplaceLocalRes);
	        
			
			// The getter (-2) and setter (-1) share the name PersistentResPath. Both reading and
			// assigning obj.PersistentResPath from Lua are therefore routed to the accessor
			// callbacks further down.
			Utils.RegisterFunc(L, -2, "PersistentResPath", _g_get_PersistentResPath);
            Utils.RegisterFunc(L, -1, "PersistentResPath", _s_set_PersistentResPath);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // No static getters or setters are registered, so the class table offers construction
		    // only.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
			
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a bare call with no constructor arguments is accepted. For example, passing
                // one argument gives a stack height of two and ends in the invalid-arguments
                // error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    GameTemplate.DownloadManager gen_ret = new GameTemplate.DownloadManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // This line is reached when the stack height is not one. luaL_error raises the Lua
            // error, so the returned value only satisfies the method's int signature.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to GameTemplate.DownloadManager constructor!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Awake(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object that the method was invoked on with colon syntax. The
                // cast throws if that slot holds some other C# type, and the catch below turns
                // this into a Lua error.
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                    
                    {
                        
                        gen_to_be_invoked.Awake(  );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                // The exception's ToString text, including its stack trace, is appended after the
                // fixed prefix, so the Lua error shows where the C# side failed.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Start(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                    
                    {
                        
                        gen_to_be_invoked.Start(  );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DownLoadAssetbundle(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                
                    
                    {
                        // The argument order is self, path, then callback, as in
                        // obj:DownLoadAssetbundle(path, fn).
                        string abPath = LuaAPI.lua_tostring(L, 2);
                        // The Lua function at slot 3 is wrapped as a System.Action, and completion
                        // is reported through it rather than by a return value. This wrapper
                        // returns with no results.
                        System.Action onFinishDel = translator.GetDelegate<System.Action>(L, 3);
                        
                        gen_to_be_invoked.DownLoadAssetbundle( abPath, onFinishDel );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_VerifyAssetbundleVersionNum(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                
                    
                    {
                        string persistentPath = LuaAPI.lua_tostring(L, 2);
                        
                            // The result is pushed as a real Lua boolean, so this single result
                            // can be tested directly in a Lua condition.
                            bool gen_ret = gen_to_be_invoked.VerifyAssetbundleVersionNum( persistentPath );
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_VerifyAssetbundleVersionFile(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                
                    
                    {
                        string persistentPath = LuaAPI.lua_tostring(L, 2);
                        // Unlike VerifyAssetbundleVersionNum, this check reports its outcome only
                        // through the Action<bool> at slot 3. The wrapper itself returns no
                        // values, so a Lua caller must supply a function that takes one boolean to
                        // learn the result.
                        System.Action<bool> returnDel = translator.GetDelegate<System.Action<bool>>(L, 3);
                        
                        gen_to_be_invoked.VerifyAssetbundleVersionFile( persistentPath, returnDel );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CopyAssetbundleToPersistentFile(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                
                    
                    {
                        // With no other parameters, the callback sits at slot 2, directly after
                        // self.
                        System.Action onFinishDel = translator.GetDelegate<System.Action>(L, 2);
                        
                        gen_to_be_invoked.CopyAssetbundleToPersistentFile( onFinishDel );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_InitRelativePath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                    
                    {
                        
                        // This method takes no arguments beyond self. No stack height check is
                        // made, so any extra Lua arguments are ignored rather than rejected.
                        gen_to_be_invoked.InitRelativePath(  );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ReplaceLocalRes(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                
                
                    
                    {
                        string url = LuaAPI.lua_tostring(L, 2);
                        // lua_tobytes reads the Lua string at slot 3 as raw bytes, so binary file
                        // content passes through without text decoding.
                        byte[] fileContent = LuaAPI.lua_tobytes(L, 3);
                        
                        // The url and the content are forwarded unchanged, with no checks in this
                        // wrapper before the call.
                        gen_to_be_invoked.ReplaceLocalRes( url, fileContent );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_PersistentResPath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                // The getter is entered with the object at slot 1, and the current path is pushed
                // as its one result.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PersistentResPath);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_PersistentResPath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameTemplate.DownloadManager gen_to_be_invoked = (GameTemplate.DownloadManager)translator.FastGetCSObj(L, 1);
                // For a property assignment, the object is at slot 1 and the new value at slot 2.
                // A Lua number converts to its string text through lua_tostring.
                gen_to_be_invoked.PersistentResPath = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Zero results are returned because an assignment yields nothing back to Lua.
            return 0;
        }
        
		
		
		
		
		
    }
}
