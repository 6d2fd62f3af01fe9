// Stand-in for the Unity engine (not Unity itself): objects, game objects and components. Messages
// (Awake, OnEnable, Start, Update, ...) are found by name and sent by Engine, the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public string name
        {
            get => this is Component c ? c.gameObject.name : objectName;
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        static bool Gone(Object o) => o is null || o.destroyed;

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Gone(o);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>Takes effect at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Engine.destroyQueue.Add(obj);
        }

        /// <summary>Copies the object with its components and children, named "name(Clone)", at a world pose.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent = null)
        {
            GameObject copy = original.CloneTree(parent, original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.Refresh();
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public GameObject gameObject => this;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Refresh();
        }

        /// <summary>Adds a component whose serialized arrays start empty, as the Inspector leaves them.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.FieldType.IsArray && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(c) == null)
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            components.Add(c);
            c.Refresh();
            return c;
        }

        /// <summary>The first component of type T (subclasses too), or null.</summary>
        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        /// <summary>The first active object with this name, or null.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.Find(o => !o.destroyed && o.name == name && o.activeInHierarchy);

        /// <summary>Calls the method with this name on every component of this object that has one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray()) Engine.Send(c, methodName, value);
        }

        /// <summary>Sends Awake, OnEnable and OnDisable where this object's activation changed them.</summary>
        internal void Refresh()
        {
            foreach (Component c in components.ToArray()) c.Refresh();
            foreach (Transform child in transform) child.gameObject.Refresh();
        }

        internal GameObject CloneTree(Transform parent, string cloneName)
        {
            var copy = new GameObject(cloneName) { tag = tag, activeSelf = activeSelf };
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components)
                if (c != transform) copy.components.Add(c.CloneFor(copy));
            foreach (Transform child in transform) child.gameObject.CloneTree(copy.transform, child.name);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool awoken, live, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual bool isEnabled => true;

        internal Component CloneFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.live = copy.started = false;
            return copy;
        }

        /// <summary>
        /// In play: Awake the first time the object is active, then OnEnable or OnDisable when being
        /// enabled and active changes. Deactivation stops the component's coroutines.
        /// </summary>
        internal void Refresh()
        {
            if (!Application.isPlaying || destroyed) return;
            bool active = gameObject.activeInHierarchy;
            if (active && !awoken)
            {
                awoken = true;
                Engine.Send(this, "Awake");
            }
            bool on = active && isEnabled;
            if (on != live)
            {
                live = on;
                Engine.Send(this, on ? "OnEnable" : "OnDisable");
            }
            if (!active) Engine.coroutines.RemoveAll(r => r.owner == this);
        }
    }

    public class Behaviour : Component
    {
        bool isOn = true;

        public bool enabled
        {
            get => isOn;
            set { isOn = value; Refresh(); }
        }

        internal override bool isEnabled => isOn;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            c.Step();
            return c;
        }

        /// <summary>Starts the method of this name (private too) as a coroutine.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null) =>
            StartCoroutine((IEnumerator)Engine.Find(GetType(), methodName)
                .Invoke(this, value == null ? null : new[] { value }));
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        int readyFrame;
        double resumeAt;

        internal bool ready => Engine.frameCount >= readyFrame && Time.now >= resumeAt;

        /// <summary>Runs to the next yield; a finished or failed routine leaves the loop.</summary>
        internal void Step()
        {
            Engine.coroutines.Remove(this);
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            readyFrame = Engine.frameCount + 1;
            resumeAt = routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
            Engine.coroutines.Add(this);
        }
    }

    /// <summary>Holds a coroutine for seconds of scaled time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
