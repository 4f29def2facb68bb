// Stands in for the Unity engine: not Unity, only the members that the scripts call, and at the end the engine's own loop,
// which loads a level that the host builds and sends the scripts their messages by name, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return a + -b;
        }
        public static Vector3 operator -(Vector3 v)
        {
            return new Vector3(-v.x, -v.y, -v.z);
        }
        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }
        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
        // Degrees, turned about z, then x, then y, as Unity does.
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);
        }
        private static Quaternion Axis(Vector3 axis, float degrees)
        {
            double half = degrees * Math.PI / 360;
            Vector3 v = axis * (float)Math.Sin(half);
            return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
        }
        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public class Object
    {
        public string name;
        // A copy of a GameObject in the loaded level, each component copied with its fields; its scripts then get Awake and Start.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unity's Instantiate copies any Object, but this stub casts to GameObject, so passing
            // a component throws InvalidCastException. MemberwiseClone copies fields shallowly, so
            // a list or array field stays shared with the original, where Unity copies serialized
            // lists.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                Component part = (Component)component.MemberwiseClone();
                part.gameObject = copy;
                copy.components.Add(part);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Send(copy, "Awake", null);
            Engine.Send(copy, "Start", null);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();
        // Built into the loaded level; a host keeps a prefab out of it by taking it from Engine.objects.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            foreach (Type type in components)
                AddComponent(type);
            Engine.objects.Add(this);
        }
        public Camera camera
        {
            get { return GetComponent<Camera>(); }
        }
        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }
        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find((Component component) => component is T);
        }
        public static GameObject Find(string name)
        {
            return Engine.objects.Find((GameObject target) => target.active && target.name == name);
        }
        public static GameObject FindWithTag(string tag)
        {
            // Unity throws for a tag not defined in the tag manager; this stub accepts any string
            // and gives null when nothing active has it.
            return Engine.objects.Find((GameObject target) => target.active && target.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform
        {
            get { return gameObject.transform; }
        }
        public Camera camera
        {
            get { return gameObject.camera; }
        }
        public string tag
        {
            get { return gameObject.tag; }
        }
        public bool active
        {
            get { return gameObject.active; }
            set { gameObject.active = value; }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }
        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }
        public Vector3 up
        {
            get { return rotation * new Vector3(0, 1, 0); }
        }
        // Degrees about x, y and z, as Quaternion.Euler takes them.
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rotation;
                double x = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (q.w * q.x - q.y * q.z))));
                double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3((float)(x * 180 / Math.PI), (float)(y * 180 / Math.PI), (float)(z * 180 / Math.PI));
            }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }
        // Moves along v in the object's own space.
        public void Translate(Vector3 v)
        {
            position = position + rotation * v;
        }
        // Turns forward to the target, up kept up.
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
            double pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
            rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
        }
    }

    public class Collider : Component
    {
    }

    public class Camera : Component
    {
        // Whether GL.wireframe was on during its last render.
        public bool wireframe;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Animation : Component
    {
        // No clip exists here: the name of the clip playing.
        public string playing;
        /// <summary>
        /// Unity's Play returns false and plays nothing when no clip has that name; here any name
        /// is recorded.
        /// </summary>
        public void Play(string animation)
        {
            playing = animation;
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
        public void StartCoroutine_Auto(IEnumerator routine)
        {
            // Unity stops a behaviour's coroutines when its GameObject is deactivated or
            // destroyed; here they run on until the next Load.
            Engine.Run(routine);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode
    {
        LeftShift,
        RightShift,
        LeftControl,
        RightControl,
        E,
        Q,
        F12,
        M
    }

    // Answers from the keys, buttons and axes that the host sets for the frame.
    public static class Input
    {
        public static HashSet<string> held = new HashSet<string>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static HashSet<string> before = new HashSet<string>();
        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }
        public static bool GetKey(KeyCode key)
        {
            return GetKey(key.ToString());
        }
        public static bool GetKeyDown(KeyCode key)
        {
            return GetKey(key) && !before.Contains(key.ToString());
        }
        public static bool GetKeyUp(KeyCode key)
        {
            return !GetKey(key) && before.Contains(key.ToString());
        }
        /// <summary>
        /// Unity throws for an axis not set up in the input manager and smooths keyboard axes; here
        /// an unset axis gives 0 and a set one is returned unchanged.
        /// </summary>
        public static float GetAxis(string name)
        {
            float value;
            return axes.TryGetValue(name, out value) ? value : 0;
        }
        public static bool GetButton(string name)
        {
            // Unity's GetButton reads a virtual button of the input manager and throws for an
            // unknown name; here the name is looked up as a key.
            return GetKey(name);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
        public static void LoadLevel(string name)
        {
            Engine.next = name;
        }
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    public static class GL
    {
        public static bool wireframe;
    }

    // The engine's loop, which the host drives: it builds each level in build, then runs one Frame at a time.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static Action<string> build;
        public static string level;
        public static string next;
        public static bool quit;
        public static float time;
        private static List<KeyValuePair<float, IEnumerator>> routines = new List<KeyValuePair<float, IEnumerator>>();

        public static void Load(string name)
        {
            objects.Clear();
            routines.Clear();
            level = name;
            next = null;
            build(name);
            foreach (string message in new string[] { "Awake", "Start" })
                foreach (GameObject target in objects.ToArray())
                    Send(target, message, null);
        }

        // Update, the coroutines due on the clock, each camera's render, then the level that LoadLevel asked for.
        public static void Frame()
        {
            foreach (GameObject target in objects.ToArray())
                Send(target, "Update", null);
            foreach (KeyValuePair<float, IEnumerator> routine in routines.ToArray())
                if (routine.Key <= time && routines.Remove(routine))
                    Run(routine.Value);
            foreach (GameObject target in objects.ToArray())
                if (target.active && target.camera != null)
                {
                    Send(target, "OnPreRender", null);
                    target.camera.wireframe = GL.wireframe;
                    Send(target, "OnPostRender", null);
                }
            Input.before = Input.held;
            Input.held = new HashSet<string>();
            Input.axes.Clear();
            if (next != null)
                Load(next);
        }

        // Both objects of the trigger get the message, each with the other's Collider.
        public static void Trigger(GameObject player, GameObject other, bool enter)
        {
            string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
            Send(player, message, other.GetComponent<Collider>());
            Send(other, message, player.GetComponent<Collider>());
        }

        internal static void Send(GameObject target, string message, object argument)
        {
            if (!target.active)
                return;
            foreach (Component component in target.components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method == null)
                    continue;
                IEnumerator routine = method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { argument }) as IEnumerator;
                if (routine != null)
                    Run(routine);
            }
        }

        // Runs a coroutine up to its next yield, and resumes it once the seconds of its WaitForSeconds have passed.
        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                // A yield other than WaitForSeconds waits 0 seconds. A coroutine started during
                // Update is therefore resumed in the same Frame's coroutine pass, while Unity
                // resumes yield null on the next frame.
                routines.Add(new KeyValuePair<float, IEnumerator>(time + (wait == null ? 0 : wait.seconds), routine));
            }
        }
    }
}
