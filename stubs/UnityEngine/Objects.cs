// Stand-in for the Unity engine: objects, components and transforms, written from the game's callers.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's scene objects. Each GameObject registers with Engine when it is built, and
    /// its component list starts with its own Transform. A Transform stores its place and rotation
    /// relative to its parent.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Takes effect at the end of the frame; a GameObject leaves with its children.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued for removal here. A Component passed in is ignored,
            // unlike Unity, which removes that component.
            if (obj is GameObject go)
            {
                Engine.destroyed.Add(go);
            }
        }

        /// <summary>Clones a GameObject with its children and components into the scene.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // The cast to GameObject throws for a Component original, unlike Unity, which clones
            // that component's GameObject and returns the copy's component.
            return (T)(Object)Engine.Clone((GameObject)(Object)original);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }

        /// <summary>The object's own flag; its parents' flags are not read.</summary>
        public bool active { get; private set; } = true;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    /// <summary>Keeps its place relative to its parent, so children move and turn with it.</summary>
    public sealed class Transform : Component
    {
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse() * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value.Normalized() : parentTransform.rotation.Inverse() * value.Normalized();
        }

        public Vector3 eulerAngles
        {
            get => rotation.EulerAngles();
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        /// <summary>Setting it keeps the world place.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 v)
        {
            position = position + rotation * v;
        }

        /// <summary>Turns about the object's own axes.</summary>
        public void Rotate(Vector3 euler)
        {
            rotation = rotation * Quaternion.Euler(euler.x, euler.y, euler.z);
        }
    }
}
