// A stand-in for the Unity engine: the members that the scripts in src/ call, and Player, the player's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new(0, 0, 0), up = new(0, 1, 0);
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal N.Vector3 n => new(x, y, z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.n + b.n);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.n - b.n);
        public static Vector3 operator *(Vector3 a, float d) => new(a.n * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        internal const float radians = MathF.PI / 180f;
        internal Quaternion(N.Quaternion q) => (x, y, z, w) = (q.X, q.Y, q.Z, q.W);
        internal N.Quaternion n => new(x, y, z, w);
        internal Vector3 Turn(N.Vector3 v) => new(N.Vector3.Transform(v, n));
        static float Degrees(float a) => (a / radians % 360f + 360f) % 360f;

        // Turns about z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) => new(N.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Lerp(a.n, b.n, t));

        // The turns about x and y that aim +z along forward.
        internal static Vector3 Aim(Vector3 forward) => new(Degrees(MathF.Asin(-forward.y)), Degrees(MathF.Atan2(forward.x, forward.z)), 0f);
        public Vector3 eulerAngles => Aim(Turn(N.Vector3.UnitZ)) + new Vector3(0f, 0f, Degrees(MathF.Atan2(Turn(N.Vector3.UnitX).y, Turn(N.Vector3.UnitY).y)));
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float PingPong(float t, float length) => length - Abs(t - MathF.Floor(t / (2f * length)) * 2f * length - length);
    }

    public static class Random
    {
        static System.Random draw = new();
        public static float Range(float min, float max) => min + (max - min) * draw.Next(0x1000001) / 0x1000000;
        // The max never comes.
        public static int Range(int min, int max) => draw.Next(min, max);
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 point = new(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                return point.n.Length() <= 1f ? point : insideUnitSphere;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime, time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static bool GetKeyDown(string name) => Player.keys.Contains(name) && !Player.lastFrameKeys.Contains(name);
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Only the object's own components are copied, each as a shallow copy, and children are
        /// not copied, unlike Unity's Instantiate, which copies the whole hierarchy and calls
        /// Awake.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3? position = null, Quaternion? rotation = null)
        {
            GameObject copy = new(original.name + "(Clone)");
            copy.transform.position = position ?? original.transform.position;
            copy.transform.rotation = rotation ?? original.transform.rotation;
            copy.transform.localScale = original.transform.localScale;
            copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            return copy;
        }

        /// <summary>
        /// Only a GameObject can be destroyed here, since a component throws on the cast, unlike
        /// Unity, which also destroys components.
        /// </summary>
        public static void Destroy(Object obj, float t) => ((GameObject)obj).destroyTime = Time.time + t;
    }

    public class GameObject : Object
    {
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new();
        internal float destroyTime = float.PositiveInfinity;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.objects.Add(this);
        }

        internal bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;

        /// <summary>
        /// No OnEnable or OnDisable is called here, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Camera : Behaviour { }

    public class Light : Behaviour
    {
        public float intensity;
    }

    public class Transform : Component
    {
        public Vector3 position, localScale = new(1, 1, 1);
        public Quaternion rotation = new(N.Quaternion.Identity);
        public Transform parent;

        public IEnumerator<Transform> GetEnumerator() => Player.objects.Select(o => o.transform).Where(t => t.parent == this).GetEnumerator();

        public void Rotate(Vector3 eulers) => rotation = new(rotation.n * Quaternion.Euler(eulers.x, eulers.y, eulers.z).n);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = new(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.n), angle * Quaternion.radians));
            position = point + turn.Turn((position - point).n);
            rotation = new(turn.n * rotation.n);
        }

        public void LookAt(Transform target)
        {
            Vector3 aim = Quaternion.Aim(new(N.Vector3.Normalize((target.position - position).n)));
            rotation = Quaternion.Euler(aim.x, aim.y, 0f);
        }
    }

    public static class Resources
    {
        // A blank object, not in the scene, for each file under src/Resources.
        public static T Load<T>(string path) where T : Object
        {
            // The result is an empty object named after the file, not the prefab's contents as in
            // Unity.
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))) return null;
            GameObject blank = new(Path.GetFileName(path));
            Player.objects.Remove(blank);
            return blank as T;
        }
    }

    // The Unity player's part: the scene's objects, scene builders by name, the frames and the held keys.
    public static class Player
    {
        public static Dictionary<string, Action> scenes = new();
        public static HashSet<string> keys = new();
        internal static string[] lastFrameKeys = { };
        public static List<GameObject> objects = new();
        internal static HashSet<Behaviour> started = new();
        internal static string activeScene, sceneToLoad;

        internal static void Call(Behaviour behaviour, string method)
            => behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);

        public static void Frame(float deltaTime)
        {
            if (sceneToLoad != null && !scenes.ContainsKey(sceneToLoad)) Debug.Log("No scene is named " + sceneToLoad);
            else if (sceneToLoad != null)
            {
                objects.Clear();
                scenes[activeScene = sceneToLoad]();
            }
            sceneToLoad = null;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (Behaviour behaviour in objects.SelectMany(o => o.components.OfType<Behaviour>()).ToArray())
            {
                if (!behaviour.enabled || !behaviour.gameObject.activeInHierarchy) continue;
                if (started.Add(behaviour))
                {
                    // OnEnable runs only once, together with Start, unlike Unity, which calls it
                    // on every enabling, and Awake is never called.
                    Call(behaviour, "OnEnable");
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            objects.RemoveAll(o => o.destroyTime <= Time.time);
            lastFrameKeys = keys.ToArray();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Player.activeScene };
        public static void LoadScene(string sceneName) => Player.sceneToLoad = sceneName;
    }
}

namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position;
    }

    // The NavMesh is the flat ground at height 0.
    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            // maxDistance and areaMask are ignored and the result is always true, unlike Unity,
            // which returns false when no NavMesh lies within range.
            hit.position = new(sourcePosition.x, 0f, sourcePosition.z);
            return true;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        bool going;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return going = true;
        }

        void Update()
        {
            N.Vector3 way = (destination - transform.position).n;
            // The agent moves straight at a fixed 3.5 units per second, with no acceleration,
            // turning or obstacle avoidance.
            if (going && way != N.Vector3.Zero) transform.position += new Vector3(way * Math.Min(1f, 3.5f * Time.deltaTime / way.Length()));
        }
    }
}
