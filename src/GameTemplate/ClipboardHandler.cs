/*
 * Gives Lua read and write access to the system clipboard through GUIUtility.systemCopyBuffer,
 * with nothing cached here.
 */
using UnityEngine;
using XLua;

namespace GameTemplate
{
    [LuaCallCSharp]
    public class ClipboardHandler
    {
        public static string GetClipboard()
        {
            return GUIUtility.systemCopyBuffer;
        }

        public static void SetClipboard(string value)
        {
            GUIUtility.systemCopyBuffer = value;
        }
    }
}
