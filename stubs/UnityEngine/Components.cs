// Stand-in for the Unity engine (UnityEngine.dll): the built-in components and assets the scripts use.
// Nothing is drawn, played or simulated; what the renderer is asked to do is kept for the host to read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public float speed = 1, time, length;
        internal bool playing;
    }

    /// <summary>Legacy animation: Play() plays the first clip added.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

        internal override void Fresh()
        {
            states = states.ToDictionary(s => s.Key, s => new AnimationState { speed = s.Value.speed, time = s.Value.time, length = s.Value.length, playing = s.Value.playing });
        }

        /// <summary>
        /// Keeps only the clip's length in a new state; Unity keeps the clip itself, reachable from
        /// its state.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { length = clip.length }; }

        /// <summary>
        /// With no clip added, First throws here; Unity's Play() plays the component's clip
        /// property rather than the first clip added.
        /// </summary>
        public void Play() { Play(states.Keys.First()); }

        public void Play(string name)
        {
            foreach (AnimationState s in states.Values) s.playing = false;
            states[name].playing = true;
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException here, as Play(name) does; Unity returns
        /// false for both.
        /// </summary>
        public bool IsPlaying(string name) { return states[name].playing; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true from here on; Unity's turns false when the clip finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are dropped; Unity's Texture2D keeps them as its size.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class RenderTexture : Texture { }

    public class Sprite : Object { }

    public class Material : Object
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        public Color color = Color.white;
        public Texture mainTexture;

        internal Material Copy()
        {
            var copy = (Material)MemberwiseClone();
            copy.properties = new Dictionary<string, object>(properties);
            return copy;
        }

        public void SetColor(string name, Color value) { properties[name] = value; }
        public void SetFloat(string name, float value) { properties[name] = value; }
        public void SetTexture(string name, Texture value) { properties[name] = value; }
        public Color GetColor(string name) { return properties.TryGetValue(name, out object v) ? (Color)v : new Color(); }
        public float GetFloat(string name) { return properties.TryGetValue(name, out object v) ? (float)v : 0; }
        public Texture GetTexture(string name) { return properties.TryGetValue(name, out object v) ? (Texture)v : null; }
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        /// <summary>Each copy draws with its own instance of the material.</summary>
        internal override void Fresh() { material = material.Copy(); }
    }

    public class Projector : Behaviour
    {
        public Material material;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public static class Graphics
    {
        /// <summary>Host side: the last blit.</summary>
        public static Texture source, destination;
        public static Material material;
        public static int pass = -1;

        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }

        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            Graphics.source = source;
            destination = dest;
            material = mat;
            Graphics.pass = pass;
        }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        /// <summary>Host side: the last texture drawn, where, and under which matrix.</summary>
        public static Texture drawnTexture;
        public static Rect drawnRect;
        public static Matrix4x4 drawnMatrix;

        public static void DrawTexture(Rect position, Texture image)
        {
            drawnTexture = image;
            drawnRect = position;
            drawnMatrix = matrix;
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            double a = angle * System.Math.PI / 180;
            float c = (float)System.Math.Cos(a), s = (float)System.Math.Sin(a);
            var rotate = new Matrix4x4
            {
                m00 = c, m01 = -s, m03 = pivotPoint.x - c * pivotPoint.x + s * pivotPoint.y,
                m10 = s, m11 = c, m13 = pivotPoint.y - s * pivotPoint.x - c * pivotPoint.y,
            };
            GUI.matrix = rotate * GUI.matrix;
        }
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>Host side: the last wire sphere drawn.</summary>
        public static Vector3 sphereCenter;
        public static float sphereRadius;
        public static Color sphereColor;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
            sphereCenter = center;
            sphereRadius = radius;
            sphereColor = color;
        }
    }

    public class Collider : Component { }

    public class WheelCollider : Collider
    {
        public float suspensionDistance, radius;
    }

    public enum RigidbodyConstraints { None = 0, FreezeRotation = 112 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
    }

    public class Canvas : Behaviour { }
}
