// Stand-in for the engine's built-in components (not the engine's code): textures with real
// pixels, sprites, renderers, the orthographic camera, 2D box colliders and point queries,
// Rigidbody2D, Animator, audio, particles and the UI Image and Slider. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TextureFormat { ARGB32, RGBA32 }

    public class Texture : Object { }

    /// <summary>Pixels in rows from bottom to top, as GetPixels returns them.</summary>
    public class Texture2D : Texture
    {
        Color[] pixels;
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public static Texture2D whiteTexture { get; } = White();
        static Texture2D White()
        {
            var t = new Texture2D(1, 1) { name = "white" };
            t.SetPixel(0, 0, Color.white);
            return t;
        }

        public Color[] GetPixels() => (Color[])pixels.Clone();
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Check(x, y, blockWidth, blockHeight);
            var block = new Color[Math.Max(0, blockWidth) * Math.Max(0, blockHeight)];
            for (int j = 0; j < blockHeight; j++)
                Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
            return block;
        }
        public void SetPixels(Color[] colors)
        {
            if (colors.Length < pixels.Length) throw new ArgumentException("SetPixels: too few colours");
            Array.Copy(colors, pixels, pixels.Length);
        }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            Check(x, y, blockWidth, blockHeight);
            if (colors.Length < blockWidth * blockHeight) throw new ArgumentException("SetPixels: too few colours");
            for (int j = 0; j < blockHeight; j++)
                Array.Copy(colors, j * blockWidth, pixels, (y + j) * width + x, blockWidth);
        }
        void Check(int x, int y, int w, int h)
        {
            if (x < 0 || y < 0 || x + w > width || y + h > height) throw new ArgumentException($"Texture rectangle is out of bounds ({x},{y},{w},{h}) on {width}x{height}");
        }
        /// <summary>Coordinates outside the texture are clamped to its edge.</summary>
        public Color GetPixel(int x, int y) => pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
        }
        /// <summary>
        /// Does nothing in this stub, where pixels are read and written directly; in Unity, Apply
        /// uploads the pixel changes to the graphics card.
        /// </summary>
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        /// <summary>
        /// pixelsPerUnit is ignored in this stub and the sprite keeps no such value, unlike Unity's
        /// Sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class ParticleSystemRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only sets the flag here; nothing is emitted, and in Unity isPlaying turns false once a
        /// non-looping system finishes.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    /// <summary>Orthographic; screen and world points agree with Screen, orthographicSize and aspect.</summary>
    public class Camera : Behaviour
    {
        float? aspectSet;
        public float orthographicSize { get; set; } = 5f;
        public float aspect { get => aspectSet ?? (float)Screen.width / Screen.height; set => aspectSet = value; }
        public static Camera main => World.Active<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

        float UnitsPerPixelX => 2f * orthographicSize * aspect / Screen.width;
        float UnitsPerPixelY => 2f * orthographicSize / Screen.height;

        /// <summary>
        /// Uses only the camera's position, so a rotated camera maps points as if unrotated, unlike
        /// Unity, which applies its full transform.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixelX, c.y + (p.y - Screen.height / 2f) * UnitsPerPixelY, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 c = transform.position;
            return new Vector3((w.x - c.x) / UnitsPerPixelX + Screen.width / 2f, (w.y - c.y) / UnitsPerPixelY + Screen.height / 2f, w.z - c.z);
        }
    }

    public class Collider2D : Behaviour
    {
        internal virtual bool Contains(Vector2 point) => false;
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public bool OverlapPoint(Vector2 point) => enabled && gameObject.activeInHierarchy && Contains(point);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public Vector2 offset { get; set; }

        internal override bool Contains(Vector2 point)
        {
            Vector3 local = transform.InverseTransformPoint(new Vector3(point.x, point.y, transform.position.z));
            return Math.Abs(local.x - offset.x) <= size.x / 2f + 1e-5f && Math.Abs(local.y - offset.y) <= size.y / 2f + 1e-5f;
        }
        public override Bounds bounds
        {
            get
            {
                var corners = new[] { new Vector2(-1, -1), new Vector2(1, -1), new Vector2(-1, 1), new Vector2(1, 1) }
                    .Select(k => transform.TransformPoint(new Vector3(offset.x + k.x * size.x / 2f, offset.y + k.y * size.y / 2f, 0))).ToList();
                float minX = corners.Min(c => c.x), maxX = corners.Max(c => c.x), minY = corners.Min(c => c.y), maxY = corners.Max(c => c.y);
                return new Bounds(new Vector3((minX + maxX) / 2f, (minY + maxY) / 2f, transform.position.z), new Vector3(maxX - minX, maxY - minY, 0));
            }
        }
    }

    public static class Physics2D
    {
        /// <summary>Enabled colliders on active objects that hold the point, lowest z first.</summary>
        public static Collider2D[] OverlapPointAll(Vector2 point) =>
            World.Active<Collider2D>().Where(c => c.OverlapPoint(point)).OrderBy(c => c.transform.position.z).ToArray();
        public static Collider2D OverlapPoint(Vector2 point) => OverlapPointAll(point).FirstOrDefault();
    }

    public class Rigidbody2D : Component
    {
        /// <summary>Stand-in read-back: the sum of the torques added.</summary>
        public float addedTorque { get; private set; }
        /// <summary>
        /// Only sums the torque in this stub; in Unity the body's rotation changes under physics.
        /// </summary>
        public void AddTorque(float torque) => addedTorque += torque;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>Stand-in read-back: every trigger set, in order.</summary>
        public readonly List<string> triggers = new List<string>();
        public float speed { get; set; } = 1f;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
        /// <summary>
        /// Only records the name here; in Unity a trigger is a parameter that a transition
        /// consumes.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>Stand-in read-back: how many times Play was called.</summary>
        public int playCount { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop in this stub; in Unity it turns false once a non-looping
        /// clip finishes.
        /// </summary>
        public void Play() { isPlaying = true; playCount++; }
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEngine.Events.UnityEvent<float> { }
        float current;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        /// <summary>Setting it clamps to the range and calls the listeners when it changes.</summary>
        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
