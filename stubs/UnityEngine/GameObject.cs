// Stand-in for Unity's scene objects (GameObject, Component, MonoBehaviour, Transform): not Unity.
// It holds the state that the game scripts read and write; nothing is rendered. See README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is sent to the scripts when the object is shown
        /// or hidden.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.EndCoroutinesOfInactive();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform t)
            {
                // A RectTransform takes the place of the plain Transform.
                if (transform != null) { t.parent = transform.parent; components.Remove(transform); }
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Collider collider => GetComponent<Collider>();

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var script in GetComponents<MonoBehaviour>())
                received |= script.Call(methodName, value);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Collider collider => gameObject.collider;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Routine { public IEnumerator steps; public double wake; }

        internal bool started;
        internal readonly List<Routine> routines = new List<Routine>();

        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { steps = routine };
            // The first step runs even on an inactive object, and the routine is then dropped.
            // Unity instead refuses to start it and logs an error.
            if (Step(r) && gameObject.activeInHierarchy) routines.Add(r);
        }

        public static void print(object message) => Debug.Log(message);

        // Runs the coroutine to its next yield; false once it has ended.
        internal bool Step(Routine r)
        {
            bool more = false;
            try { more = r.steps.MoveNext(); }
            catch (Exception e) { Engine.LogException(e); }
            if (more) r.wake = Time.scaledTime + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            return more;
        }

        // A message by name, public or not, with no parameter or one; false when there is no such method.
        internal bool Call(string method, object value = null)
        {
            var m = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return false;
            try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (Exception e) { Engine.LogException(e is TargetInvocationException ? e.InnerException : e); }
            return true;
        }
    }

    public class Transform : Component
    {
        Vector3 angles;
        public Transform parent { get; set; }
        public Transform root => parent == null ? this : parent.root;
        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            // Positions add up without the parents' rotation or scale, and angles below add per
            // axis, where Unity composes rotations. Rotate likewise just adds to the local angles.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 localEulerAngles { get => angles; set => angles = Wrap(value); }

        public Vector3 eulerAngles
        {
            get => parent == null ? angles : Wrap(parent.eulerAngles + angles);
            set => localEulerAngles = parent == null ? value : value - parent.eulerAngles;
        }

        public void Rotate(float x, float y, float z) => localEulerAngles = angles + new Vector3(x, y, z);
        public void Translate(Vector3 translation) => localPosition = localPosition + translation;

        static Vector3 Wrap(Vector3 v) => new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z));

        static float Wrap(float angle)
        {
            angle %= 360;
            if (angle < 0) angle += 360;
            return angle >= 360 ? 0 : angle;
        }
    }

    public class RectTransform : Transform
    {
        public Vector3 anchoredPosition3D { get => localPosition; set => localPosition = value; }
    }
}
