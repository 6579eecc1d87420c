// A plain stand-in for the Unity engine: objects, components and the services the scripts call.
// Written from the game's calls, with only those members. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj, float t = 0f)
        {
            // Takes GameObjects only: passing a component throws InvalidCastException here, where
            // Unity would destroy just that component.
            Engine.Destroy((GameObject)obj, t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var from = (GameObject)original;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
            copy.components.Clear();
            // Components are copied shallowly, so references to other objects keep pointing at the
            // original's, where Unity remaps them within the copied hierarchy.
            foreach (var c in from.components) copy.components.Add(c.Copy(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool active = true, destroyed;
        internal bool live => active && !destroyed;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (active != value) Engine.log.Add(name + (value ? " shown" : " hidden"));
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An unknown tag gives null here, where Unity throws.
            return Engine.objects.FirstOrDefault(o => o.live && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy(GameObject to)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = to;
            return c;
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on != value) Engine.log.Add(name + " " + GetType().Name + (value ? " on" : " off"));
                on = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Start(this, routine);
        }

        public void StopAllCoroutines()
        {
            Engine.Stop(this);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
    }

    /// <summary>
    /// There is no gravity and no mass: force becomes velocity directly, whereas Unity's default
    /// gravity scale pulls bodies down.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal Vector2 force;

        public void MovePosition(Vector2 position)
        {
            // Moves the body at once; Unity applies MovePosition at the next physics step.
            transform.position = position;
        }

        public void AddForce(Vector2 force)
        {
            this.force += force;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string flag, bool value)
        {
            if (GetBool(flag) != value) Engine.log.Add(name + " " + flag + " = " + value.ToString().ToLower());
            flags[flag] = value;
        }

        public bool GetBool(string flag)
        {
            return flags.TryGetValue(flag, out bool value) && value;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.log.Add("sound " + clip.name);
        }

        public void Stop()
        {
            Engine.log.Add("sound stopped");
        }
    }

    public static class Resources
    {
        // Registers an asset; a prefab is kept out of the scene.
        public static void Add(string path, Object asset)
        {
            Engine.objects.Remove(asset as GameObject);
            Engine.resources[path] = asset;
        }

        public static Object Load(string path)
        {
            return Engine.resources.TryGetValue(path, out Object asset) ? asset : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log.Add("log " + message);
        }
    }

    public enum KeyCode { A, D, W, S, E, Mouse0 }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static void Hold(KeyCode key) => held.Add(key);
        public static void Release(KeyCode key) => held.Remove(key);

        public static float GetAxisRaw(string axis)
        {
            var (plus, minus) = axis == "Horizontal" ? (KeyCode.D, KeyCode.A) : (KeyCode.W, KeyCode.S);
            // Reads only WASD; Unity's default axes also read the arrow keys.
            return (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !before.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => !GetMouseButton(button) && before.Contains(KeyCode.Mouse0 + button);
    }

    public static class Time
    {
        /// <summary>
        /// Frame time is fixed here; in Unity, deltaTime varies from frame to frame.
        /// </summary>
        public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
