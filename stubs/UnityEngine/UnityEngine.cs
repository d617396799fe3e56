// A stand-in for the Unity engine, not the engine: only the members that the scripts in src/ and
// the example call, doing the plain work they need. There is no physics, renderer or clock: a frame
// lasts as long as its caller takes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Makes a new GameObject at the position, with the original's tag and copies of its
        /// components, and puts it into the scene. The rotation is not kept.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            foreach (Component component in source.components)
                if (!(component is Transform))
                    copy.components.Add(component.CopyTo(copy));
            return copy;
        }

        /// <summary>
        /// Takes the object out of play: it is no longer active and no longer found.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            obj.SetActive(false);
            GameObject.scene.Remove(obj);
        }
    }

    public class GameObject : Object
    {
        // The scene: every GameObject in play, in the order it was made.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject candidate in scene)
                if (candidate.activeSelf && candidate.tag == tag)
                    return candidate;
            return null;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component that has it, with the
        /// value where the method takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parent;

        public Vector3 position { get; set; }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // The routines that wait for their next frame.
        internal static readonly List<IEnumerator> running = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine up to its first yield; Frame runs each later step. An exception ends
        /// this routine alone and is written to standard error; the caller goes on.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (Step(routine))
                running.Add(routine);
        }

        /// <summary>
        /// One frame: every waiting routine goes on to its next yield, whatever it waits for. Says
        /// whether any routine still waits.
        /// </summary>
        public static bool Frame()
        {
            foreach (IEnumerator routine in running.ToArray())
                if (!Step(routine))
                    running.Remove(routine);
            return running.Count > 0;
        }

        static bool Step(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        // The stand-in for the speaker: the playing clip's name goes to standard output.
        public void Play() => Console.WriteLine("sound: " + clip.name);
    }

    public static class Application
    {
        public static string dataPath => Directory.GetCurrentDirectory();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // There is one scene, which the caller builds: loading it starts from an empty list.
        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            MonoBehaviour.running.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Dropdown : Behaviour
    {
        public int value { get; set; }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
