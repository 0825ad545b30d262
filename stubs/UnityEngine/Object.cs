// Stand-in for Unity's object model: Object (with Unity's null: a destroyed object equals null),
// GameObject, Component, Behaviour, Transform and RectTransform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Takes effect at once, so the object equals null right after the call; Unity destroys at
        /// the end of the current frame and the object stays non-null until then.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject) ((GameObject)obj).DestroyAll();
            else if (obj is Component) ((Component)obj).DestroyComponent();
            else obj.destroyed = true;
        }

        /// <summary>
        /// Copies just the name and, for a GameObject, the tag, giving an object with only a
        /// Transform; for a component type T it gives null; Unity clones every component and child
        /// and returns the matching copy.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(original.name + "(Clone)");
            if (source != null) copy.tag = source.tag;
            return copy as T;
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool isAsset;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            bool rect = types.Contains(typeof(RectTransform));
            Transform t = rect ? new RectTransform() : new Transform();
            t.gameObject = this;
            components.Add(t);
            Engine.Register(this);
            foreach (Type type in types)
                if (type != typeof(RectTransform)) AddComponent(type);
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (c is MonoBehaviour && activeInHierarchy && !Engine.building) ((MonoBehaviour)c).Awaken();
            return c;
        }

        public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            List<MonoBehaviour> before = transform.ActiveBehaviours();
            activeSelf = value;
            if (value)
            {
                foreach (MonoBehaviour b in transform.ActiveBehaviours()) b.Awaken();
            }
            else
            {
                foreach (MonoBehaviour b in before) b.Deactivated();
            }
        }

        internal void DestroyAll()
        {
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyAll();
            foreach (Component c in components.ToArray()) c.DestroyComponent();
            destroyed = true;
            transform.SetParent(null);
            Engine.Unregister(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeInHierarchy) return;
            found.AddRange(t.gameObject.components.Where(c => !c.destroyed).OfType<T>());
            foreach (Transform child in t.children) Collect(child, found);
        }

        /// <summary>
        /// A method that no behaviour has is ignored here; Unity's SendMessage, with its default
        /// options, logs an error then.
        /// </summary>
        public void SendMessage(string methodName) { Engine.Send(gameObject, methodName, null); }

        internal virtual void DestroyComponent() { destroyed = true; }
    }

    public class Behaviour : Component
    {
        bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (value == mEnabled) return;
                mEnabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && mb.awoken && gameObject.activeInHierarchy) Engine.Message(mb, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Transform : Component
    {
        Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return mParent; } set { SetParent(value); } }

        /// <summary>
        /// Keeps the local position, rotation and scale, so the world position shifts; Unity's
        /// SetParent and parent setter keep the world position by default.
        /// </summary>
        public void SetParent(Transform value)
        {
            if (mParent != null) mParent.children.Remove(this);
            mParent = value;
            if (value != null) value.children.Add(this);
        }

        public Transform GetChild(int index) { return children[index]; }

        Vector3 lossyScale { get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + mParent.rotation * Vector3.Scale(mParent.lossyScale, localPosition); }
            set
            {
                if (mParent == null) { localPosition = value; return; }
                Vector3 local = Quaternion.Inverse(mParent.rotation) * (value - mParent.position);
                Vector3 s = mParent.lossyScale;
                localPosition = new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        // The behaviours of this object and its children that are active in the hierarchy.
        internal List<MonoBehaviour> ActiveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            if (!gameObject.activeInHierarchy) return list;
            list.AddRange(gameObject.components.OfType<MonoBehaviour>().Where(b => !b.destroyed));
            foreach (Transform child in children.ToArray()) list.AddRange(child.ActiveBehaviours());
            return list;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        /// <summary>
        /// Just localPosition's x and y here; in Unity anchoredPosition is measured from the
        /// anchors' reference point.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
