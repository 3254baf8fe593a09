// Stand-in for Unity's built-in components and assets the scripts use: Camera, Canvas,
// AnimationCurve, ParticleSystem, AudioSource/AudioClip, Animator, 2D box colliders, Sprite.
// Not the real engine: nothing is drawn or heard; state is kept so scripts and the host can read it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// The first active camera of the scene.
        /// </summary>
        public static Camera main
        {
            get { return (Camera)Object.FindObjectOfType(typeof(Camera)); }
        }
    }

    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>
    /// Keys sorted by time; Evaluate interpolates in a straight line and holds the end values.
    /// </summary>
    public sealed class AnimationCurve
    {
        private readonly List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys)
        {
            foreach (Keyframe key in keys)
            {
                AddKey(key);
            }
        }

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
        }

        public int AddKey(Keyframe key)
        {
            int index = 0;
            while (index < m_keys.Count && m_keys[index].time < key.time)
            {
                index++;
            }
            m_keys.Insert(index, key);
            return index;
        }

        public void RemoveKey(int index)
        {
            m_keys.RemoveAt(index);
        }

        public float Evaluate(float time)
        {
            if (m_keys.Count == 0)
            {
                return 0f;
            }
            if (time <= m_keys[0].time)
            {
                return m_keys[0].value;
            }
            for (int i = 1; i < m_keys.Count; i++)
            {
                if (time <= m_keys[i].time)
                {
                    Keyframe a = m_keys[i - 1];
                    Keyframe b = m_keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return m_keys[m_keys.Count - 1].value;
        }
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class AudioClip : Object
    {
        /// <summary>
        /// Seconds; the blank placeholder clips last 0.
        /// </summary>
        public float length;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public float pitch = 1f;

        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Debug.Log("AudioSource plays " + clip?.name); }
        public void Stop() { isPlaying = false; }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
        public bool loop;
    }

    /// <summary>
    /// Plays named states; what an AnimatorController asset would hold (each state's length and
    /// whether it loops) the host gives with AddState.
    /// </summary>
    public sealed class Animator : Behaviour
    {
        [SerializeField] private List<string> m_stateNames = new List<string>();
        [SerializeField] private List<float> m_stateLengths = new List<float>();
        [SerializeField] private List<bool> m_stateLoops = new List<bool>();
        private string m_state;
        private float m_startTime;

        public void AddState(string name, float length, bool loop)
        {
            m_stateNames.Add(name);
            m_stateLengths.Add(length);
            m_stateLoops.Add(loop);
        }

        public void Play(string stateName)
        {
            m_state = stateName;
            m_startTime = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            int i = m_stateNames.IndexOf(m_state);
            float length = i < 0 ? 0f : m_stateLengths[i];
            return new AnimatorStateInfo
            {
                loop = i >= 0 && m_stateLoops[i],
                normalizedTime = length > 0f ? (Time.time - m_startTime) / length : 1f
            };
        }
    }

    public class Collider2D : Behaviour
    {
        internal virtual bool Overlaps(Collider2D other)
        {
            return false;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 offset;

        private void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 scale = transform.lossyScale;
            Vector3 center = transform.position + Vector3.Scale(scale, offset);
            Vector3 half = new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), 0f) / 2f;
            min = center - half;
            max = center + half;
        }

        internal override bool Overlaps(Collider2D other)
        {
            if (!(other is BoxCollider2D box))
            {
                return false;
            }
            Bounds(out Vector3 aMin, out Vector3 aMax);
            box.Bounds(out Vector3 bMin, out Vector3 bMax);
            return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y;
        }
    }

    public sealed class Rigidbody2D : Component
    {
    }

    public static class Physics2D
    {
        private static readonly HashSet<int> s_ignored = new HashSet<int>();

        /// <summary>
        /// The project's layer collision matrix: colliders on these two layers never touch.
        /// </summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            int key = Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2);
            if (ignore)
            {
                s_ignored.Add(key);
            }
            else
            {
                s_ignored.Remove(key);
            }
        }

        internal static bool Ignored(int layer1, int layer2)
        {
            return s_ignored.Contains(Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2));
        }
    }

    /// <summary>
    /// What a script's collision message is told: the other side of the contact.
    /// </summary>
    public sealed class Collision2D
    {
        internal Collision2D(Collider2D other)
        {
            collider = other;
        }

        public Collider2D collider { get; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public sealed class Sprite : Object
    {
    }
}
