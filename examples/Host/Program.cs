using System;
using System.IO;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Does Unity's part for the scripts: `chat [--ime]` runs the chat room on standard input,
    /// `lua NAME` runs StreamingAssets/lua/NAME.lua on a GameObject.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Application.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameTemplate");
            if (args.Length >= 1 && args[0] == "chat")
            {
                new ChatScene(Array.IndexOf(args, "--ime") > 0).Run(Console.In, Console.Out);
                return 0;
            }
            if (args.Length == 2 && args[0] == "lua")
            {
                new LuaScene(args[1]).Run();
                EngineHost.Reset();
                return 0;
            }
            Console.Error.WriteLine("usage: Host chat [--ime] | Host lua NAME");
            return 2;
        }
    }
}
