/*
 * Exposes the C# ChatMsgPanel type to Lua through xLua, with a constructor and one read/write
 * property, ChatMsg. __Register runs once per Lua state: it installs the getter and setter in the
 * object's tables and __CreateInstance as the class constructor. Each callback looks up the
 * ObjectTranslator for its Lua state. Any C# exception it raises is turned into a Lua error
 * carrying the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class ChatMsgPanelWrap
    {
        public ChatMsgPanelWrap()
        {
        }

        /// <summary>
        /// Builds a new ChatMsgPanel and pushes it as the single Lua return value; any other
        /// argument count raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // One stack value means the call passed no constructor arguments beyond its
                // receiver, so ChatMsgPanel(x) falls through to the error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    ChatMsgPanel o = new ChatMsgPanel();
                    translator.Push(L, o);
                    return 1;
                }
            }
            catch (Exception arg)
            {
                // luaL_error raises a Lua error and does not return normally; the return is only
                // there to satisfy the int signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ChatMsgPanel constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ChatMsg(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the Lua-side object; if it is not a ChatMsgPanel, the cast throws
                // and the catch reports it as a Lua error.
                ChatMsgPanel chatMsgPanel = (ChatMsgPanel) translator.FastGetCSObj(L, 1);
                translator.Push(L, chatMsgPanel.ChatMsg);
            }
            catch (Exception arg)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
                return result;
            }
            result = 1;
            return result;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ChatMsg(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsgPanel chatMsgPanel = (ChatMsgPanel) translator.FastGetCSObj(L, 1);
                // The new value comes from stack index 2 and is converted by the translator to
                // ChatMsg before assignment; a setter returns zero Lua results.
                chatMsgPanel.ChatMsg = (ChatMsg) translator.GetObject(L, 2, typeof (ChatMsg));
            }
            catch (Exception arg)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
                return result;
            }
            result = 0;
            return result;
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof (ChatMsgPanel);
            // The last two counts, one getter and one setter, match the RegisterFunc calls between
            // Begin and End.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1);
            Utils.RegisterFunc(L, -2, "ChatMsg", _g_get_ChatMsg);
            Utils.RegisterFunc(L, -1, "ChatMsg", _s_set_ChatMsg);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Class registration comes after object registration, and only supplies the
            // constructor, with no static fields or methods.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
