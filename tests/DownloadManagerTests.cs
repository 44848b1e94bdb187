/*
 * Tests DownloadManager from Lua. Each chunk makes a new instance by calling the class table and
 * runs Awake before anything else. The tests work against real files under the streaming-assets
 * and persistent-data paths, which Write fills with version.txt files and bundles. A version.txt
 * lists the version number on its first line, then one bundle name per line. The download tests
 * serve files from a LocalServer on loopback, then step the engine until the Lua callback has run
 * or ten seconds have passed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace GameTemplate.Tests
{
    public class DownloadManagerTests : TestScene
    {
        /// <summary>
        /// Calling the class table runs the creator that BeginClassRegister put under __call; Awake
        /// is then called by hand.
        /// </summary>
        private const string NewDm = "local dm = CS.GameTemplate.DownloadManager() dm:Awake() ";

        private string Shipped
        {
            get { return Path.Combine(Application.streamingAssetsPath, "AssetBundles"); }
        }

        private string Persistent
        {
            get { return Path.Combine(Application.persistentDataPath, "AssetBundles"); }
        }

        private static void Write(string folder, string name, string content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, name)));
            // Parent folders are created first so that names with subfolders, such as
            // sub/b.bundle, can be written.
            File.WriteAllText(Path.Combine(folder, name), content);
        }

        private static string Quote(string s)
        {
            // A Lua long-bracket string keeps backslashes in Windows paths as they are, with no
            // escaping.
            return "[[" + s + "]]";
        }

        [Fact]
        public void AwakeAndStart_CopyShippedBundlesOnFirstRun()
        {
            Write(Shipped, "version.txt", "3\na.bundle\nsub/b.bundle\n");
            Write(Shipped, "a.bundle", "AAA");
            Write(Shipped, "sub/b.bundle", "BBB");
            object[] r = Lua(NewDm + "local before = dm:VerifyAssetbundleVersionNum(dm.PersistentResPath) dm:Start() "
                + "return before, dm:VerifyAssetbundleVersionNum(dm.PersistentResPath), dm.PersistentResPath");
            // Before Start the persistent folder has no version file, so the check fails; after
            // Start the bundles have been copied, including the one in a subfolder.
            Assert.Equal(new object[] { false, true, Persistent }, r);
            Assert.Equal("AAA", File.ReadAllText(Path.Combine(Persistent, "a.bundle")));
            Assert.Equal("BBB", File.ReadAllText(Path.Combine(Persistent, "sub", "b.bundle")));
        }

        [Fact]
        public void Start_CopiesOnlyOverAnOlderVersion_IntoTheSetPath()
        {
            string other = Path.Combine(root, "other");
            Write(Shipped, "version.txt", "3\na.bundle");
            Write(Shipped, "a.bundle", "shipped");
            Write(other, "version.txt", "3\na.bundle");
            Write(other, "a.bundle", "current");
            // Version 2 in the persistent folder is older than the shipped 3, so the first Start
            // overwrites a.bundle there.
            Write(Persistent, "version.txt", "2\na.bundle");
            Write(Persistent, "a.bundle", "old");
            // The second Start targets other, which already has version 3, so its "current" bundle
            // is left as it is.
            object[] r = Lua(NewDm + "local older = dm:VerifyAssetbundleVersionNum(dm.PersistentResPath) dm:Start() "
                + "dm.PersistentResPath = " + Quote(other) + " dm:Start() "
                + "return older, dm:VerifyAssetbundleVersionNum(dm.PersistentResPath), dm.PersistentResPath");
            Assert.Equal(new object[] { false, true, other }, r);
            Assert.Equal("shipped", File.ReadAllText(Path.Combine(Persistent, "a.bundle")));
            Assert.Equal("current", File.ReadAllText(Path.Combine(other, "a.bundle")));
        }

        [Fact]
        public void VerifyAssetbundleVersionFile_TrueOnlyWithEveryListedBundle()
        {
            string p = Quote(Application.persistentDataPath);
            // r is read right after the call, so the test relies on the callback running
            // synchronously.
            string verify = "local r dm:VerifyAssetbundleVersionFile(" + p + ", function(ok) r = ok end) return r";
            Assert.Equal(new object[] { false }, Lua(NewDm + verify));
            // The empty line between the two names is not counted as a missing bundle; the result
            // turns true as soon as both listed files exist.
            Write(Application.persistentDataPath, "version.txt", "1\na.bundle\n\nb.bundle\n");
            Write(Application.persistentDataPath, "b.bundle", "B");
            Assert.Equal(new object[] { false }, Lua(NewDm + verify));
            Write(Application.persistentDataPath, "a.bundle", "A");
            Assert.Equal(new object[] { true }, Lua(NewDm + verify));
        }

        [Fact]
        public void ReplaceLocalRes_ReplacesTheFileNamedByTheUrlPath()
        {
            Write(Persistent, "a.bundle", "old old old");
            // Only the last path segment of the URL names the file, and the query is dropped. The
            // Lua "\0" escape shows that the content is written as raw bytes, zero byte included.
            Lua(NewDm + "dm:ReplaceLocalRes('http://127.0.0.1/x/a.bundle?v=2', 'n\\0w')");
            Assert.Equal(new byte[] { (byte)'n', 0, (byte)'w' }, File.ReadAllBytes(Path.Combine(Persistent, "a.bundle")));
        }

        [Fact]
        public void DownLoadAssetbundle_WritesTheFileThenCallsBackAfterFrames()
        {
            using (LocalServer server = new LocalServer())
            {
                server.Files["/bundles/c.bundle"] = Encoding.ASCII.GetBytes("CCC");
                string file = Path.Combine(Persistent, "c.bundle");
                Lua("dl_seen = nil " + NewDm + "dm:DownLoadAssetbundle('" + server.Url + "bundles/c.bundle', function() "
                    + "local f = io.open(" + Quote(file) + ", 'rb') dl_seen = f and f:read('a') if f then f:close() end end)");
                // The callback has not run yet when the call returns, so the download finishes on
                // later frames.
                Assert.Null(Lua("return dl_seen")[0]);
                DateTime end = DateTime.Now.AddSeconds(10);
                while (Lua("return dl_seen")[0] == null && DateTime.Now < end)
                {
                    Thread.Sleep(10);
                    EngineHost.Step();
                }
                Assert.Equal("CCC", Lua("return dl_seen")[0]);
            }
        }

        [Fact]
        public void DownLoadAssetbundle_FailedUrlWritesNothingAndLogsTheError()
        {
            using (LocalServer server = new LocalServer())
            {
                Lua("dl_called = false " + NewDm + "dm:DownLoadAssetbundle('" + server.Url + "missing.bundle', function() dl_called = true end)");
                string log = "";
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!log.Contains("missing.bundle") && DateTime.Now < end)
                {
                    Thread.Sleep(10);
                    // Output captures what each step logs, so the error is collected over several
                    // frames.
                    log += Output(() => EngineHost.Step());
                }
                Assert.Contains("Error: ", log);
                Assert.Contains("404", log);
                Assert.False(File.Exists(Path.Combine(Persistent, "missing.bundle")));
                // A failed download creates no file and never calls the callback.
                Assert.Equal(false, Lua("return dl_called")[0]);
            }
        }

        /// <summary>
        /// Serves Files on 127.0.0.1 at a free port (404 for anything else) until disposed.
        /// </summary>
        private sealed class LocalServer : IDisposable
        {
            /// <summary>
            /// Keys are absolute URL paths such as /bundles/c.bundle, which Serve compares with the
            /// request path.
            /// </summary>
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public readonly string Url;
            private readonly HttpListener listener = new HttpListener();
            private readonly Task loop;

            public LocalServer()
            {
                // Port 0 lets the operating system choose a free port. The probe is stopped before
                // HttpListener binds it.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                loop = Task.Run(Serve);
            }

            private void Serve()
            {
                try
                {
                    while (listener.IsListening)
                    {
                        // GetContext blocks until a request comes in, and throws once the listener
                        // is stopped, which ends the loop.
                        HttpListenerContext context = listener.GetContext();
                        byte[] body;
                        Files.TryGetValue(context.Request.Url.AbsolutePath, out body);
                        context.Response.StatusCode = body == null ? 404 : 200;
                        if (body != null)
                        {
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            public void Dispose()
            {
                // Stopping and closing makes GetContext throw; the wait gives the serving task up
                // to five seconds to finish.
                listener.Stop();
                listener.Close();
                loop.Wait(TimeSpan.FromSeconds(5));
            }
        }
    }
}
