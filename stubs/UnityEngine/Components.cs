// Stand-in for Unity's built-in components and value types: not Unity. No physics, sound or
// animation runs: the state is held, and the host sets what physics would report. See README.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public enum KeyCode { Escape }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;
        public float mass = 1;
        public Vector3 centerOfMass;
    }

    public class Collider : Component { }

    public class WheelCollider : Collider
    {
        public float rpm;
        public float brakeTorque;
    }

    public class AnimationState
    {
        public float speed = 1;
        public float length;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
        public string playing { get; private set; }

        public AnimationState this[string name] => clips.TryGetValue(name, out var state) ? state : null;
        public bool IsPlaying(string name) => playing == name;
        public void AddClip(string name, float length) => clips[name] = new AnimationState { length = length };

        /// <summary>
        /// Unlike Unity, where a clip stops at its end, a clip played here stays playing until
        /// another is played.
        /// </summary>
        public void Play(string name)
        {
            if (clips.ContainsKey(name)) playing = name;
            else Debug.LogError("The animation state " + name + " could not be played because it couldn't be found!");
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop; in Unity it ends with the clip.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public float fillAmount { get => fill; set => fill = value < 0 ? 0 : value > 1 ? 1 : value; }
        public float alpha { get; private set; } = 1;
        /// <summary>
        /// Sets alpha at once and ignores duration; Unity fades over it.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
