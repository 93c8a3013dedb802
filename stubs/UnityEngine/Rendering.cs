// Stand-in for the Unity engine (not Unity's code): textures, sprites, renderers, particles, audio
// and 2D colliders. Nothing is drawn and nothing sounds; sizes and states are kept for the code.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>A blank texture: the placeholder for missing art.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        float pixelsPerUnit;
        Vector2 pivot;

        /// <summary>The pivot is normalized: (0,0) is the bottom left corner.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
            texture == null ? null : new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };

        public Bounds bounds
        {
            get
            {
                var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
                return new Bounds(new Vector3((0.5f - pivot.x) * size.x, (0.5f - pivot.y) * size.y), size);
            }
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public int sortingLayerID;
        public string sortingLayerName = "Default";
        public Material material = new Material();
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                var s = transform.lossyScale;
                var b = sprite.bounds;
                var abs = new Vector3(Math.Abs(s.x), Math.Abs(s.y), 1);
                return new Bounds(transform.position + Vector3.Scale(b.center, s), Vector3.Scale(b.size, abs));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        internal MinMaxGradient startColorValue = new MinMaxGradient { color = Color.white };
        public MainModule main => new MainModule { system = this };
        /// <summary>
        /// Stop does nothing here, unlike Unity, where it halts the system's emission.
        /// </summary>
        public void Stop() { }

        public struct MainModule
        {
            internal ParticleSystem system;
            public MinMaxGradient startColor { get => system.startColorValue; set => system.startColorValue = value; }
        }

        public struct MinMaxGradient
        {
            public Color color;
            public static implicit operator MinMaxGradient(Color c) => new MinMaxGradient { color = c };
        }
    }

    /// <summary>Audio is a device: a source keeps its volume and whether it plays.</summary>
    public class AudioSource : Behaviour
    {
        float volumeValue = 1f;
        public float volume { get => volumeValue; set => volumeValue = Mathf.Clamp01(value); }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        /// <summary>Like Unity, a new box takes the size of the object's sprite.</summary>
        internal void FitSprite()
        {
            var sr = gameObject.components.OfType<SpriteRenderer>().FirstOrDefault();
            if (sr?.sprite == null) return;
            var b = sr.sprite.bounds;
            size = new Vector2(b.size.x, b.size.y);
            offset = new Vector2(b.center.x, b.center.y);
        }

        internal bool Holds(Vector2 point)
        {
            var s = transform.lossyScale;
            var center = transform.position + Vector3.Scale(offset, s);
            float hw = Math.Abs(size.x * s.x) / 2, hh = Math.Abs(size.y * s.y) / 2;
            return point.x >= center.x - hw && point.x <= center.x + hw && point.y >= center.y - hh && point.y <= center.y + hh;
        }
    }

    public class RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public static class Physics2D
    {
        /// <summary>
        /// With a zero direction this is a point test: the enabled box that holds the point and
        /// lies nearest the camera, the newest one first.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // direction is ignored, so every call is a point test at origin, unlike Unity, which
            // casts along a nonzero direction and reports the box the ray meets.
            var hit = Engine.SceneObjects()
                .Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<BoxCollider2D>())
                .Where(c => !c.destroyed && c.enabled && c.Holds(origin))
                .Reverse()
                .OrderBy(c => c.transform.position.z)
                .FirstOrDefault();
            return new RaycastHit2D { collider = hit };
        }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum HorizontalWrapMode { Wrap, Overflow }

    public struct TextGenerationSettings
    {
        public Vector2 generationExtents;
        public int fontSize;
    }

    /// <summary>Estimates a text's height from its lines at the font size.</summary>
    public class TextGenerator
    {
        public float GetPreferredHeight(string text, TextGenerationSettings settings)
        {
            int perLine = Math.Max(1, (int)(settings.generationExtents.x / Math.Max(1, settings.fontSize / 2)));
            int lines = (text ?? "").Split('\n').Sum(l => 1 + l.Length / perLine);
            return lines * settings.fontSize * 1.2f;
        }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object { }

    public static class SpriteAtlasManager
    {
        /// <summary>
        /// Nothing in this stub raises atlasRequested, unlike Unity, which raises it when a sprite
        /// bound to an atlas cannot find that atlas at runtime.
        /// </summary>
        public static event Action<string, Action<SpriteAtlas>> atlasRequested;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}
