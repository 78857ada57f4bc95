// Stand-in for the Unity engine: the hosting part that the example and the tests drive (scene, frame loop, input).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.05f;

        /// <summary>Every object in the scene; a prefab is kept out of it.</summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();

        /// <summary>The builder of each scene, by index, for the start and Application.LoadLevel.</summary>
        public static Action[] Scenes = new Action[0];

        /// <summary>What the last frame drew.</summary>
        public static List<GuiCall> Drawn = new List<GuiCall>();

        /// <summary>Sounds, logs and opened addresses, as they happen.</summary>
        public static readonly List<string> Printed = new List<string>();

        public static bool Quit;

        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static int? sceneToLoad;
        internal static string key;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Print(string line)
        {
            Printed.Add(line);
            Console.WriteLine(line);
        }

        public static void Seed(int seed)
        {
            Random.generator = new System.Random(seed);
        }

        /// <summary>Empties the scene and runs the builder of scene n.</summary>
        public static void Load(int scene)
        {
            Objects.Clear();
            touching.Clear();
            destroyed.Clear();
            Scenes[scene]();
        }

        /// <summary>Takes a built object, with its children, out of the scene, for Instantiate to clone.</summary>
        public static GameObject Prefab(GameObject go)
        {
            Remove(go);
            return go;
        }

        /// <summary>Calls the message method of that name on each script of the object, as the engine does.</summary>
        public static void Send(GameObject go, string message, params object[] args)
        {
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, message, args);
            }
        }

        /// <summary>An active object by name, or by a parent/child path.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            return Objects.FirstOrDefault(go => go.activeInHierarchy && Matches(go.transform, names, names.Length - 1));
        }

        static bool Matches(Transform t, string[] names, int i)
        {
            return t != null && t.name == names[i] && (i == 0 || Matches(t.parent, names, i - 1));
        }

        /// <summary>
        /// One frame: OnMouseDown on the tapped object, Start, Update, contacts, OnGUI with the click,
        /// then the frame's destroys and scene load.
        /// </summary>
        public static void Frame(string pressed = null, float[] click = null, GameObject tap = null)
        {
            key = pressed;
            if (tap != null)
            {
                Send(tap, "OnMouseDown");
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && script.gameObject.activeInHierarchy)
                {
                    Call(script, "Update");
                }
            }
            Contacts();
            GUI.calls = new List<GuiCall>();
            GUI.click = click;
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && script.gameObject.activeInHierarchy)
                {
                    Call(script, "OnGUI");
                }
            }
            Drawn = GUI.calls;
            key = null;
            foreach (GameObject go in destroyed.ToList())
            {
                go.transform.parent?.children.Remove(go.transform);
                go.transform.parentTransform = null;
                Remove(go);
            }
            destroyed.Clear();
            if (sceneToLoad is int scene)
            {
                sceneToLoad = null;
                Load(scene);
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return Objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Two active colliders closer than 2 units on x and z touch.</summary>
        static void Contacts()
        {
            List<Collider> colliders = Objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Collider>()).Where(c => c != null).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    if (d.x * d.x + d.z * d.z >= 4)
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerStay", b);
                        Send(b.gameObject, "OnTriggerStay", a);
                    }
                    else if (!touching.Contains((a, b)))
                    {
                        Send(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
                        Send(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
                    }
                }
            }
            touching = now;
        }

        static void Call(MonoBehaviour script, string message, params object[] args)
        {
            if (!methods.TryGetValue((script.GetType(), message), out MethodInfo method))
            {
                method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(script.GetType(), message)] = method;
            }
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // As in the engine, a script's exception is logged and the frame goes on.
                Print("exception in " + script.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }

        static void Remove(GameObject go)
        {
            HashSet<GameObject> tree = new HashSet<GameObject>();
            Collect(go, tree);
            Objects.RemoveAll(tree.Contains);
        }

        static void Collect(GameObject go, HashSet<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.children)
            {
                Collect(child.gameObject, tree);
            }
        }

        /// <summary>
        /// The clone's components keep their field values, fields that pointed into the original's
        /// hierarchy point into the clone's, and its scripts start at their first frame.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            copy.transform.localPosition = original.transform.position;
            copy.transform.localRotation = original.transform.rotation;
            foreach (Component component in map.Values.OfType<Component>())
            {
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object value && map.TryGetValue(value, out Object mapped))
                        {
                            field.SetValue(component, mapped);
                        }
                    }
                }
            }
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.active);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component clone = component.Copy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script)
                {
                    script.started = false;
                }
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                Transform childCopy = CopyTree(child.gameObject, map).transform;
                childCopy.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy);
            }
            return copy;
        }
    }
}
