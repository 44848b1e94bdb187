// Stand-in for the Unity engine (not available here): time, input, application, resources, logging,
// assets, camera and the other small engine classes the scripts call. Nothing is rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Plain fields here, which Step writes each frame, where Unity's deltaTime and frameCount
        /// are read-only properties.
        /// </summary>
        public static float deltaTime;
        public static int frameCount;
    }

    /// <summary>
    /// Only two keys are defined, so Escape is 1 here, while Unity's KeyCode has many keys and
    /// gives Escape 27.
    /// </summary>
    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        /// <summary>
        /// Host-facing: the key goes down during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame()
        {
            down.Clear();
        }
    }

    /// <summary>
    /// Only three members, numbered 0 to 2, while Unity's LogType also has Assert and Warning and
    /// gives Log 3 and Exception 4.
    /// </summary>
    public enum LogType
    {
        Error,
        Log,
        Exception
    }

    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class Application
    {
        private static bool quitCalled;

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// Host-facing setters: the host points these at real folders.
        /// </summary>
        public static string persistentDataPath { get; set; }

        public static string streamingAssetsPath { get; set; }

        /// <summary>
        /// Host-facing: true once Quit was called.
        /// </summary>
        public static bool isQuitCalled
        {
            get { return quitCalled; }
        }

        /// <summary>
        /// Unlike Unity's player, which shuts down, this only sets the flag and sends
        /// OnApplicationQuit, and frames go on running for as long as the host calls Step.
        /// </summary>
        public static void Quit()
        {
            quitCalled = true;
            foreach (MonoBehaviour b in EngineHost.Behaviours())
            {
                if (b.enabledNow)
                {
                    EngineHost.Send(b, "OnApplicationQuit", null);
                }
            }
        }

        internal static void Clear()
        {
            quitCalled = false;
        }

        internal static void Logged(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null)
            {
                logMessageReceived(condition, stackTrace, type);
            }
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// Host-facing: makes the asset loadable under the path, as a file under a Resources folder.
        /// </summary>
        public static void Register(string path, Object asset)
        {
            assets[path] = asset;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            return assets.TryGetValue(path, out asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        internal static void Clear()
        {
            assets.Clear();
        }
    }

    /// <summary>
    /// Writes to standard output and tells Application.logMessageReceived.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Application.Logged(message + "", string.Empty, LogType.Log);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
            Application.Logged(message + "", string.Empty, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine("Error: " + exception);
            Application.Logged(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// A plain static string that starts as null, while Unity's reads and writes the system
        /// clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
        }

        /// <summary>
        /// SetPixel and Apply do nothing here, and the constructor drops the size, so no pixel data
        /// is ever held, unlike Unity's Texture2D.
        /// </summary>
        public void SetPixel(int x, int y, Color color)
        {
        }

        public void Apply()
        {
        }
    }

    public class Sprite : Object
    {
        private Rect spriteRect;

        public Rect rect
        {
            get { return spriteRect; }
        }

        /// <summary>
        /// Only the rect is kept, and the texture and pivot that Unity's Sprite keeps are dropped.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite sprite = new Sprite();
            sprite.spriteRect = rect;
            return sprite;
        }
    }

    public class Mesh : Object
    {
        private Vector2[] uvs = new Vector2[0];

        /// <summary>
        /// Reads and writes copies, as Unity.
        /// </summary>
        public Vector2[] uv
        {
            get { return (Vector2[])uvs.Clone(); }
            set { uvs = (Vector2[])value.Clone(); }
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        /// <summary>
        /// Settable fields with fixed defaults here, where Unity's are read-only and follow the
        /// screen or target texture.
        /// </summary>
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        /// <summary>
        /// The first active camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.objects)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// A plain perspective projection: pixels from the bottom left, z the depth in front of
        /// the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float scale = pixelHeight / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float depth = Math.Abs(local.z) < 1e-6f ? 1e-6f : local.z;
            return new Vector3(pixelWidth / 2f + local.x / depth * scale, pixelHeight / 2f + local.y / depth * scale, local.z);
        }

        internal Vector3 ScreenDirection(Vector2 screen)
        {
            float scale = pixelHeight / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            return transform.rotation * new Vector3((screen.x - pixelWidth / 2f) / scale, (screen.y - pixelHeight / 2f) / scale, 1f);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// The point of rect's plane under the screen point: straight below it without a camera
        /// (an overlay canvas), else where the camera's ray meets the plane.
        /// </summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            if (cam == null)
            {
                worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
                return true;
            }
            Vector3 normal = rect.forward;
            Vector3 direction = cam.ScreenDirection(screenPoint);
            float facing = Vector3.Dot(direction, normal);
            if (Math.Abs(facing) < 1e-6f)
            {
                return false;
            }
            float distance = Vector3.Dot(rect.position - cam.transform.position, normal) / facing;
            if (distance < 0f)
            {
                return false;
            }
            worldPoint = cam.transform.position + direction * distance;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2();
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world))
            {
                return false;
            }
            Vector3 local = Quaternion.Inverse(rect.rotation) * (world - rect.position);
            localPoint = new Vector2(local.x, local.y);
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForFixedUpdate
    {
    }

    public class Animator : Behaviour
    {
    }

    public struct AnimatorStateInfo
    {
    }

    public struct UICharInfo
    {
        public Vector2 cursorPos;
    }

    /// <summary>
    /// A plain one-line layout: every character advances the cursor by a fixed width.
    /// </summary>
    public class TextGenerator
    {
        public const float Advance = 10f;
        private readonly List<UICharInfo> chars = new List<UICharInfo>();

        public IList<UICharInfo> characters
        {
            get { return chars; }
        }

        internal void Populate(string text)
        {
            chars.Clear();
            for (int i = 0; i <= (text ?? string.Empty).Length; i++)
            {
                UICharInfo info = new UICharInfo();
                info.cursorPos = new Vector2(i * Advance, 0f);
                chars.Add(info);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
