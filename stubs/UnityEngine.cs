// Plain stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't run here. It
// holds only what the game code, the example host and the tests call. No parenting: position is
// localPosition. The host sets Time.deltaTime and Input's mouse state, and clears GameObject.all
// to start a scene afresh.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Only components are destroyed here: they leave their object.</summary>
        public static void Destroy(Object obj)
        {
            // Unlike Unity, where Destroy on a GameObject removes the whole object and destruction
            // waits until the end of the frame, this stub ignores anything that is not a component
            // and removes a component at once, so it will not receive the rest of the current
            // SendMessage pass.
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }

    public class GameObject : Object
    {
        /// <summary>Every object of the open scene, in the order it was made.</summary>
        public static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Unlike Unity, this stub only flips the flag: it sends no OnEnable or OnDisable, and no
        /// Awake or Start to an object activated for the first time.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);

        /// <summary>Calls the named method, of any visibility and with no arguments, on each component.</summary>
        public void SendMessage(string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var component in components.ToArray())
            {
                // Unlike Unity's SendMessage, which by default logs an error when no component has
                // the method, this stub silently skips components without it.
                component.GetType().GetMethod(methodName, flags, null, Type.EmptyTypes, null)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position { get => localPosition; set => localPosition = value; }
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => localRotation * Vector3.forward;

        /// <summary>Moves in the object's own space.</summary>
        public void Translate(float x, float y, float z) => localPosition += localRotation * new Vector3(x, y, z);

        /// <summary>Turns in the object's own space.</summary>
        public void Rotate(float x, float y, float z) => localRotation *= Quaternion.Euler(x, y, z);

        public void LookAt(Transform target) => LookAt(target.position);

        /// <summary>Turns +z toward the point, with +y up.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            var pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
            var yaw = Math.Atan2(d.x, d.z);
            localRotation = Quaternion.Euler((float)(pitch * Quaternion.Rad2Deg), (float)(yaw * Quaternion.Rad2Deg), 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public float magnitude => MathF.Sqrt(Dot(this, this));
        public Vector3 normalized => this * (1 / magnitude);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static explicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static explicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        public const double Rad2Deg = 180 / Math.PI;
        private N.Quaternion q;

        private Quaternion(N.Quaternion q)
        {
            this.q = q;
        }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        /// <summary>Degrees, turned about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll((float)(y / Rad2Deg), (float)(x / Rad2Deg), (float)(z / Rad2Deg)));

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        /// <summary>The angles that Euler turns back into this rotation, each from 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                var x = Math.Asin(Math.Clamp(-2 * (q.Y * q.Z - q.W * q.X), -1, 1));
                var y = Math.Atan2(2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y));
                var z = Math.Atan2(2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        private static float Degrees(double radians) => (float)((radians * Rad2Deg % 360 + 360) % 360);

        public static float Angle(Quaternion a, Quaternion b) =>
            (float)(2 * Math.Acos(Math.Min(Math.Abs(N.Quaternion.Dot(a.q, b.q)), 1)) * Rad2Deg);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
        public static Vector3 operator *(Quaternion r, Vector3 v) => (Vector3)N.Vector3.Transform((N.Vector3)v, r.q);
    }

    /// <summary>Keeps its parameters, for the host and the tests to read.</summary>
    public class Animator : Component
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var value) ? (int)value : 0;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && (bool)value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown;

        /// <summary>
        /// Unlike Unity, which reports buttons 0 to 2, this stub only answers for button 0; any
        /// other button gives false.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
    }

    /// <summary>Screen units are world units: a ray goes straight along +z from the screen point.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position) => new Ray(position, Vector3.forward);
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public class Collider : Component
    {
    }

    /// <summary>A sphere about its object's position.</summary>
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public static class Physics
    {
        /// <summary>Hits the nearest sphere collider of an active object.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var nearest = float.MaxValue;
            foreach (var sphere in GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<SphereCollider>()))
            {
                var offset = ray.origin - sphere.transform.position;
                var b = Vector3.Dot(offset, ray.direction);
                var disc = b * b - Vector3.Dot(offset, offset) + sphere.radius * sphere.radius;
                if (disc < 0)
                {
                    continue;
                }
                var t = -b - MathF.Sqrt(disc);
                if (t < 0)
                {
                    // Unlike Unity's Physics.Raycast, which does not detect a collider the ray
                    // starts inside, this stub falls back to the far intersection, so a ray
                    // starting inside a sphere still hits it.
                    t = -b + MathF.Sqrt(disc);
                }
                if (t >= 0 && t < nearest)
                {
                    nearest = t;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, collider = sphere };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    /// <summary>Stand-in for the sound device: it prints and keeps what it plays.</summary>
    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        /// <summary>Nothing sounds here, so there is nothing to stop.</summary>
        public void Stop()
        {
        }

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
            Console.WriteLine("audio: " + clip.name);
        }
    }

    public static class Resources
    {
        /// <summary>Finds a file by path, whatever its extension, under the build output's Resources folder.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            return Directory.Exists(folder) && Directory.EnumerateFiles(folder, name + ".*").Any() ? new T { name = name } : null;
        }
    }

    /// <summary>Stand-in for the editor's renderer: DrawLine prints and keeps the line.</summary>
    public static class Gizmos
    {
        public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)>();

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            lines.Add((from, to));
            Console.WriteLine($"gizmo line {from} -> {to}");
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
