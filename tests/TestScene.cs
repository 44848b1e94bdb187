using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GameTemplate.Tests
{
    /// <summary>
    /// Base of every test: the engine starts clean, with the data folders in a fresh temporary
    /// folder.
    /// </summary>
    public abstract class TestScene : IDisposable
    {
        protected readonly string root = Path.Combine(Path.GetTempPath(), "gt-tests-" + Guid.NewGuid().ToString("N"));

        protected TestScene()
        {
            EngineHost.Reset();
            Application.persistentDataPath = Path.Combine(root, "persistent");
            Application.streamingAssetsPath = Path.Combine(root, "streaming");
            Directory.CreateDirectory(Application.persistentDataPath);
            Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "lua"));
        }

        public void Dispose()
        {
            EngineHost.Reset();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Runs a chunk in the shared Lua environment and gives its results.
        /// </summary>
        protected static object[] Lua(string chunk)
        {
            return LuaManager.GlobalLuaEnv.DoString(chunk);
        }

        /// <summary>
        /// What the code under test writes to standard output (Debug.Log, Lua's print) while act runs.
        /// </summary>
        protected static string Output(Action act)
        {
            TextWriter previous = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                act();
            }
            finally
            {
                Console.SetOut(previous);
            }
            return writer.ToString();
        }
    }
}
