/*
 * Exposes the static clipboard calls of GameTemplate.ClipboardHandler to Lua. __Register builds
 * empty instance tables, then a class table that holds GetClipboard, SetClipboard and
 * __CreateInstance as the constructor. Each callback reads its arguments from the Lua stack, calls
 * the C# method and pushes any result. It returns how many values it pushed, and any C# exception
 * becomes a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    
    public class GameTemplateClipboardHandlerWrap
    {
        public GameTemplateClipboardHandlerWrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(GameTemplate.ClipboardHandler);
	        // All instance counts are zero because no instance members are exposed, so Lua reaches
	        // this type only through its class table.
	        Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
	        Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
	        Utils.BeginClassRegister(type, L, __CreateInstance, 3, 0, 0);
	        
	        // Index -4 addresses the class-level table left by BeginClassRegister. These functions
	        // are therefore called on the type itself and take no self argument.
	        Utils.RegisterFunc(L, -4, "GetClipboard", _m_GetClipboard_xlua_st_);
	        Utils.RegisterFunc(L, -4, "SetClipboard", _m_SetClipboard_xlua_st_);
            
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack height of exactly one means the call carried no constructor arguments.
                // Any extra argument falls through to the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    GameTemplate.ClipboardHandler gen_ret = new GameTemplate.ClipboardHandler();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to GameTemplate.ClipboardHandler constructor!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetClipboard_xlua_st_(System.IntPtr L)
        {
            try {
                
                    
                    {
                        string gen_ret = GameTemplate.ClipboardHandler.GetClipboard(  );
                        LuaDLL.Lua.lua_pushstring(L, gen_ret);
                        
                    }
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetClipboard_xlua_st_(System.IntPtr L)
        {
            try {
                
                
                    
                    {
                        // Because this is a static call, the value is the first Lua argument at
                        // index 1 rather than at index 2.
                        string _value = LuaAPI.lua_tostring(L, 1);
                        
                        GameTemplate.ClipboardHandler.SetClipboard( _value );
                        
                        
                        
                        return 0;
                    }
                    
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
    }
}
