using System.IO;
using UnityEngine;

namespace io
{
    /// <summary>
    /// Reads Lua scripts shipped under StreamingAssets/lua.
    /// </summary>
    public static class lua
    {
        public static string LoadLuaContent(string name)
        {
            return File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "lua", name + ".lua"));
        }
    }
}
