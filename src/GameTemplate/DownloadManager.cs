using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using XLua;

namespace GameTemplate
{
    /// <summary>
    /// Keeps the game's asset bundles under the persistent data folder: copies the shipped ones on
    /// the first run, checks versions and replaces bundles with downloaded ones. Its owner calls
    /// Awake and Start.
    /// </summary>
    [LuaCallCSharp]
    public class DownloadManager
    {
        /// <summary>
        /// First line: the version number; each further line: the file name of one bundle.
        /// </summary>
        private const string VersionFileName = "version.txt";

        private string relativePath;
        private string persistentResPath;

        public string PersistentResPath
        {
            get
            {
                return persistentResPath;
            }
            set
            {
                persistentResPath = value;
            }
        }

        private string StreamingResPath
        {
            get
            {
                return Path.Combine(Application.streamingAssetsPath, relativePath);
            }
        }

        public void Awake()
        {
            InitRelativePath();
        }

        public void Start()
        {
            if (!VerifyAssetbundleVersionNum(PersistentResPath))
            {
                CopyAssetbundleToPersistentFile(null);
            }
        }

        public void InitRelativePath()
        {
            relativePath = "AssetBundles";
            PersistentResPath = Path.Combine(Application.persistentDataPath, relativePath);
        }

        /// <summary>
        /// True when persistentPath's version is not lower than the shipped one.
        /// </summary>
        public bool VerifyAssetbundleVersionNum(string persistentPath)
        {
            string versionFile = Path.Combine(persistentPath, VersionFileName);
            if (!File.Exists(versionFile))
            {
                return false;
            }
            return ReadVersion(versionFile) >= ReadVersion(Path.Combine(StreamingResPath, VersionFileName));
        }

        /// <summary>
        /// Calls back true when every bundle that persistentPath's version file lists is there.
        /// </summary>
        public void VerifyAssetbundleVersionFile(string persistentPath, Action<bool> returnDel)
        {
            string versionFile = Path.Combine(persistentPath, VersionFileName);
            bool complete = File.Exists(versionFile);
            if (complete)
            {
                string[] lines = File.ReadAllLines(versionFile);
                for (int i = 1; i < lines.Length; i++)
                {
                    string bundle = lines[i].Trim();
                    if (bundle.Length > 0 && !File.Exists(Path.Combine(persistentPath, bundle)))
                    {
                        complete = false;
                    }
                }
            }
            returnDel(complete);
        }

        public void CopyAssetbundleToPersistentFile(Action onFinish)
        {
            foreach (string file in Directory.GetFiles(StreamingResPath, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(PersistentResPath, Path.GetRelativePath(StreamingResPath, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            if (onFinish != null)
            {
                onFinish();
            }
        }

        /// <summary>
        /// Fetches the bundle at the URL abPath and puts it in place of the local one; onFinish runs
        /// once it is written. A failed download writes nothing.
        /// </summary>
        public void DownLoadAssetbundle(string abPath, Action onFinish)
        {
            UnityWebRequest request = UnityWebRequest.Get(abPath);
            request.SendWebRequest().completed += (AsyncOperation operation) =>
            {
                if (!string.IsNullOrEmpty(request.error))
                {
                    Debug.LogError("download failed: " + abPath + " " + request.error);
                    return;
                }
                ReplaceLocalRes(abPath, request.downloadHandler.data);
                if (onFinish != null)
                {
                    onFinish();
                }
            };
        }

        /// <summary>
        /// Writes the bytes to the bundle named by the URL's last path segment (its query left out).
        /// </summary>
        public void ReplaceLocalRes(string url, byte[] fileContent)
        {
            string path = url.Split('?')[0];
            string fileName = path.Substring(path.LastIndexOf('/') + 1);
            Directory.CreateDirectory(PersistentResPath);
            File.WriteAllBytes(Path.Combine(PersistentResPath, fileName), fileContent);
        }

        private static int ReadVersion(string versionFile)
        {
            return int.Parse(File.ReadLines(versionFile).First().Trim());
        }
    }
}
