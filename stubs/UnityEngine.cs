// Stand-in for the Unity engine: the members of namespace UnityEngine that the scripts of src/ call,
// each doing what the engine does for them. The engine's own part (scene, frames, physics) is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static implicit operator bool(Object o) => o is { destroyed: false };

        public static GameObject Instantiate(GameObject original) =>
            Instantiate(original, original.transform.position, Quaternion.identity);

        // Copies the object and its components into the scene; references to the original or its parts point at the copy.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Every instance field of each component is copied, private and non-serialized ones
            // included, unlike Unity, which copies only serialized fields.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            var map = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
            var parts = original.components.Where(c => !(c is Transform)).ToList();
            foreach (var c in parts)
            {
                var part = (Component)Activator.CreateInstance(c.GetType());
                copy.Add(part);
                map[c] = part;
            }
            foreach (var c in parts)
            {
                for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(c);
                        field.SetValue(map[c], value != null && map.TryGetValue(value, out var mapped) ? mapped : value);
                    }
                }
            }
            foreach (var part in copy.components.ToList())
            {
                Engine.Send(part, "Awake");
            }
            return copy;
        }

        // The object leaves the scene at the end of the current frame.
        public static void Destroy(Object obj)
        {
            if (obj is not null)
            {
                Engine.doomed.Add(obj);
            }
        }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Components().OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
        /// defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            Add(transform = new Transform());
            Engine.objects.Add(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            if (component is Transform replacement)
            {
                components.Remove(transform);
                transform = replacement;
            }
            Add(component);
            if (Engine.objects.Contains(this))
            {
                Engine.Send(component, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.CompareTag(tag));

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// Time advances a fixed 0.02 seconds per frame here, unlike Unity, where frame lengths
        /// vary.
        /// </summary>
        public static float time => Engine.frames / (float)Engine.FramesPerSecond;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);
        public Transform parent { get; private set; }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            var direction = worldPosition - position;
            forward = direction * (1 / direction.magnitude);
        }

        /// <summary>
        /// worldPositionStays is ignored and no position changes here, unlike Unity, where false
        /// keeps the local values so the object moves with its new parent.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays) => this.parent = parent;
    }

    public class RectTransform : Transform
    {
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; }
        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
    }

    public static class RectTransformUtility
    {
        // For a screen-space canvas.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    public class Camera : Component
    {
        public static Camera main =>
            Engine.objects.Where(g => g.CompareTag("MainCamera")).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class Collider : Component { }

    // An axis-aligned box of its size around its object's position.
    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
        public bool isTrigger { get; set; }
    }

    public class Collision
    {
        internal Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public enum ForceMode { Acceleration }

    public class Rigidbody : Component
    {
        public float maxAngularVelocity { get; set; } = 7;
        public Vector3 angularVelocity { get; set; }

        // Rotation is not modelled, so local axes are the world's.
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            var spin = angularVelocity + torque * (1f / Engine.FramesPerSecond);
            angularVelocity = spin.magnitude > maxAngularVelocity ? spin * (maxAngularVelocity / spin.magnitude) : spin;
        }
    }

    public class Renderer : Component
    {
        Material own;

        public Material material => own ??= new Material();
    }

    public class Material
    {
        readonly Dictionary<int, float> values = new Dictionary<int, float>();

        public void SetFloat(int nameID, float value) => values[nameID] = value;

        public float GetFloat(string name) => values.GetValueOrDefault(Shader.PropertyToID(name));
    }

    public static class Shader
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        public static int PropertyToID(string name) => ids.TryGetValue(name, out var id) ? id : ids[name] = ids.Count + 1;
    }

    public enum KeyCode { UpArrow, DownArrow }

    public static class Input
    {
        /// <summary>
        /// A button name that is not set up gives false here, unlike Unity, which throws.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => Engine.pressed.Contains(buttonName);

        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public record struct Vector2(float x, float y);

    // Rotation is not modelled.
    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public record struct Rect(float x, float y, float width, float height);

    public record struct Color(float r, float g, float b, float a);

    public record struct Color32(byte r, byte g, byte b, byte a);

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The required type is ignored, unlike Unity, which adds that component when the script is
        /// added.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }

    public class GUITexture : Component { }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public class Texture2D : Object
    {
        readonly Color[] pixels;
        bool readable = true;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public int width { get; }
        public int height { get; }

        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) => readable &= !makeNoLongerReadable;

        public Color32[] GetPixels32()
        {
            if (!readable)
            {
                throw new UnityException($"Texture '{name}' is not readable.");
            }
            return pixels.Select(c => new Color32((byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), (byte)(c.a * 255))).ToArray();
        }

        // Texel centres lie at (i + 0.5) / width; coordinates beyond the edge take the edge's texels.
        public Color GetPixelBilinear(float u, float v)
        {
            float x = u * width - 0.5f, y = v * height - 0.5f;
            int x0 = (int)MathF.Floor(x), y0 = (int)MathF.Floor(y);
            Color Texel(int i, int j) => pixels[Math.Clamp(j, 0, height - 1) * width + Math.Clamp(i, 0, width - 1)];
            Color Mix(Color p, Color q, float t) =>
                new Color(p.r + (q.r - p.r) * t, p.g + (q.g - p.g) * t, p.b + (q.b - p.b) * t, p.a + (q.a - p.a) * t);
            return Mix(Mix(Texel(x0, y0), Texel(x0 + 1, y0), x - x0), Mix(Texel(x0, y0 + 1), Texel(x0 + 1, y0 + 1), x - x0), y - y0);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        /// <summary>
        /// The pivot is dropped here, unlike Unity, whose sprite keeps it.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }
}
