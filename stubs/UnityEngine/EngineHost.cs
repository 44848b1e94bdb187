// Stand-in for the Unity engine (not available here): the part Unity's player does. It runs the
// lifecycle messages, coroutines, Invoke and Instantiate, and is the small surface a host program
// (or a test) drives: Step frames at a fixed deltaTime, Reset between runs.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Every Step moves the clock by this fixed 0.02 s, while Unity's frame time varies; a
        /// WaitForSeconds(0.05) yielded when Now is 0.10 gets resumeAt 0.15 and resumes in the
        /// third Step after that, when Now is 0.16.
        /// </summary>
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<double, Action>> invokes = new List<KeyValuePair<double, Action>>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        private static double now;

        internal static double Now
        {
            get { return now; }
        }

        /// <summary>
        /// One frame: pending Starts, FixedUpdate, Update, due Invokes and coroutines, work posted
        /// from other threads, then the Destroys asked for during the frame.
        /// </summary>
        public static void Step()
        {
            Input.BeginFrame();
            now += FrameTime;
            Time.deltaTime = FrameTime;
            Time.frameCount++;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && b.enabledNow)
                {
                    b.started = true;
                    object result = Send(b, "Start", null);
                    if (result is IEnumerator)
                    {
                        StartCoroutine(b, (IEnumerator)result);
                    }
                }
            }
            // Unlike Unity, FixedUpdate runs exactly once per frame, and Step has no LateUpdate or
            // OnGUI pass.
            Broadcast("FixedUpdate");
            RunCoroutines(true);
            Broadcast("Update");
            foreach (KeyValuePair<double, Action> invoke in invokes.ToArray())
            {
                if (invoke.Key <= now + 1e-6)
                {
                    invokes.Remove(invoke);
                    invoke.Value();
                }
            }
            RunCoroutines(false);
            Action action;
            while (posted.TryDequeue(out action))
            {
                action();
            }
            foreach (Object obj in destroyQueue.ToArray())
            {
                DestroyNow(obj);
            }
            destroyQueue.Clear();
            Input.EndFrame();
        }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Step();
            }
        }

        /// <summary>
        /// Destroys every object and clears the engine's state, so that a new scene starts clean.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    DestroyNow(go);
                }
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            Resources.Clear();
            Application.Clear();
            Input.EndFrame();
        }

        /// <summary>
        /// Runs the action on the main thread during the next frame.
        /// </summary>
        internal static void Post(Action action)
        {
            posted.Enqueue(action);
        }

        internal static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b != null && !b.IsDestroyed)
                    {
                        yield return b;
                    }
                }
            }
        }

        internal static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabledNow && b.started)
                {
                    Send(b, message, null);
                }
            }
        }

        internal static object Send(Component target, string message, object value)
        {
            MethodInfo method = Find(target.GetType(), message);
            if (method == null)
            {
                return null;
            }
            object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // As Unity: an exception in a message is logged and the engine goes on.
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        private static MethodInfo Find(Type type, string message)
        {
            string key = type.FullName + ":" + message;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == message && m.GetParameters().Length <= 1)
                        {
                            method = m;
                            break;
                        }
                    }
                }
                methods[key] = method;
            }
            return method;
        }

        /// <summary>
        /// Brings the behaviours under go in step with whether their object is active in the
        /// hierarchy: Awake, OnEnable, OnApplicationFocus(true) and OnApplicationPause(false) on
        /// the first activation, OnEnable on later ones, OnDisable (and their coroutines
        /// stopped) on deactivation.
        /// </summary>
        internal static void Refresh(GameObject go, bool children)
        {
            if (go == null)
            {
                return;
            }
            bool active = go.activeInHierarchy;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b.IsDestroyed || b.enabledNow == active)
                {
                    continue;
                }
                b.enabledNow = active;
                if (active)
                {
                    bool initializing = !b.awoken;
                    if (initializing)
                    {
                        b.awoken = true;
                        Send(b, "Awake", null);
                    }
                    if (b.enabledNow && !b.IsDestroyed)
                    {
                        Send(b, "OnEnable", null);
                    }
                    if (initializing && !b.IsDestroyed)
                    {
                        // As Unity's player: a script that initializes gets focus and is not paused.
                        Send(b, "OnApplicationFocus", true);
                        Send(b, "OnApplicationPause", false);
                    }
                }
                else
                {
                    Send(b, "OnDisable", null);
                    coroutines.RemoveAll(co => co.owner == b);
                }
            }
            if (children)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    Refresh(child.gameObject, true);
                }
            }
        }

        internal static void DestroyLater(Object obj)
        {
            if (obj != null && !destroyQueue.Contains(obj))
            {
                destroyQueue.Add(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.IsDestroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component component = obj as Component;
                if (component != null)
                {
                    Finish(component);
                    component.gameObject.components.Remove(component);
                }
                obj.destroyed = true;
                return;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyNow(child.gameObject);
            }
            foreach (Component component in go.components.ToArray())
            {
                Finish(component);
            }
            if (go.transform.parent != null)
            {
                go.transform.parent.children.Remove(go.transform);
            }
            go.destroyed = true;
            objects.Remove(go);
        }

        private static void Finish(Component component)
        {
            MonoBehaviour b = component as MonoBehaviour;
            if (b != null)
            {
                if (b.enabledNow)
                {
                    b.enabledNow = false;
                    Send(b, "OnDisable", null);
                }
                coroutines.RemoveAll(co => co.owner == b);
                invokes.RemoveAll(i => ReferenceEquals(i.Value.Target, b));
                if (b.awoken)
                {
                    Send(b, "OnDestroy", null);
                }
            }
            component.destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.isActiveAndEnabled)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.owner = owner;
            co.routine = routine;
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            coroutines.RemoveAll(co => co.owner == owner && co.routine == routine);
        }

        internal static void Invoke(MonoBehaviour owner, string methodName, float time)
        {
            MethodInfo method = owner.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            invokes.Add(new KeyValuePair<double, Action>(now + time, (Action)Delegate.CreateDelegate(typeof(Action), owner, method)));
        }

        /// <summary>
        /// Runs the coroutines that wait for this phase: WaitForFixedUpdate in the fixed phase; null,
        /// WaitForSeconds once due, or any other object in the other.
        /// </summary>
        private static void RunCoroutines(bool fixedPhase)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!coroutines.Contains(co) || co.lastFrame == Time.frameCount)
                {
                    continue;
                }
                bool waitsFixed = co.waiting is WaitForFixedUpdate;
                // Any yielded object other than WaitForFixedUpdate or WaitForSeconds waits only
                // until the next frame: a yielded Coroutine or nested IEnumerator is never run or
                // waited for, unlike Unity, which waits for it to finish.
                if (waitsFixed != fixedPhase || (co.waiting is WaitForSeconds && co.resumeAt > now + 1e-6))
                {
                    continue;
                }
                Advance(co);
            }
        }

        private static void Advance(Coroutine co)
        {
            co.lastFrame = Time.frameCount;
            bool running;
            try
            {
                running = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                running = false;
            }
            if (!running)
            {
                coroutines.Remove(co);
                return;
            }
            co.waiting = co.routine.Current;
            WaitForSeconds wait = co.waiting as WaitForSeconds;
            if (wait != null)
            {
                // Unity scales this wait by Time.timeScale, which this stub lacks, so the wait
                // counts unscaled fixed frames of Now.
                co.resumeAt = now + wait.seconds;
            }
        }

        /// <summary>
        /// Instantiate: clones the GameObject tree of original. Each component is a new instance of
        /// its type with its public and [SerializeField] fields copied; references into the tree
        /// point at the clone. The clone wakes once it is built, if it is active.
        /// </summary>
        internal static Object Clone(Object original)
        {
            GameObject source = original as GameObject;
            if (source == null)
            {
                source = ((Component)original).gameObject;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            Refresh(root, true);
            return map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.name, source.transform is RectTransform ? new Type[] { typeof(RectTransform) } : new Type[0]);
            clone.tag = source.tag;
            clone.SetActiveQuietly(source.activeSelf);
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform) && !c.destroyed)
                {
                    Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.Attach(clone);
                    map[c] = copy;
                }
            }
            foreach (Transform child in source.transform.children)
            {
                clone.transform.AdoptQuietly(CloneTree(child.gameObject, map).transform);
            }
            return clone;
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && !field.IsInitOnly && Serializable(field.FieldType))
                    {
                        field.SetValue(to, CopyValue(field.GetValue(from), map));
                    }
                }
            }
        }

        private static bool Serializable(Type type)
        {
            if (type.IsArray)
            {
                return Serializable(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Serializable(type.GetGenericArguments()[0]);
            }
            // Every value type passes here, while Unity's serializer copies only primitives,
            // enums, its built-in structs and structs marked [Serializable].
            return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || type.IsDefined(typeof(SerializableAttribute), false);
        }

        /// <summary>
        /// Values are copied as Unity's serializer would: objects of the tree are swapped for their
        /// clones, other assets kept, arrays, lists and [Serializable] classes copied deeply.
        /// </summary>
        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return value;
            }
            Object obj = value as Object;
            if (obj != null)
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                }
                return copy;
            }
            IList list = value as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            object clone = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, clone, map);
            return clone;
        }
    }
}
