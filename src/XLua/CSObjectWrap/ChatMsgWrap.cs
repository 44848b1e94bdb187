/*
 * Lets Lua scripts create ChatMsg objects and read or write four of their properties. Three are
 * strings: CountryUnicode, Content and UseName. The fourth, Uid, is an integer. Every accessor
 * follows the same shape: find the translator for the Lua state, read the target object from stack
 * index 1, then push a value for a getter or read index 2 for a setter. __Register wires the
 * accessors into the object's getter and setter tables and installs __CreateInstance as the class
 * constructor. Any C# exception becomes a Lua error whose text is prefixed with "c# exception:".
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class ChatMsgWrap
    {
        public ChatMsgWrap()
        {
        }

        /// <summary>
        /// Same constructor contract as the panel wrapper: a Lua call with no extra arguments
        /// yields one new ChatMsg, and anything else is rejected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // With exactly one stack value, ChatMsg() succeeds, while ChatMsg("x") has two and
                // falls through to the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    ChatMsg o = new ChatMsg();
                    translator.Push(L, o);
                    return 1;
                }
            }
            catch (Exception arg)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ChatMsg constructor!");
        }

        /// <summary>
        /// Getters return 1, telling Lua that one value was pushed; a wrong object type at index 1
        /// fails the cast and surfaces as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_CountryUnicode(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                // Strings are pushed directly as Lua strings rather than through translator.Push,
                // which the object-typed ChatMsg property in the panel wrapper uses.
                LuaDLL.Lua.lua_pushstring(L, chatMsg.CountryUnicode);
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
        private static int _g_get_Content(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, chatMsg.Content);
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
        private static int _g_get_UseName(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, chatMsg.UseName);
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
        private static int _g_get_Uid(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                // Uid goes out through xLua's integer push, so Lua sees a number, not a boxed C#
                // object.
                LuaDLL.Lua.xlua_pushinteger(L, chatMsg.Uid);
            }
            catch (Exception arg)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
                return result;
            }
            result = 1;
            return result;
        }

        /// <summary>
        /// Setters return 0 Lua results; the assigned value is read from stack index 2, right after
        /// the target object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_CountryUnicode(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                // lua_tostring also accepts a Lua number, so setting CountryUnicode to 5 stores
                // its string form.
                chatMsg.CountryUnicode = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (Exception arg)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
                return result;
            }
            result = 0;
            return result;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Content(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                chatMsg.Content = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (Exception arg)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
                return result;
            }
            result = 0;
            return result;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_UseName(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                chatMsg.UseName = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (Exception arg)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + arg);
                return result;
            }
            result = 0;
            return result;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Uid(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ChatMsg chatMsg = (ChatMsg) translator.FastGetCSObj(L, 1);
                // The value at index 2 is read with xLua's integer conversion to match Uid's
                // numeric type.
                chatMsg.Uid = LuaDLL.Lua.xlua_tointeger(L, 2);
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
            Type type = typeof (ChatMsg);
            // Zero metamethods, zero methods, four getters and four setters; the last two counts
            // match the eight RegisterFunc calls below.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 4, 4);
            // Index -2 is the getter table and -1 the setter table pushed by BeginObjectRegister,
            // so each property name appears once in each table; these calls must stay before
            // EndObjectRegister.
            Utils.RegisterFunc(L, -2, "CountryUnicode", _g_get_CountryUnicode);
            Utils.RegisterFunc(L, -2, "Content", _g_get_Content);
            Utils.RegisterFunc(L, -2, "UseName", _g_get_UseName);
            Utils.RegisterFunc(L, -2, "Uid", _g_get_Uid);
            Utils.RegisterFunc(L, -1, "CountryUnicode", _s_set_CountryUnicode);
            Utils.RegisterFunc(L, -1, "Content", _s_set_Content);
            Utils.RegisterFunc(L, -1, "UseName", _s_set_UseName);
            Utils.RegisterFunc(L, -1, "Uid", _s_set_Uid);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class side registers only the constructor; ChatMsg exposes no static members to
            // Lua here.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
